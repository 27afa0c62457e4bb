/*
 * Serial port test: SerialSetForm picks the port and its settings, which land in the public fields
 * below as the displayed texts ("COM1", "9600", "None", "8", "1.5"); Open opens the port with them,
 * Send writes the typed text (as a string or as hex digits) and whatever arrives is shown in the same
 * format. Mono raises no DataReceived event, so a timer reads what arrived while the port is open.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using SerialTest.DefineControl;
using GprsSet;

namespace WincePda.EN.Serial
{
    /// <summary>
    /// The public setting strings are read only when the port opens, so new settings reach an
    /// already open port only after it is closed and opened again.
    /// </summary>
    public class SerialForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// SerialSetForm writes these five strings on OK. They stay as text until btnOpen_Click
        /// parses them.
        /// </summary>
        public string portName = "COM1";
        public string sBaud = "9600";
        public string sCheckBits = "None";
        public string sDataBits = "8";
        public string sStopBits = "1";

        private bool isEnglish = false;
        /// <summary>
        /// This one port object is reused for every open and close. Its IsOpen state gates Send,
        /// the timer read and the open or closed word in the status label.
        /// </summary>
        private SerialPort port = new SerialPort();

        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ComboBox comboFormat;
        private System.Windows.Forms.TextBox txtSend;
        private System.Windows.Forms.TextBox txtReceive;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Timer timerRead;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer sets the Chinese texts, so only the English case overwrites them. The
        /// format list starts on String, so SelectedItem is set when Send or the timer reads it.
        /// </summary>
        public SerialForm(bool isEnglish)
        {
            InitializeComponent();
            this.isEnglish = isEnglish;
            if (isEnglish)
            {
                this.Text = "Serial Test";
                btnSet.Text = "Settings";
                btnOpen.Text = "Open";
                btnSend.Text = "Send";
                btnClear.Text = "Clear";
            }
            comboFormat.Items.Add(InputTypeEnums.String);
            comboFormat.Items.Add(InputTypeEnums.Hexadecimal);
            comboFormat.SelectedIndex = 0;
            ShowSettings();
        }

        private string T(string en, string cn)
        {
            return isEnglish ? en : cn;
        }

        /// <summary>
        /// With the defaults this gives "COM1 9600,None,8,1 closed".
        /// </summary>
        private void ShowSettings()
        {
            labelStatus.Text = portName + " " + sBaud + "," + sCheckBits + "," + sDataBits + "," + sStopBits
                + (port.IsOpen ? T(" open", " 已打开") : T(" closed", " 已关闭"));
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, and by then OK has already copied the choices
        /// into the fields. The label is refreshed after Cancel too and then shows the unchanged
        /// values.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            SerialSetForm set = new SerialSetForm(this, isEnglish);
            set.ShowDialog();
            ShowSettings();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (port.IsOpen)
                {
                    port.Close();
                    btnOpen.Text = T("Open", "打开");
                }
                else
                {
                    port.PortName = portName;
                    port.BaudRate = int.Parse(sBaud);
                    // Enum.Parse matches the text case-sensitively against the Parity member
                    // names, so the dialog's None, Odd, Even, Mark and Space map directly. Any
                    // other text throws and lands in the catch.
                    port.Parity = (Parity)Enum.Parse(typeof(Parity), sCheckBits);
                    port.DataBits = int.Parse(sDataBits);
                    // Only "1.5" and "2" change the setting; any other text, including "1", gives
                    // StopBits.One.
                    port.StopBits = sStopBits == "1.5" ? StopBits.OnePointFive : sStopBits == "2" ? StopBits.Two : StopBits.One;
                    port.Open();
                    btnOpen.Text = T("Close", "关闭");
                }
                ShowSettings();
            }
            catch (Exception ex)
            {
                // A parse, open or close failure skips the button and label updates above, so they
                // keep showing the state from before the click.
                MessageBox.Show(T("Open port failed: ", "打开串口失败：") + ex.Message);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (!port.IsOpen)
            {
                MessageBox.Show(T("Please open the port first!", "请先打开串口！"));
                return;
            }
            try
            {
                byte[] data;
                if ((InputTypeEnums)comboFormat.SelectedItem == InputTypeEnums.Hexadecimal)
                {
                    // Spaces are removed first, so "01 A2" reaches the converter as "01A2".
                    string hex = txtSend.Text.Replace(" ", "");
                    data = ByteHexConvertUtility.StringToByteArray(hex, 0, hex.Length, false);
                }
                else
                {
                    data = Encoding.Default.GetBytes(txtSend.Text);
                }
                port.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(T("Send failed: ", "发送失败：") + ex.Message);
            }
        }

        private void timerRead_Tick(object sender, EventArgs e)
        {
            // The timer runs every 100 ms from construction on, so this guard makes a tick do
            // nothing when the port is closed or nothing has arrived.
            if (!port.IsOpen || port.BytesToRead == 0) return;
            byte[] data = new byte[port.BytesToRead];
            // Only the n bytes that Read returns are shown. In hex mode, bytes 0x01 and 0xA2
            // appear as "01 A2 ", and the trailing space keeps the next tick's output apart. The
            // format is checked on every tick, so switching it changes only later output.
            int n = port.Read(data, 0, data.Length);
            txtReceive.Text += (InputTypeEnums)comboFormat.SelectedItem == InputTypeEnums.Hexadecimal
                ? BitConverter.ToString(data, 0, n).Replace("-", " ") + " "
                : Encoding.Default.GetString(data, 0, n);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtReceive.Text = "";
        }

        private void SerialForm_Closed(object sender, EventArgs e)
        {
            // The timer is stopped first, so no tick reads the port while it is closing.
            timerRead.Enabled = false;
            if (port.IsOpen) port.Close();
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
            this.btnSet = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.comboFormat = new System.Windows.Forms.ComboBox();
            this.txtSend = new System.Windows.Forms.TextBox();
            this.txtReceive = new System.Windows.Forms.TextBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.timerRead = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // timerRead
            // 
            this.timerRead.Enabled = true;
            this.timerRead.Interval = 100;
            this.timerRead.Tick += new System.EventHandler(this.timerRead_Tick);
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(3, 4);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(232, 20);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(3, 27);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(72, 23);
            this.btnSet.TabIndex = 0;
            this.btnSet.Text = "设置";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(83, 27);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(72, 23);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "打开";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // comboFormat
            // 
            this.comboFormat.Location = new System.Drawing.Point(163, 27);
            this.comboFormat.Name = "comboFormat";
            this.comboFormat.Size = new System.Drawing.Size(72, 23);
            this.comboFormat.TabIndex = 2;
            // 
            // txtSend
            // 
            this.txtSend.Location = new System.Drawing.Point(3, 56);
            this.txtSend.Name = "txtSend";
            this.txtSend.Size = new System.Drawing.Size(152, 23);
            this.txtSend.TabIndex = 3;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(163, 56);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(72, 23);
            this.btnSend.TabIndex = 4;
            this.btnSend.Text = "发送";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // txtReceive
            // 
            this.txtReceive.Location = new System.Drawing.Point(3, 85);
            this.txtReceive.Multiline = true;
            this.txtReceive.Name = "txtReceive";
            this.txtReceive.ReadOnly = true;
            this.txtReceive.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReceive.Size = new System.Drawing.Size(232, 152);
            this.txtReceive.TabIndex = 5;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(163, 243);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(72, 23);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "清除";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // SerialForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.comboFormat);
            this.Controls.Add(this.txtSend);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtReceive);
            this.Controls.Add(this.btnClear);
            this.Name = "SerialForm";
            this.Text = "串口测试";
            this.Closed += new System.EventHandler(this.SerialForm_Closed);
            this.ResumeLayout(false);
        }
    }
}
