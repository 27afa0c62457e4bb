/*
 * PSAM demo: opens the PSAM module on load and frees it on close. Reset shows the answer to reset of
 * the card in the chosen slot (1 or 2) in hex; Send passes the APDU typed in hex (spaces allowed) to
 * that card and shows its response in hex. Input that is not whole hex bytes is refused.
 * Each native reply buffer starts with the count of the bytes that follow.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace WincePda.EN.PSAM {
    /// <summary>
    /// Load selects slot 1, swaps the Chinese designer captions for English ones when the
    /// constructor asked for English, and then opens the module. A failed open is reported only in
    /// the result box, and both buttons stay usable. Reset and Send each read the slot number from
    /// the combo box text, give the native call a fresh 256-byte buffer, and treat a return of 0 as
    /// success. A failed Send asks the user to reset first, so Reset is expected before Send on a
    /// card.
    /// </summary>
    public class PsamMain :System.Windows.Forms.Form{
        [DllImport("DeviceAPI.dll")]
        private static extern bool PSAM_init();

        [DllImport("DeviceAPI.dll")]
        private static extern void PSAM_free();

        [DllImport("DeviceAPI.dll")]
        private static extern int PSAM_cpu_reset(int slot, byte[] pszData);

        [DllImport("DeviceAPI.dll")]
        private static extern int PSAM_cpu_command(int slot, byte[] Pszcos, int CosLength, byte[] pszData);

        private Label labelSlot;
        private ComboBox comboBoxSlot;
        private Button buttonReset;
        private Label labelApdu;
        private TextBox textBoxApdu;
        private Button buttonSend;
        private TextBox textBoxResult;
        private bool isEnglish = false;
		private System.ComponentModel.IContainer components = null;
        public PsamMain(bool IsEnglish)
        {
            InitializeComponent();
            isEnglish = IsEnglish;
        }

        private void PsamMain_Load(object sender, EventArgs e)
        {
            // Selecting the first item makes comboBoxSlot.Text "1". With nothing selected the text
            // would be empty, and int.Parse in both click handlers would throw.
            comboBoxSlot.SelectedIndex = 0;
            if (isEnglish)
            {
                labelSlot.Text = "Slot:";
                buttonReset.Text = "Reset";
                labelApdu.Text = "APDU:";
                buttonSend.Text = "Send";
                this.Text = "PSAM";
            }
            if (!PSAM_init())
                textBoxResult.Text = isEnglish ? "Open PSAM module failed" : "打开PSAM模块失败";
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // 256 bytes holds the largest reply the length byte can describe: one count byte plus
            // up to 255 data bytes. For a count of 13, bytes 1 to 13 are shown.
            byte[] pszData = new byte[256];
            if (PSAM_cpu_reset(int.Parse(comboBoxSlot.Text), pszData) == 0)
                textBoxResult.Text = "ATR:" + BitConverter.ToString(pszData, 1, pszData[0]).Replace("-", "");
            else
                textBoxResult.Text = isEnglish ? "Reset failed" : "复位失败";
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            // Spaces are removed first, so "00 84 00 00 08" becomes "0084000008", which is five
            // bytes.
            string hex = textBoxApdu.Text.Replace(" ", "");
            byte[] cos;
            try
            {
                // An odd digit count such as "008" is refused here. Any exception from the
                // conversion ends up in the same catch and shows the same message.
                if (hex.Length % 2 != 0)
                    throw new FormatException();
                cos = GprsSet.ByteHexConvertUtility.StringToByteArray(hex, 0, hex.Length, false);
            }
            catch (Exception)
            {
                MessageBox.Show(isEnglish ? "Please input the APDU in hex" : "请输入十六进制指令");
                return;
            }
            byte[] pszData = new byte[256];
            if (PSAM_cpu_command(int.Parse(comboBoxSlot.Text), cos, cos.Length, pszData) == 0)
                textBoxResult.Text = BitConverter.ToString(pszData, 1, pszData[0]).Replace("-", "");
            else
                textBoxResult.Text = isEnglish ? "Send failed, reset the card first" : "发送失败，请先复位";
        }

        private void PsamMain_Closed(object sender, EventArgs e)
        {
            PSAM_free();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelSlot = new System.Windows.Forms.Label();
            this.comboBoxSlot = new System.Windows.Forms.ComboBox();
            this.buttonReset = new System.Windows.Forms.Button();
            this.labelApdu = new System.Windows.Forms.Label();
            this.textBoxApdu = new System.Windows.Forms.TextBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.textBoxResult = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelSlot
            // 
            this.labelSlot.Location = new System.Drawing.Point(10, 14);
            this.labelSlot.Name = "labelSlot";
            this.labelSlot.Size = new System.Drawing.Size(60, 20);
            this.labelSlot.Text = "卡座：";
            // 
            // comboBoxSlot
            // 
            this.comboBoxSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlot.Items.Add("1");
            this.comboBoxSlot.Items.Add("2");
            this.comboBoxSlot.Location = new System.Drawing.Point(70, 11);
            this.comboBoxSlot.Name = "comboBoxSlot";
            this.comboBoxSlot.Size = new System.Drawing.Size(60, 23);
            this.comboBoxSlot.TabIndex = 0;
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(142, 10);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(80, 26);
            this.buttonReset.TabIndex = 1;
            this.buttonReset.Text = "复位";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // labelApdu
            // 
            this.labelApdu.Location = new System.Drawing.Point(10, 50);
            this.labelApdu.Name = "labelApdu";
            this.labelApdu.Size = new System.Drawing.Size(60, 20);
            this.labelApdu.Text = "指令：";
            // 
            // textBoxApdu
            // 
            this.textBoxApdu.Location = new System.Drawing.Point(10, 72);
            this.textBoxApdu.Name = "textBoxApdu";
            this.textBoxApdu.Size = new System.Drawing.Size(212, 23);
            this.textBoxApdu.TabIndex = 2;
            this.textBoxApdu.Text = "0084000008";
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(142, 104);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(80, 26);
            this.buttonSend.TabIndex = 3;
            this.buttonSend.Text = "发送";
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // textBoxResult
            // 
            this.textBoxResult.Location = new System.Drawing.Point(10, 140);
            this.textBoxResult.Multiline = true;
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.ReadOnly = true;
            this.textBoxResult.Size = new System.Drawing.Size(212, 118);
            this.textBoxResult.TabIndex = 4;
            // 
            // PsamMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.textBoxResult);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.textBoxApdu);
            this.Controls.Add(this.labelApdu);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.comboBoxSlot);
            this.Controls.Add(this.labelSlot);
            this.Location = new System.Drawing.Point(0, 25);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PsamMain";
            this.Text = "PSAM";
            this.Load += new System.EventHandler(this.PsamMain_Load);
            this.Closed += new System.EventHandler(this.PsamMain_Closed);
            this.ResumeLayout(false);

        }
    }
}
