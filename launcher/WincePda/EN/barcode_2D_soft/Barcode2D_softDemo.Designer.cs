namespace WincePda.EN.barcode_2D_soft
{
    partial class Barcode2D_softDemo
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        ///  Clean up any resources being used.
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

        private void InitializeComponent()
        {
            this.txt_barcode = new System.Windows.Forms.TextBox();
            this.btnScan = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lblformat = new System.Windows.Forms.Label();
            this.chkScan = new System.Windows.Forms.CheckBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.labelSum = new System.Windows.Forms.Label();
            this.labelSuccess = new System.Windows.Forms.Label();
            this.lblSuccessCount = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.timerScan = new System.Windows.Forms.Timer();
            this.btnCodeType = new System.Windows.Forms.Button();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.SuspendLayout();
            // 
            // txt_barcode
            // 
            this.txt_barcode.Enabled = false;
            this.txt_barcode.Location = new System.Drawing.Point(2, 50);
            this.txt_barcode.Multiline = true;
            this.txt_barcode.Name = "txt_barcode";
            this.txt_barcode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_barcode.Size = new System.Drawing.Size(232, 146);
            this.txt_barcode.TabIndex = 0;
            // 
            // btnScan
            // 
            this.btnScan.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnScan.Location = new System.Drawing.Point(136, 209);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(99, 36);
            this.btnScan.TabIndex = 1;
            this.btnScan.Text = "扫描";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Items.Add("UTF-8");
            this.comboBox1.Items.Add("Windows-1252");
            this.comboBox1.Items.Add("GB2312");
            this.comboBox1.Items.Add("Unicode");
            this.comboBox1.Location = new System.Drawing.Point(7, 216);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(101, 23);
            this.comboBox1.TabIndex = 21;
            // 
            // lblformat
            // 
            this.lblformat.Location = new System.Drawing.Point(6, 199);
            this.lblformat.Name = "lblformat";
            this.lblformat.Size = new System.Drawing.Size(79, 20);
            this.lblformat.Text = "格式：";
            // 
            // chkScan
            // 
            this.chkScan.Location = new System.Drawing.Point(-3, 3);
            this.chkScan.Name = "chkScan";
            this.chkScan.Size = new System.Drawing.Size(101, 20);
            this.chkScan.TabIndex = 4;
            this.chkScan.Text = "连续扫描";
            this.chkScan.Click += new System.EventHandler(this.chkScan_Click);
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(2, 28);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(68, 20);
            this.lblCount.Text = "扫描次数：";
            // 
            // labelSum
            // 
            this.labelSum.Location = new System.Drawing.Point(71, 27);
            this.labelSum.Name = "labelSum";
            this.labelSum.Size = new System.Drawing.Size(64, 20);
            this.labelSum.Text = "0";
            this.labelSum.ParentChanged += new System.EventHandler(this.labelSum_ParentChanged);
            // 
            // labelSuccess
            // 
            this.labelSuccess.Location = new System.Drawing.Point(176, 28);
            this.labelSuccess.Name = "labelSuccess";
            this.labelSuccess.Size = new System.Drawing.Size(58, 20);
            this.labelSuccess.Text = "0";
            // 
            // lblSuccessCount
            // 
            this.lblSuccessCount.Location = new System.Drawing.Point(106, 28);
            this.lblSuccessCount.Name = "lblSuccessCount";
            this.lblSuccessCount.Size = new System.Drawing.Size(68, 20);
            this.lblSuccessCount.Text = "成功次数：";
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(4, 248);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(231, 20);
            this.lblMode.Text = "扫描模式：";
            // 
            // timerScan
            // 
            this.timerScan.Interval = 1000;
            this.timerScan.Tick += new System.EventHandler(this.timerScan_Tick);
            // 
            // btnCodeType
            // 
            this.btnCodeType.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnCodeType.Location = new System.Drawing.Point(141, 1);
            this.btnCodeType.Name = "btnCodeType";
            this.btnCodeType.Size = new System.Drawing.Size(97, 26);
            this.btnCodeType.TabIndex = 2;
            this.btnCodeType.Text = "类型设置";
            this.btnCodeType.Click += new System.EventHandler(this.btnCodeType_Click);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.numericUpDown1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.Location = new System.Drawing.Point(79, 0);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.ReadOnly = true;
            this.numericUpDown1.Size = new System.Drawing.Size(62, 24);
            this.numericUpDown1.TabIndex = 23;
            this.numericUpDown1.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // Barcode2D_softDemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.btnCodeType);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.labelSuccess);
            this.Controls.Add(this.lblSuccessCount);
            this.Controls.Add(this.labelSum);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.chkScan);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.lblformat);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.txt_barcode);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Barcode2D_softDemo";
            this.Text = "二维软解码测试";
            this.Load += new System.EventHandler(this.Barcode2D_softDemo_Load);
            this.Closed += new System.EventHandler(this.Barcode2D_softDemo_Closed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Barcode2D_softDemo_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Barcode2D_softDemo_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txt_barcode;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label lblformat;
        private System.Windows.Forms.CheckBox chkScan;
        private System.Windows.Forms.Label lblCount;

        private System.Windows.Forms.Label labelSum;
        private System.Windows.Forms.Label labelSuccess;
        private System.Windows.Forms.Label lblSuccessCount;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Timer timerScan;
        private System.Windows.Forms.Button btnCodeType;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
    }
}
