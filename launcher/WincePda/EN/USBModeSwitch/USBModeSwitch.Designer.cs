namespace WincePda.EN.USBModeSwitch
{
    partial class USBModeSwitch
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
            this.lblMode = new System.Windows.Forms.Label();
            this.rbSerial = new System.Windows.Forms.RadioButton();
            this.rbStorage = new System.Windows.Forms.RadioButton();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(5, 10);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(228, 20);
            this.lblMode.Text = "Current mode:";
            // 
            // rbSerial
            // 
            this.rbSerial.Location = new System.Drawing.Point(15, 45);
            this.rbSerial.Name = "rbSerial";
            this.rbSerial.Size = new System.Drawing.Size(200, 20);
            this.rbSerial.TabIndex = 0;
            this.rbSerial.Text = "ActiveSync (Serial)";
            // 
            // rbStorage
            // 
            this.rbStorage.Location = new System.Drawing.Point(15, 75);
            this.rbStorage.Name = "rbStorage";
            this.rbStorage.Size = new System.Drawing.Size(200, 20);
            this.rbStorage.TabIndex = 1;
            this.rbStorage.Text = "Mass Storage";
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(5, 200);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(110, 25);
            this.btnSet.TabIndex = 2;
            this.btnSet.Text = "Switch";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(123, 200);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(110, 25);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // USBModeSwitch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.rbStorage);
            this.Controls.Add(this.rbSerial);
            this.Controls.Add(this.lblMode);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "USBModeSwitch";
            this.Text = "USBModeSwitch";
            this.Load += new System.EventHandler(this.USBModeSwitch_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.RadioButton rbSerial;
        private System.Windows.Forms.RadioButton rbStorage;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnExit;
    }
}
