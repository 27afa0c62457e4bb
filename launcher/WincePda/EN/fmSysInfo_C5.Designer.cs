namespace WincePda.EN
{
    partial class fmSysInfo_C5
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblModel = new System.Windows.Forms.Label();
            this.lblOS = new System.Windows.Forms.Label();
            this.lblMac = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.btnDevice = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblModel
            // 
            this.lblModel.Location = new System.Drawing.Point(5, 10);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(228, 20);
            this.lblModel.Text = "Model:";
            // 
            // lblOS
            // 
            this.lblOS.Location = new System.Drawing.Point(5, 35);
            this.lblOS.Name = "lblOS";
            this.lblOS.Size = new System.Drawing.Size(228, 40);
            this.lblOS.Text = "OS:";
            // 
            // lblMac
            // 
            this.lblMac.Location = new System.Drawing.Point(5, 80);
            this.lblMac.Name = "lblMac";
            this.lblMac.Size = new System.Drawing.Size(228, 20);
            this.lblMac.Text = "MAC:";
            // 
            // lblIP
            // 
            this.lblIP.Location = new System.Drawing.Point(5, 105);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(228, 40);
            this.lblIP.Text = "IP:";
            // 
            // btnDevice
            // 
            this.btnDevice.Location = new System.Drawing.Point(5, 200);
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.Size = new System.Drawing.Size(110, 25);
            this.btnDevice.TabIndex = 0;
            this.btnDevice.Text = "Configuration";
            this.btnDevice.Click += new System.EventHandler(this.btnDevice_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(123, 200);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(110, 25);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // fmSysInfo_C5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnDevice);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.lblMac);
            this.Controls.Add(this.lblOS);
            this.Controls.Add(this.lblModel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fmSysInfo_C5";
            this.Text = "Device Info";
            this.Load += new System.EventHandler(this.fmSysInfo_C5_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblOS;
        private System.Windows.Forms.Label lblMac;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.Button btnDevice;
        private System.Windows.Forms.Button btnExit;
    }
}
