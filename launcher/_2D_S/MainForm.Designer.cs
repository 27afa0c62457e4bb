namespace _2D_S
{
    partial class MainForm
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
            this.timerScan = new System.Windows.Forms.Timer();
            this.txt_barcode = new System.Windows.Forms.TextBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblSuccessCount = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.labelSum = new System.Windows.Forms.Label();
            this.labelSuccess = new System.Windows.Forms.Label();
            this.btnPhoto = new System.Windows.Forms.Button();
            this.btnCodeType = new System.Windows.Forms.Button();
            this.btnScan = new System.Windows.Forms.Button();
            this.chkScan = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lblformat = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // timerScan
            // 
            this.timerScan.Interval = 1000;
            this.timerScan.Tick += new System.EventHandler(this.timerScan_Tick);
            // 
            // txt_barcode
            // 
            this.txt_barcode.Location = new System.Drawing.Point(3, 85);
            this.txt_barcode.Multiline = true;
            this.txt_barcode.Name = "txt_barcode";
            this.txt_barcode.Size = new System.Drawing.Size(232, 116);
            this.txt_barcode.TabIndex = 3;
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(2, 62);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(68, 20);
            this.lblCount.Text = "扫描次数：";
            // 
            // lblSuccessCount
            // 
            this.lblSuccessCount.Location = new System.Drawing.Point(118, 62);
            this.lblSuccessCount.Name = "lblSuccessCount";
            this.lblSuccessCount.Size = new System.Drawing.Size(68, 20);
            this.lblSuccessCount.Text = "成功次数：";
            // 
            // checkBox1
            // 
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(107, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(106, 20);
            this.checkBox1.TabIndex = 10;
            this.checkBox1.Text = "Sound";
            // 
            // labelSum
            // 
            this.labelSum.Location = new System.Drawing.Point(58, 62);
            this.labelSum.Name = "labelSum";
            this.labelSum.Size = new System.Drawing.Size(64, 20);
            this.labelSum.Text = "1234567";
            // 
            // labelSuccess
            // 
            this.labelSuccess.Location = new System.Drawing.Point(174, 62);
            this.labelSuccess.Name = "labelSuccess";
            this.labelSuccess.Size = new System.Drawing.Size(58, 20);
            this.labelSuccess.Text = "1234567";
            // 
            // btnPhoto
            // 
            this.btnPhoto.Location = new System.Drawing.Point(133, 207);
            this.btnPhoto.Name = "btnPhoto";
            this.btnPhoto.Size = new System.Drawing.Size(50, 36);
            this.btnPhoto.TabIndex = 18;
            this.btnPhoto.Text = "拍照";
            this.btnPhoto.Visible = false;
            this.btnPhoto.Click += new System.EventHandler(this.btnPhoto_Click);
            // 
            // btnCodeType
            // 
            this.btnCodeType.Location = new System.Drawing.Point(3, 207);
            this.btnCodeType.Name = "btnCodeType";
            this.btnCodeType.Size = new System.Drawing.Size(128, 36);
            this.btnCodeType.TabIndex = 17;
            this.btnCodeType.Text = "条码类型设置";
            this.btnCodeType.Click += new System.EventHandler(this.btnCodeType_Click);
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(185, 207);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(50, 36);
            this.btnScan.TabIndex = 16;
            this.btnScan.Text = "扫描";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // chkScan
            // 
            this.chkScan.Location = new System.Drawing.Point(3, 3);
            this.chkScan.Name = "chkScan";
            this.chkScan.Size = new System.Drawing.Size(101, 20);
            this.chkScan.TabIndex = 19;
            this.chkScan.Text = "连续扫描";
            this.chkScan.Click += new System.EventHandler(this.chkScan_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Items.Add("UTF-8");
            this.comboBox1.Items.Add("Windows-1252");
            this.comboBox1.Items.Add("GB2312");
            this.comboBox1.Items.Add("Unicode");
            this.comboBox1.Location = new System.Drawing.Point(107, 29);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(111, 23);
            this.comboBox1.TabIndex = 21;
            // 
            // lblformat
            // 
            this.lblformat.Location = new System.Drawing.Point(8, 32);
            this.lblformat.Name = "lblformat";
            this.lblformat.Size = new System.Drawing.Size(91, 20);
            this.lblformat.Text = "格式：";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.lblformat);
            this.Controls.Add(this.chkScan);
            this.Controls.Add(this.btnPhoto);
            this.Controls.Add(this.btnCodeType);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.labelSuccess);
            this.Controls.Add(this.lblSuccessCount);
            this.Controls.Add(this.labelSum);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.txt_barcode);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "Barcode2D_S";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timerScan;
        private System.Windows.Forms.TextBox txt_barcode;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblSuccessCount;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label labelSum;
        private System.Windows.Forms.Label labelSuccess;
        private System.Windows.Forms.Button btnPhoto;
        private System.Windows.Forms.Button btnCodeType;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.CheckBox chkScan;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label lblformat;
    }
}
