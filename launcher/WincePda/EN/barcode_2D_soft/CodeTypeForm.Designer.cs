namespace WincePda.EN.barcode_2D_soft
{
    partial class CodeTypeForm
    {
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.checkAll = new System.Windows.Forms.CheckBox();
            this.chk_Codabar = new System.Windows.Forms.CheckBox();
            this.chk_Chinese2of5 = new System.Windows.Forms.CheckBox();
            this.chk_Code11 = new System.Windows.Forms.CheckBox();
            this.chk_Code93 = new System.Windows.Forms.CheckBox();
            this.chk_CompositeCC_C = new System.Windows.Forms.CheckBox();
            this.chk_CompositeTLC_39 = new System.Windows.Forms.CheckBox();
            this.chk_Code128Emulation = new System.Windows.Forms.CheckBox();
            this.chk_Discrete2of5 = new System.Windows.Forms.CheckBox();
            this.chk_ISSNEAN = new System.Windows.Forms.CheckBox();
            this.chk = new System.Windows.Forms.CheckBox();
            this.chk_MSI = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.chk_UPUFICSPostal = new System.Windows.Forms.CheckBox();
            this.chk_USPS = new System.Windows.Forms.CheckBox();
            this.chk_UPCE1 = new System.Windows.Forms.CheckBox();
            this.chk_MicroPDF417 = new System.Windows.Forms.CheckBox();
            this.chk_Matrix2of5 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.CheckBox chk_CompositeCC_AB = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chk_CompositeCC_AB
            // 
            chk_CompositeCC_AB.Location = new System.Drawing.Point(3, 80);
            chk_CompositeCC_AB.Name = "chk_CompositeCC_AB";
            chk_CompositeCC_AB.Size = new System.Drawing.Size(200, 18);
            chk_CompositeCC_AB.TabIndex = 9;
            chk_CompositeCC_AB.Tag = "342";
            chk_CompositeCC_AB.Text = "Composite CC-A/B";
            chk_CompositeCC_AB.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(160, 229);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 34);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(3, 229);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 34);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "返回";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // checkAll
            // 
            this.checkAll.Location = new System.Drawing.Point(6, 3);
            this.checkAll.Name = "checkAll";
            this.checkAll.Size = new System.Drawing.Size(100, 20);
            this.checkAll.TabIndex = 3;
            this.checkAll.Text = "全选";
            this.checkAll.Click += new System.EventHandler(this.checkAll_Click);
            // 
            // chk_Codabar
            // 
            this.chk_Codabar.Location = new System.Drawing.Point(3, 62);
            this.chk_Codabar.Name = "chk_Codabar";
            this.chk_Codabar.Size = new System.Drawing.Size(200, 18);
            this.chk_Codabar.TabIndex = 8;
            this.chk_Codabar.Tag = "7";
            this.chk_Codabar.Text = "Codabar";
            this.chk_Codabar.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_Chinese2of5
            // 
            this.chk_Chinese2of5.Location = new System.Drawing.Point(3, 44);
            this.chk_Chinese2of5.Name = "chk_Chinese2of5";
            this.chk_Chinese2of5.Size = new System.Drawing.Size(200, 18);
            this.chk_Chinese2of5.TabIndex = 7;
            this.chk_Chinese2of5.Tag = "408";
            this.chk_Chinese2of5.Text = "Chinese 2 of 5";
            this.chk_Chinese2of5.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_Code11
            // 
            this.chk_Code11.Location = new System.Drawing.Point(3, 24);
            this.chk_Code11.Name = "chk_Code11";
            this.chk_Code11.Size = new System.Drawing.Size(200, 18);
            this.chk_Code11.TabIndex = 6;
            this.chk_Code11.Tag = "10";
            this.chk_Code11.Text = "Code 11";
            this.chk_Code11.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_Code93
            // 
            this.chk_Code93.BackColor = System.Drawing.Color.White;
            this.chk_Code93.Location = new System.Drawing.Point(3, 5);
            this.chk_Code93.Name = "chk_Code93";
            this.chk_Code93.Size = new System.Drawing.Size(200, 18);
            this.chk_Code93.TabIndex = 5;
            this.chk_Code93.Tag = "9";
            this.chk_Code93.Text = "Code 93";
            this.chk_Code93.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_CompositeCC_C
            // 
            this.chk_CompositeCC_C.Location = new System.Drawing.Point(3, 98);
            this.chk_CompositeCC_C.Name = "chk_CompositeCC_C";
            this.chk_CompositeCC_C.Size = new System.Drawing.Size(200, 18);
            this.chk_CompositeCC_C.TabIndex = 10;
            this.chk_CompositeCC_C.Tag = "341";
            this.chk_CompositeCC_C.Text = "Composite CC-C";
            this.chk_CompositeCC_C.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_CompositeTLC_39
            // 
            this.chk_CompositeTLC_39.Location = new System.Drawing.Point(3, 116);
            this.chk_CompositeTLC_39.Name = "chk_CompositeTLC_39";
            this.chk_CompositeTLC_39.Size = new System.Drawing.Size(200, 18);
            this.chk_CompositeTLC_39.TabIndex = 11;
            this.chk_CompositeTLC_39.Tag = "371";
            this.chk_CompositeTLC_39.Text = "Composite TLC-39";
            this.chk_CompositeTLC_39.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_Code128Emulation
            // 
            this.chk_Code128Emulation.Location = new System.Drawing.Point(3, 134);
            this.chk_Code128Emulation.Name = "chk_Code128Emulation";
            this.chk_Code128Emulation.Size = new System.Drawing.Size(200, 18);
            this.chk_Code128Emulation.TabIndex = 12;
            this.chk_Code128Emulation.Tag = "123";
            this.chk_Code128Emulation.Text = "Code 128 Emulation";
            this.chk_Code128Emulation.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_Discrete2of5
            // 
            this.chk_Discrete2of5.Location = new System.Drawing.Point(3, 152);
            this.chk_Discrete2of5.Name = "chk_Discrete2of5";
            this.chk_Discrete2of5.Size = new System.Drawing.Size(200, 18);
            this.chk_Discrete2of5.TabIndex = 13;
            this.chk_Discrete2of5.Tag = "5";
            this.chk_Discrete2of5.Text = "Discrete 2 of 5";
            this.chk_Discrete2of5.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_ISSNEAN
            // 
            this.chk_ISSNEAN.Location = new System.Drawing.Point(3, 170);
            this.chk_ISSNEAN.Name = "chk_ISSNEAN";
            this.chk_ISSNEAN.Size = new System.Drawing.Size(200, 18);
            this.chk_ISSNEAN.TabIndex = 14;
            this.chk_ISSNEAN.Tag = "617";
            this.chk_ISSNEAN.Text = "ISSN EAN";
            this.chk_ISSNEAN.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk
            // 
            this.chk.Location = new System.Drawing.Point(3, 188);
            this.chk.Name = "chk";
            this.chk.Size = new System.Drawing.Size(200, 18);
            this.chk.TabIndex = 15;
            this.chk.Tag = "581";
            this.chk.Text = "Korean 3 of 5";
            this.chk.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_MSI
            // 
            this.chk_MSI.Location = new System.Drawing.Point(3, 206);
            this.chk_MSI.Name = "chk_MSI";
            this.chk_MSI.Size = new System.Drawing.Size(200, 18);
            this.chk_MSI.TabIndex = 16;
            this.chk_MSI.Tag = "11";
            this.chk_MSI.Text = "MSI";
            this.chk_MSI.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.chk_UPUFICSPostal);
            this.panel1.Controls.Add(this.chk_USPS);
            this.panel1.Controls.Add(this.chk_UPCE1);
            this.panel1.Controls.Add(this.chk_MicroPDF417);
            this.panel1.Controls.Add(this.chk_Matrix2of5);
            this.panel1.Controls.Add(this.chk_MSI);
            this.panel1.Controls.Add(this.chk);
            this.panel1.Controls.Add(this.chk_ISSNEAN);
            this.panel1.Controls.Add(this.chk_Discrete2of5);
            this.panel1.Controls.Add(this.chk_Code128Emulation);
            this.panel1.Controls.Add(this.chk_CompositeTLC_39);
            this.panel1.Controls.Add(this.chk_CompositeCC_C);
            this.panel1.Controls.Add(chk_CompositeCC_AB);
            this.panel1.Controls.Add(this.chk_Code93);
            this.panel1.Controls.Add(this.chk_Code11);
            this.panel1.Controls.Add(this.chk_Chinese2of5);
            this.panel1.Controls.Add(this.chk_Codabar);
            this.panel1.Location = new System.Drawing.Point(3, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(229, 199);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label2.Location = new System.Drawing.Point(0, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(2, 340);
            this.label2.Text = "label2";
            // 
            // chk_UPUFICSPostal
            // 
            this.chk_UPUFICSPostal.Location = new System.Drawing.Point(3, 299);
            this.chk_UPUFICSPostal.Name = "chk_UPUFICSPostal";
            this.chk_UPUFICSPostal.Size = new System.Drawing.Size(200, 18);
            this.chk_UPUFICSPostal.TabIndex = 22;
            this.chk_UPUFICSPostal.Tag = "611";
            this.chk_UPUFICSPostal.Text = "UPU FICS Postal";
            this.chk_UPUFICSPostal.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_USPS
            // 
            this.chk_USPS.Location = new System.Drawing.Point(3, 281);
            this.chk_USPS.Name = "chk_USPS";
            this.chk_USPS.Size = new System.Drawing.Size(249, 18);
            this.chk_USPS.TabIndex = 21;
            this.chk_USPS.Tag = "592";
            this.chk_USPS.Text = "USPS 4CB/One Code/Intelligent Mail";
            this.chk_USPS.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_UPCE1
            // 
            this.chk_UPCE1.Location = new System.Drawing.Point(3, 263);
            this.chk_UPCE1.Name = "chk_UPCE1";
            this.chk_UPCE1.Size = new System.Drawing.Size(200, 18);
            this.chk_UPCE1.TabIndex = 20;
            this.chk_UPCE1.Tag = "12";
            this.chk_UPCE1.Text = "UPC-E1";
            this.chk_UPCE1.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_MicroPDF417
            // 
            this.chk_MicroPDF417.Location = new System.Drawing.Point(3, 242);
            this.chk_MicroPDF417.Name = "chk_MicroPDF417";
            this.chk_MicroPDF417.Size = new System.Drawing.Size(200, 18);
            this.chk_MicroPDF417.TabIndex = 18;
            this.chk_MicroPDF417.Tag = "227";
            this.chk_MicroPDF417.Text = "MicroPDF417";
            this.chk_MicroPDF417.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // chk_Matrix2of5
            // 
            this.chk_Matrix2of5.Location = new System.Drawing.Point(3, 224);
            this.chk_Matrix2of5.Name = "chk_Matrix2of5";
            this.chk_Matrix2of5.Size = new System.Drawing.Size(200, 18);
            this.chk_Matrix2of5.TabIndex = 17;
            this.chk_Matrix2of5.Tag = "618";
            this.chk_Matrix2of5.Text = "Matrix 2 of 5";
            this.chk_Matrix2of5.Click += new System.EventHandler(this.chk_Code_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Location = new System.Drawing.Point(3, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(211, 2);
            // 
            // CodeTypeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(236, 267);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.checkAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "CodeTypeForm";
            this.Text = "条码类型";
            this.Load += new System.EventHandler(this.CodeTypeForm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
