/*
 * Shows the device's hardware configuration on load. After a network check it asks one web service
 * for a configuration string by the device's network address and falls back to a second service's
 * table. It then swaps fixed feature terms for short English labels and writes the result to a
 * label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WincePda.EN;
using WincePda_EN.pda_test_self;

namespace WincePda.SysInfo
{
    public class Fm_Device : Form
    {
        private System.ComponentModel.IContainer components = null;
        private pda_test_log WebSevice = new pda_test_log();
        private WincePda_EN.pdaYanShi.pdaYanShi SerYanShi = new WincePda_EN.pdaYanShi.pdaYanShi();
        private Label lblDevice;
        public Fm_Device()
        {
            InitializeComponent();
        }

        private void Fm_Device_Load(object sender, EventArgs e)
        {
            // Without a network connection, no service is called and the label shows a prompt
            // instead.
            if (!Chinese.CheckNet.checkNet())
            {
                lblDevice.Text = "please check net";
                return;
            }
            try
            {
                string strDevice;
                strDevice = WebSevice.get_pz_by_mac(Win32.getMac());
                if (string.IsNullOrEmpty(strDevice))
                {
                    // Used when the first service returns null or empty. It reads column 1 of the
                    // first row, and an empty table throws into the catch below.
                    strDevice = SerYanShi.get_pda_peizhi(Win32.getMac()).Rows[0][1].ToString();
                }
                // Each Replace runs on the whole string, so a term that appears several times is
                // replaced everywhere.
                strDevice = strDevice.Replace("双协议", "DupPro");
                strDevice = strDevice.Replace("摄像头", "Camera");
                strDevice = strDevice.Replace("蓝牙", "BT");
                strDevice = strDevice.Replace("全双工", "FXD");
                strDevice = strDevice.Replace("半双工", "HXD");
                strDevice = strDevice.Replace("指纹", "FingerPrint");
                strDevice = strDevice.Replace("单PSAM", "Single PSAM");
                lblDevice.Text = "The configurations of the device:\r\n" + strDevice + "\r\n";
            }
            catch (Exception)
            {
                // Any failure from either call or the row lookup lands here, so the label never
                // shows a partial configuration.
                lblDevice.Text = "Please check whether the network or Mac binding configuration";               
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblDevice = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDevice
            // 
            this.lblDevice.ForeColor = System.Drawing.Color.Red;
            this.lblDevice.Location = new System.Drawing.Point(0, 0);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(238, 85);
            // 
            // Fm_Device
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 85);
            this.Controls.Add(this.lblDevice);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_Device";
            this.Text = "Equipment function configuration";
            this.Load += new System.EventHandler(this.Fm_Device_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
