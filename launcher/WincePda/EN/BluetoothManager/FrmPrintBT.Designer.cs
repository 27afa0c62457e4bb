namespace WincePda.EN.BluetoothManager
{
    partial class FrmPrintBT
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnConn = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblPrompted = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblStatus2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxTemplate = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(84, 222);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(71, 23);
            this.btnOpenFile.TabIndex = 19;
            this.btnOpenFile.Text = "打开文件";
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(5, 3);
            this.txtContent.MaxLength = 32767000;
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtContent.Size = new System.Drawing.Size(228, 142);
            this.txtContent.TabIndex = 18;
            this.txtContent.GotFocus += new System.EventHandler(this.txtContent_GotFocus);
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new System.Drawing.Point(161, 222);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(71, 23);
            this.btnPrint.TabIndex = 17;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnConn
            // 
            this.btnConn.Location = new System.Drawing.Point(3, 222);
            this.btnConn.Name = "btnConn";
            this.btnConn.Size = new System.Drawing.Size(71, 23);
            this.btnConn.TabIndex = 16;
            this.btnConn.Text = "连接";
            this.btnConn.Click += new System.EventHandler(this.btnConn_Click);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(4, 148);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(131, 20);
            this.lblName.Text = "设备名称:";
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(5, 174);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(228, 20);
            this.lblAddress.Text = "蓝牙地址:";
            // 
            // lblPrompted
            // 
            this.lblPrompted.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblPrompted.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lblPrompted.Location = new System.Drawing.Point(0, 255);
            this.lblPrompted.Name = "lblPrompted";
            this.lblPrompted.Size = new System.Drawing.Size(239, 20);
            this.lblPrompted.Text = "设备是打印机时,才能看到打印效果";
            this.lblPrompted.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(5, 198);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(71, 20);
            this.lblStatus.Text = "连接状态:";
            // 
            // lblStatus2
            // 
            this.lblStatus2.Location = new System.Drawing.Point(84, 198);
            this.lblStatus2.Name = "lblStatus2";
            this.lblStatus2.Size = new System.Drawing.Size(79, 20);
            this.lblStatus2.Text = "未连接";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 20);
            this.label2.Text = "打印模板:";
            this.label2.Visible = false;
            // 
            // cbxTemplate
            // 
            this.cbxTemplate.Items.Add("超市小票");
            this.cbxTemplate.Items.Add("汽车票");
            this.cbxTemplate.Items.Add("自定义");
            this.cbxTemplate.Location = new System.Drawing.Point(79, 121);
            this.cbxTemplate.Name = "cbxTemplate";
            this.cbxTemplate.Size = new System.Drawing.Size(153, 23);
            this.cbxTemplate.TabIndex = 29;
            this.cbxTemplate.Visible = false;
            this.cbxTemplate.SelectedIndexChanged += new System.EventHandler(this.cbxTemplate_SelectedIndexChanged_1);
            // 
            // FrmPrintBT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(239, 275);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbxTemplate);
            this.Controls.Add(this.lblStatus2);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblPrompted);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.btnOpenFile);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnConn);
            this.Controls.Add(this.lblName);
            this.Name = "FrmPrintBT";
            this.Text = "蓝牙打印";
            this.Load += new System.EventHandler(this.FrmPrintBT_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmPrintBT_Closing);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnConn;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblPrompted;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblStatus2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxTemplate;
    }
}
