/*
 * Demo form that drives a contactless reader through native DeviceAPI.dll calls to work with an
 * ISO 14443B memory card. The constructor opens the reader and switches its mode, with every
 * action button disabled. Only a successful card wake enables the read, write, password, MAC and
 * debug buttons. Each handler reads its inputs from the tab page it selects, checks them, calls
 * one or more native functions with caller-allocated buffers, and writes the outcome to textBox1.
 * A successful call plays a beep through PlaySound. Each read handler checks the length against the
 * room after its own start address; the field lengthLimit only feeds the range labels.
 */
namespace WincePda.EN.RFID_14443B
{
    using System;
    using System.IO;
    using System.Media;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using WincePda.EN.finger_camera;

    public class RFID_14443B : Form
    {
        /// <summary>
        /// Beep file played by PlaySound. When the file is absent, PlaySound stays silent but still
        /// reports success.
        /// </summary>
        private const string filePath = "\\windows\\Barcodebeep.wav";

        private Button btnUserRead;
        private TextBox textBox1;
        private ComboBox comboBox1;
        private Label lblAreaCode;
        private Label lblAddress;
        private Label lblLength;
        private TextBox textBox2;
        private TextBox textBox3;
        private Label label4;
        private Label label5;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Label label6;
        private TabPage tabPage2;
        private Label lblSystemLength;
        private TextBox textBox4;
        private Label label8;
        private Label label9;
        private TextBox textBox5;
        private Label lblSystemStartAddress;
        private Button btnSystemRead;
        private Button btnUserWrite;
        private Button btnSystemWrite;
        private Button btnCardWake;
        private Button btnSetPassword;
        private TabPage tabPage3;
        private Label lblPasswordIndex;
        private TextBox textBox6;
        private ComboBox comboBox2;
        private Label lblNewPassword;
        private Button btnSendMAC;
        private Button button8;
        /// <summary>
        /// Longest length allowed for the start address typed most recently, in either the user or
        /// the system tab. Both TextChanged handlers overwrite it and show it in their range label;
        /// the read handlers work out the limit from their own start address instead.
        /// </summary>
        private int lengthLimit = 0;

        /// <summary>
        /// Native reader API. Each call fills a buffer that the caller allocates and sizes. The
        /// handlers treat a return value of 0 as success.
        /// </summary>
        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_init")]
        private static extern bool RF_ISO14443B_init();

        [DllImport("DeviceAPI.dll", EntryPoint = "RF_ISO14443A_free")]
        private static extern void RF_ISO14443B_free();

        [DllImport("DeviceAPI.dll")]
        private static extern int RF_ModeSwitch(int iMode);

        [DllImport("DeviceAPI.dll")]
        private static extern int RF_ISO14443B_cpu_reset(byte[] pszData);

        /// <summary>
        /// Sends a raw command of CosLength bytes and collects the reply in pszData.
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        private static extern int RF_ISO14443B_cpu_command(
            byte[] Pszcos, int CosLength, byte[] pszData);

        /// <summary>
        /// Selects the user sector (0–15 from comboBox1) that later user-zone reads and writes act
        /// on.
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        private static extern int RF_ISO14443B_AT88SC6416_set_user_zone(
            uint Data, byte[] pszData);

        /// <summary>
        /// The 16-bit start address is passed as separate high and low bytes. Callers split it from
        /// a four-digit hex string.
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        private static extern int RF_ISO14443B_AT88SC6416_read_user_zone(
            uint addr_H, uint addr_L, uint number, byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        private static extern int RF_ISO14443B_AT88SC6416_write_user_zone(
            uint addr_H, uint addr_L, uint number, byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        private static extern int RF_ISO14443B_AT88SC6416_check_password(
            uint password_index, byte[] password, byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        private static extern int RF_ISO14443B_AT88SC6416_read_sys_zone(
            uint addr, uint number, byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        private static extern int RF_ISO14443B_AT88SC6416_write_sys_zone(
            uint addr, uint number, byte[] pszData);

        /// <summary>
        /// Called with two 8-byte halves taken from the 16-character text in textBox6, plus the key
        /// index mapped from comboBox2.
        /// </summary>
        [DllImport("DeviceAPI.dll")]
        private static extern int RF_ISO14443B_AT88SC6416_Verify_Crypto(
            uint key_index, byte[] pQData, byte[] pCHData, byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        private static extern int RF_ISO14443B_AT88SC6416_Send_Checksum(
            byte[] pMAC, byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        private static extern int RF_ISO14443B_AT88SC6416_debug(
            uint data_lenth, byte[] pdata_send, byte[] pszData);

        /// <summary>
        /// Disposes designer components only when disposing explicitly and when the container was
        /// created. The native reader is freed separately in RFID_14443B_Closed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tabs (user area, system area, password), the shared output box textBox1
        /// and the action buttons, and wires every handler. TextChanged on textBox2 and textBox5
        /// recomputes the length limit shown beside each start address.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnUserRead = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lblAreaCode = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblSystemLength = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.lblSystemStartAddress = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.lblPasswordIndex = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.btnSystemRead = new System.Windows.Forms.Button();
            this.btnUserWrite = new System.Windows.Forms.Button();
            this.btnSystemWrite = new System.Windows.Forms.Button();
            this.btnCardWake = new System.Windows.Forms.Button();
            this.btnSetPassword = new System.Windows.Forms.Button();
            this.btnSendMAC = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUserRead
            // 
            this.btnUserRead.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnUserRead.Location = new System.Drawing.Point(89, 155);
            this.btnUserRead.Name = "btnUserRead";
            this.btnUserRead.Size = new System.Drawing.Size(68, 25);
            this.btnUserRead.TabIndex = 0;
            this.btnUserRead.Text = "U A Reading";
            this.btnUserRead.Click += new System.EventHandler(this.btnUserRead_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(5, 210);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(229, 57);
            this.textBox1.TabIndex = 2;
            // 
            // comboBox1
            // 
            this.comboBox1.Items.Add("0");
            this.comboBox1.Items.Add("1");
            this.comboBox1.Items.Add("2");
            this.comboBox1.Items.Add("3");
            this.comboBox1.Items.Add("4");
            this.comboBox1.Items.Add("5");
            this.comboBox1.Items.Add("6");
            this.comboBox1.Items.Add("7");
            this.comboBox1.Items.Add("8");
            this.comboBox1.Items.Add("9");
            this.comboBox1.Items.Add("10");
            this.comboBox1.Items.Add("11");
            this.comboBox1.Items.Add("12");
            this.comboBox1.Items.Add("13");
            this.comboBox1.Items.Add("14");
            this.comboBox1.Items.Add("15");
            this.comboBox1.Location = new System.Drawing.Point(102, 0);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(69, 23);
            this.comboBox1.TabIndex = 3;
            // 
            // lblAreaCode
            // 
            this.lblAreaCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblAreaCode.Location = new System.Drawing.Point(1, 3);
            this.lblAreaCode.Name = "lblAreaCode";
            this.lblAreaCode.Size = new System.Drawing.Size(101, 20);
            this.lblAreaCode.Text = "User Area Sector";
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblAddress.Location = new System.Drawing.Point(3, 31);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(95, 20);
            this.lblAddress.Text = "Starting Address";
            // 
            // lblLength
            // 
            this.lblLength.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblLength.Location = new System.Drawing.Point(8, 57);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(68, 20);
            this.lblLength.Text = "Length";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(97, 28);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(73, 23);
            this.textBox2.TabIndex = 10;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged_1);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(87, 54);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(83, 23);
            this.textBox3.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(173, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 20);
            this.label4.Text = "0-511";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(169, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 20);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(5, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(229, 113);
            this.tabControl1.TabIndex = 16;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.lblLength);
            this.tabPage1.Controls.Add(this.textBox3);
            this.tabPage1.Controls.Add(this.lblAreaCode);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.comboBox1);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.textBox2);
            this.tabPage1.Controls.Add(this.lblAddress);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(221, 84);
            this.tabPage1.Text = "User Area";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(178, 1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 20);
            this.label6.Text = "0-15";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lblSystemLength);
            this.tabPage2.Controls.Add(this.textBox4);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.textBox5);
            this.tabPage2.Controls.Add(this.lblSystemStartAddress);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(221, 84);
            this.tabPage2.Text = "System Area";
            // 
            // lblSystemLength
            // 
            this.lblSystemLength.Location = new System.Drawing.Point(5, 48);
            this.lblSystemLength.Name = "lblSystemLength";
            this.lblSystemLength.Size = new System.Drawing.Size(68, 20);
            this.lblSystemLength.Text = "Length";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(84, 47);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(83, 23);
            this.textBox4.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(166, 45);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 20);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(170, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 20);
            this.label9.Text = "0-255";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(84, 18);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(83, 23);
            this.textBox5.TabIndex = 16;
            this.textBox5.TextChanged += new System.EventHandler(this.textBox5_TextChanged);
            // 
            // lblSystemStartAddress
            // 
            this.lblSystemStartAddress.Location = new System.Drawing.Point(4, 20);
            this.lblSystemStartAddress.Name = "lblSystemStartAddress";
            this.lblSystemStartAddress.Size = new System.Drawing.Size(83, 20);
            this.lblSystemStartAddress.Text = "Starting Add";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lblNewPassword);
            this.tabPage3.Controls.Add(this.lblPasswordIndex);
            this.tabPage3.Controls.Add(this.textBox6);
            this.tabPage3.Controls.Add(this.comboBox2);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(221, 84);
            this.tabPage3.Text = "PW Setting";
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.Location = new System.Drawing.Point(4, 50);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Size = new System.Drawing.Size(67, 20);
            this.lblNewPassword.Text = "New PW";
            // 
            // lblPasswordIndex
            // 
            this.lblPasswordIndex.Location = new System.Drawing.Point(2, 12);
            this.lblPasswordIndex.Name = "lblPasswordIndex";
            this.lblPasswordIndex.Size = new System.Drawing.Size(74, 20);
            this.lblPasswordIndex.Text = "PW Index";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(77, 48);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(141, 23);
            this.textBox6.TabIndex = 1;
            // 
            // comboBox2
            // 
            this.comboBox2.Items.Add("Secret Seed G0");
            this.comboBox2.Items.Add("Secret Seed G1");
            this.comboBox2.Items.Add("Secret Seed G2");
            this.comboBox2.Items.Add("Secret Seed G3");
            this.comboBox2.Items.Add("Session Encryption Key S0");
            this.comboBox2.Items.Add("Session Encryption Key S1");
            this.comboBox2.Items.Add("Session Encryption Key S2");
            this.comboBox2.Items.Add("Session Encryption Key S3");
            this.comboBox2.Location = new System.Drawing.Point(77, 11);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(142, 23);
            this.comboBox2.TabIndex = 0;
            // 
            // btnSystemRead
            // 
            this.btnSystemRead.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnSystemRead.Location = new System.Drawing.Point(163, 154);
            this.btnSystemRead.Name = "btnSystemRead";
            this.btnSystemRead.Size = new System.Drawing.Size(69, 26);
            this.btnSystemRead.TabIndex = 17;
            this.btnSystemRead.Text = "S A Reading";
            this.btnSystemRead.Click += new System.EventHandler(this.btnSystemRead_Click);
            // 
            // btnUserWrite
            // 
            this.btnUserWrite.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnUserWrite.Location = new System.Drawing.Point(89, 183);
            this.btnUserWrite.Name = "btnUserWrite";
            this.btnUserWrite.Size = new System.Drawing.Size(68, 23);
            this.btnUserWrite.TabIndex = 18;
            this.btnUserWrite.Text = "U A Writing";
            this.btnUserWrite.Click += new System.EventHandler(this.btnUserWrite_Click);
            // 
            // btnSystemWrite
            // 
            this.btnSystemWrite.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnSystemWrite.Location = new System.Drawing.Point(163, 183);
            this.btnSystemWrite.Name = "btnSystemWrite";
            this.btnSystemWrite.Size = new System.Drawing.Size(69, 23);
            this.btnSystemWrite.TabIndex = 19;
            this.btnSystemWrite.Text = "S A Writing";
            this.btnSystemWrite.Click += new System.EventHandler(this.btnSystemWrite_Click);
            // 
            // btnCardWake
            // 
            this.btnCardWake.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnCardWake.Location = new System.Drawing.Point(7, 117);
            this.btnCardWake.Name = "btnCardWake";
            this.btnCardWake.Size = new System.Drawing.Size(104, 34);
            this.btnCardWake.TabIndex = 20;
            this.btnCardWake.Text = "Card Wake-Up";
            this.btnCardWake.Click += new System.EventHandler(this.btnCardWake_Click);
            // 
            // btnSetPassword
            // 
            this.btnSetPassword.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnSetPassword.Location = new System.Drawing.Point(4, 155);
            this.btnSetPassword.Name = "btnSetPassword";
            this.btnSetPassword.Size = new System.Drawing.Size(80, 24);
            this.btnSetPassword.TabIndex = 21;
            this.btnSetPassword.Text = "PWD Setting";
            this.btnSetPassword.Click += new System.EventHandler(this.btnSetPassword_Click);
            // 
            // btnSendMAC
            // 
            this.btnSendMAC.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnSendMAC.Location = new System.Drawing.Point(4, 182);
            this.btnSendMAC.Name = "btnSendMAC";
            this.btnSendMAC.Size = new System.Drawing.Size(80, 23);
            this.btnSendMAC.TabIndex = 22;
            this.btnSendMAC.Text = "MAC Sending ";
            this.btnSendMAC.Click += new System.EventHandler(this.btnSendMAC_Click);
            // 
            // button8
            // 
            this.button8.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.button8.Location = new System.Drawing.Point(128, 117);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(104, 34);
            this.button8.TabIndex = 23;
            this.button8.Text = "Debug";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // RFID_14443B
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.btnSendMAC);
            this.Controls.Add(this.btnSetPassword);
            this.Controls.Add(this.btnCardWake);
            this.Controls.Add(this.btnSystemWrite);
            this.Controls.Add(this.btnUserWrite);
            this.Controls.Add(this.btnSystemRead);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnUserRead);
            this.Name = "RFID_14443B";
            this.Text = "RFID_14443B";
            this.Closed += new System.EventHandler(this.RFID_14443B_Closed);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls must exist before their Enabled flags are set, so InitializeComponent runs
        /// first. The reader is opened and its mode switched before any button can trigger a card
        /// call.
        /// </summary>
        public RFID_14443B()
        {
            this.InitializeComponent();
            RF_ISO14443B_init();
            RF_ModeSwitch(2);

            // Everything except wake is disabled, because every other handler assumes a card has
            // already answered the reset in btnCardWake_Click.
            this.btnUserRead.Enabled =
            this.btnSystemRead.Enabled =
            this.btnUserWrite.Enabled =
            this.btnSystemWrite.Enabled =
            this.btnSetPassword.Enabled =
            this.btnSendMAC.Enabled =
            this.button8.Enabled = false;

            this.btnCardWake.Enabled = true;
        }

        private void RFID_14443B_Closed(object sender, EventArgs e)
        {
            // Releases the native reader when the form closes, pairing with the init call in the
            // constructor.
            RF_ISO14443B_free();
        }

        /// <summary>
        /// Reads from the user zone. It selects the sector, converts the start address into high
        /// and low bytes, reads the requested length and shows the buffer as hex.
        /// </summary>
        private void btnUserRead_Click(object sender, EventArgs e)
        {
            // The write handler hides these length controls, so reading shows them again.
            this.textBox3.Visible =
            this.label5.Visible = this.lblLength.Visible = true;

            this.tabControl1.SelectedIndex = 0;
            // Not read after the sector-select call; it only gives the native function a buffer to
            // fill.
            byte[] pData = new byte[512]; //data返回数据,固定能512长度
            this.textBox1.Text = string.Empty;

            if (string.IsNullOrEmpty(this.textBox3.Text) || string.IsNullOrEmpty(this.textBox2.Text))
            {
                this.textBox1.Text = "Please set the sector of the user area!";
            }
            else if (string.IsNullOrEmpty(this.comboBox1.Text))
            {
                this.textBox1.Text = "Please select the number of the user area!";
            }
            else if (!(int.Parse(this.textBox2.Text) < 512))
            {
                this.textBox1.Text = "The max of single sector of user area is 512 bytes!";
            }
            else if (int.Parse(this.textBox3.Text) > 512 - int.Parse(this.textBox2.Text) - 1)
            {
                this.textBox1.Text = "the demo only read the data within the single sector";
            }
            else if (RF_ISO14443B_AT88SC6416_set_user_zone(uint.Parse(this.comboBox1.Text), pData) == 0)//成功返回为0
            {
                // A four-digit hex string is split into the high and low address bytes. For
                // example, 300 becomes "012C", giving a high byte of 0x01 and a low byte of 0x2C.
                string startAddress = int.Parse(this.textBox2.Text).ToString("X4");
                // The buffer holds the requested length plus 3 bytes. Byte 2 is checked as a
                // status, and the whole buffer, status bytes included, is shown as hex.
                byte[] CosInput = new byte[int.Parse(this.textBox3.Text) + 3];
                if (RF_ISO14443B_AT88SC6416_read_user_zone(Convert.ToUInt32(startAddress.Substring(0, 2), 16),
                                                           Convert.ToUInt32(startAddress.Substring(2, 2), 16),
                                                           uint.Parse(this.textBox3.Text), CosInput) != 0)
                {
                    this.textBox1.Text = "Reading failed";
                    return;
                }
                else if (CosInput[2] != 0)
                {
                    this.textBox1.Text = "Reading failed。";
                    return;
                }

                string strResult = BitConverter.ToString(CosInput, 0, CosInput.Length).Replace("-", "");
                strResult = strResult.Replace("\0", "");
                this.textBox1.Text = "User Area" + this.comboBox1.Text + ":" + strResult;
                PlaySound();
            }
            else
            {
                this.textBox1.Text = "User area setting failed!";
            }
        }

        /// <summary>
        /// Shows the remaining room in the user sector. An address of 100 gives lengthLimit = 512 − 100 − 1 =
        /// 411 and the label "0-411". An empty or non-numeric box restores the label but leaves lengthLimit as it was.
        /// </summary>
        private void textBox2_TextChanged_1(object sender, EventArgs e)
        {
            int address;
            if (!int.TryParse(this.textBox2.Text, out address))
            {
                this.label5.Text = "0-512";
            }
            else
            {
                this.lengthLimit = 512 - address - 1;
                this.label5.Text = "0-" + this.lengthLimit;
            }
        }

        /// <summary>
        /// Same calculation for the 256-byte system zone. An address of 200 gives lengthLimit = 55 and the
        /// label "0-55". This overwrites the lengthLimit set by the user tab.
        /// </summary>
        private void textBox5_TextChanged(object sender, EventArgs e)
        {
            int address;
            if (!int.TryParse(this.textBox5.Text, out address))
            {
                this.label8.Text = "0-256";
            }
            else
            {
                this.lengthLimit = 256 - address - 1;
                this.label8.Text = "0-" + this.lengthLimit;
            }
        }

        /// <summary>
        /// Reads from the system zone. The start address is checked against 256 and the length
        /// against the room after it, then the reply is shown as hex, status bytes included.
        /// </summary>
        private void btnSystemRead_Click(object sender, EventArgs e)
        {
            // Makes visible the user-tab length controls, not the system tab's textBox4.
            this.textBox3.Visible =
            this.label5.Visible = this.lblLength.Visible = true;

            this.tabControl1.SelectedIndex = 1;

            byte[] pData = new byte[512];//data返回数据
            this.textBox1.Text = string.Empty;

            if (string.IsNullOrEmpty(this.textBox5.Text) || string.IsNullOrEmpty(this.textBox4.Text))
            {
                this.textBox1.Text = "Please set the reading sector of the system area!";
            }
            else if (!(int.Parse(this.textBox5.Text) < 256))
            {
                this.textBox1.Text = "the max of the system area is 256 bytes";
            }
            else if (int.Parse(this.textBox4.Text) > 256 - int.Parse(this.textBox5.Text) - 1)
            {
                this.textBox1.Text = "Out of the range of the max length";
            }
            else
            {
                // Formatting as X4 and parsing back as hex returns the same number. For example,
                // 200 becomes "00C8", which parses to 200. The system call takes one address, not
                // split bytes.
                string startAddress = int.Parse(this.textBox5.Text).ToString("X4");
                // Like the user read, the buffer holds the length plus 3 bytes, and byte 2 is
                // checked as the status.
                byte[] CosInput = new byte[int.Parse(this.textBox4.Text) + 3];
                if (RF_ISO14443B_AT88SC6416_read_sys_zone(Convert.ToUInt32(startAddress, 16),
                                                          uint.Parse(this.textBox4.Text), CosInput) != 0)
                {
                    this.textBox1.Text = "Reading failed!";
                    return;
                }
                else if (CosInput[2] != 0)
                {
                    this.textBox1.Text = "Reading data failed";
                    return;
                }

                string strResult = BitConverter.ToString(CosInput, 0, CosInput.Length).Replace("-", "");
                this.textBox1.Text = "System Area:" + strResult;
                PlaySound();
            }
        }

        /// <summary>
        /// SoundPlayer.Play returns at once and plays in the background. The method returns true
        /// when the file is missing and false only if an exception is thrown.
        /// </summary>
        public static bool PlaySound()
        {
            try
            {
                if (File.Exists(filePath))
                {
                    SoundPlayer sp = new SoundPlayer(filePath);
                    sp.Play();

                }

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Resets and wakes the card. Only on success does it enable the card buttons. On failure
        /// they keep their current state.
        /// </summary>
        private void btnCardWake_Click(object sender, EventArgs e)
        {
            byte[] pData = new byte[512];//data返回数据,固定能512长度
            if (RF_ISO14443B_cpu_reset(pData) == 0)
            {
                this.btnUserRead.Enabled =
                this.btnSystemRead.Enabled =
                this.btnUserWrite.Enabled =
                this.btnSystemWrite.Enabled =
                this.btnSetPassword.Enabled =
                this.btnSendMAC.Enabled =
                this.button8.Enabled = true;
                this.btnCardWake.Enabled = true;
                PlaySound();
                this.textBox1.Text = "Card wake-up succeeded, please write the data before reading the length, the initial data is the messy code.";
            }
            else
            {
                this.textBox1.Text = "Card wake-up failed.";
            }
        }

        /// <summary>
        /// Set to true while the password dialog in btnUserWrite_Click is open and back to false after
        /// the password is accepted. An early return leaves it true.
        /// </summary>
        public static bool IsOrNoPWD = false;

        /// <summary>
        /// Writes to the user zone. It selects the sector, asks for a 3-byte password as six hex
        /// characters and checks it. Only then does it ask for text, which it writes as a fixed
        /// 32-byte block at the start address.
        /// </summary>
        private void btnUserWrite_Click(object sender, EventArgs e)
        {
            // Writes always send 32 bytes, so the length input is hidden instead of read.
            this.textBox3.Visible = this.label5.Visible = this.lblLength.Visible = false;
            this.tabControl1.SelectedIndex = 0;
            byte[] pData = new byte[512]; //data返回数据_ 为一个字符串 + 3前两位状态码
            this.textBox1.Text = string.Empty;

            if (string.IsNullOrEmpty(this.textBox2.Text))
            {
                this.textBox1.Text = "Please set the starting address of the user area!";
            }
            else if (string.IsNullOrEmpty(this.comboBox1.Text))
            {
                this.textBox1.Text = "Please select the number of the user area!";
            }
            else if (!(int.Parse(this.textBox2.Text) < 512))
            {
                this.textBox1.Text = "The max single user area is 512 bytes!";
            }
            else if (RF_ISO14443B_AT88SC6416_set_user_zone(uint.Parse(this.comboBox1.Text), pData) != 0)
            {
                this.textBox1.Text = "User area setting failed!";
            }
            else
            {
                this.textBox1.Text = "Initial password 70BA2E";
                IsOrNoPWD = true;//默认密码 

                InputText f = new InputText();
                f.Text = "Please enter the password";
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Six hex characters make three bytes. For example, "A1B2C3" becomes {0xA1,
                    // 0xB2, 0xC3}. Characters that are not hex make Convert.ToByte throw.
                    if (InputText.InputValue.Length != 6)
                    {
                        this.textBox1.Text = "Password length should be 3 bytes";
                        return;
                    }

                    byte[] KEY3 = new byte[]{
                        Convert.ToByte(InputText.InputValue.Substring(0, 2), 16),
                        Convert.ToByte(InputText.InputValue.Substring(2, 2), 16),
                        Convert.ToByte(InputText.InputValue.Substring(4, 2), 16)};

                    // The password is always checked against index 7. A failed check ends the
                    // handler before the data dialog opens.
                    if (RF_ISO14443B_AT88SC6416_check_password(7, KEY3, pData) != 0)
                    {
                        this.textBox1.Text = "Password validation error";
                        return;
                    }
                }
                else
                {
                    // Cancelling the password dialog leaves IsOrNoPWD set to true and writes
                    // nothing.
                    return;
                }

                IsOrNoPWD = false;
                PlaySound();

                InputText t = new InputText();
                t.Text = "Please input will write data";
                if (t.ShowDialog() == DialogResult.OK)
                {
                    string startAddress = int.Parse(this.textBox2.Text).ToString("X4");
                    // The text is encoded with the device default code page and copied into 32
                    // bytes. Longer input is cut off at 32 bytes, and shorter input is padded with
                    // zeros.
                    byte[] CosInput = new byte[32];
                    byte[] temp = System.Text.Encoding.Default.GetBytes(InputText.InputValue);

                    for (int i = 0; i < temp.Length && i < CosInput.Length; i++)
                    {
                        CosInput[i] = temp[i];
                    }

                    if (RF_ISO14443B_AT88SC6416_write_user_zone(Convert.ToUInt32(startAddress.Substring(0, 2), 16),
                                                                Convert.ToUInt32(startAddress.Substring(2, 2), 16),
                                                                (uint)CosInput.Length, CosInput) == 0)
                    {
                        // The reply is read back from the same buffer that held the data. A byte 2
                        // of 0 means success, 0xD9 is reported as a password error, and any other
                        // value is reported as a failed write.
                        if (CosInput[2] == 0)
                        {
                            this.textBox1.Text = "User area" + this.comboBox1.Text + "Write data successfully.。";
                            PlaySound();
                        }
                        else if (CosInput[2] == Convert.ToInt16("D9", 16))
                        {
                            this.textBox1.Text = "User area" + this.comboBox1.Text + "Password authentication error.";
                        }
                        else
                        {
                            this.textBox1.Text = "User area" + this.comboBox1.Text + "Write data failed.";
                        }
                    }
                    else
                    {
                        this.textBox1.Text = "User area" + this.comboBox1.Text + "Write data failed.";
                    }
                }
            }
        }

        /// <summary>
        /// Only selects the system tab and shows a warning. No native write is made here.
        /// </summary>
        private void btnSystemWrite_Click(object sender, EventArgs e)
        {
            this.textBox3.Visible = this.label5.Visible = this.lblLength.Visible = false;
            this.tabControl1.SelectedIndex = 1;
            byte[] pData = new byte[512];//data返回数据

            this.textBox1.Text = "Please do not modify the system area unless being professional!";
        }

        /// <summary>
        /// Sets a key. The 16 characters in textBox6 become two 8-byte halves, and the combo
        /// position is mapped to a key index.
        /// </summary>
        private void btnSetPassword_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedIndex = 2;
            this.textBox1.Text = "The lenght of the password should be 16 bytes!";

            if (string.IsNullOrEmpty(this.comboBox2.Text))
            {
                this.textBox1.Text = "Please select the password index!";
            }
            else if (!(this.textBox6.Text.Length == 16))
            {
                this.textBox6.Text = string.Empty;
                this.textBox1.Text = "The password should be 16 bytes, please input once more!";
            }
            else
            {
                byte[] pQData = System.Text.Encoding.Default.GetBytes(this.textBox6.Text.Substring(0, 8));

                byte[] pCHData = System.Text.Encoding.Default.GetBytes(this.textBox6.Text.Substring(8, 8));

                byte[] data = new byte[10];  //接收返回值

                // Positions 0–3 map to indexes 0–3 and positions 4–7 map to indexes 10–13. Text
                // typed into the combo without a selection leaves SelectedIndex at −1, so index
                // stays 0.
                uint index = 0;//0,1,2,3,10,11,12,13
                switch (this.comboBox2.SelectedIndex)
                {
                    case 0: index = 0; break;
                    case 1: index = 1; break;
                    case 2: index = 2; break;
                    case 3: index = 3; break;
                    case 4: index = 10; break;
                    case 5: index = 11; break;
                    case 6: index = 12; break;
                    case 7: index = 13; break;
                }

                if (RF_ISO14443B_AT88SC6416_Verify_Crypto(index, pQData, pCHData, data) == 0)
                {
                    // BitConverter gives "AA-BB-CC-DD-…". Substring(3, 8) then keeps "BB-CC-DD",
                    // which is reply bytes 1 to 3.
                    this.textBox1.Text = "Security setting succeeded!" + BitConverter.
                        ToString(data, 0, data.Length).Substring(3, 8);
                    PlaySound();
                }
                else
                {
                    this.textBox1.Text = "Security setting failed!" + BitConverter.
                        ToString(data, 0, data.Length).Substring(3, 8);
                }
            }
        }

        /// <summary>
        /// Sends a MAC. The two characters entered are encoded as two text bytes, not parsed as
        /// hex, so "AB" is sent as {0x41, 0x42}.
        /// </summary>
        private void btnSendMAC_Click(object sender, EventArgs e)
        {
            this.textBox1.Text = "Please input the MAC with the length of 2 bytes!";

            InputText f = new InputText();
            if (f.ShowDialog() == DialogResult.OK)
            {
                if (InputText.InputValue.Length != 2)
                {
                    this.textBox1.Text = "Please input the MAC with the length of 2 bytes!";
                    return;
                }
                else
                {
                    byte[] Pvalue = System.Text.Encoding.Default.GetBytes(InputText.InputValue.Substring(0, 2));

                    byte[] data = new byte[10];//返回数据

                    if (RF_ISO14443B_AT88SC6416_Send_Checksum(Pvalue, data) == 0)
                    {
                        this.textBox1.Text = "Sending MAC successfully!" + BitConverter.
                            ToString(data, 0, data.Length).Substring(3, 8);
                        PlaySound();
                        return;
                    }
                    else
                    {
                        this.textBox1.Text = "Sending MAC failed!" + BitConverter.
                            ToString(data, 0, data.Length).Substring(3, 8);
                    }
                }
            }
        }

        /// <summary>
        /// Passes a raw debug frame. Up to 508 hex characters are converted into a 254-byte buffer,
        /// and the full 20-byte reply is shown whether the call succeeds or fails.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[20]; //data返回数据
            byte[] pData = new byte[254];
            this.textBox1.Text = "Please input the hex with the max length of 254 bytes!";
            InputText f = new InputText();

            if (f.ShowDialog() == DialogResult.OK)
            {
                // 508 characters is the most that fits in the 254-byte buffer at two characters
                // per byte. Longer input is dropped without any message.
                if (InputText.InputValue.Length > 508)
                {
                    return;
                }

                if (!isHex(InputText.InputValue))
                {
                    return;
                }

                // The buffer is filled from the start, and only the bytes entered are sent.
                if (!getByteData(InputText.InputValue, ref pData))
                {
                    return;
                }

                if (RF_ISO14443B_AT88SC6416_debug((uint)(InputText.InputValue.Length / 2), pData, data) == 0)
                {
                    this.textBox1.Text = "sending data to the subpanel successfully,"
                        + "returned data" + BitConverter.ToString(data, 0, data.Length);
                    PlaySound();

                }
                else
                {
                    this.textBox1.Text = "sending data to the subpanel failed,"
                        + "returned data" + BitConverter.ToString(data, 0, data.Length);
                }
            }
        }

        /// <summary>
        /// Matches only when the whole string is hex digits. An empty string also matches, which
        /// sends an empty frame.
        /// </summary>
        private bool isHex(string msg)
        {
            if (System.Text.RegularExpressions.Regex.Match(msg, "^[0-9a-fA-F]*$").Value == msg)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Converts each pair of characters into one byte in the caller's buffer. With an odd
        /// length, the last character is ignored, so "0A1" gives the single byte 0x0A.
        /// </summary>
        private bool getByteData(string dataToWrite, ref byte[] data)
        {
            string[] strValue = new string[dataToWrite.Length / 2];
            try
            {
                for (int i = 0; i < dataToWrite.Length / 2; i++)
                {
                    strValue[i] = dataToWrite.Substring(2 * i, 2);
                    data[i] = Convert.ToByte(strValue[i], 16);
                }

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

    }
}
