using System.Windows.Forms;

namespace WincePda.EN.ISO15693
{
    partial class FmIOS15693TestCard
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmIOS15693TestCard));
            this.textBoxRes = new System.Windows.Forms.TextBox();
            this.labelSuccess = new System.Windows.Forms.Label();
            this.label_success = new System.Windows.Forms.Label();
            this.labelSum = new System.Windows.Forms.Label();
            this.label_total = new System.Windows.Forms.Label();
            this.label_msecond = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label_span = new System.Windows.Forms.Label();
            this.checkBoxMul = new System.Windows.Forms.CheckBox();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.timerScan = new System.Windows.Forms.Timer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkLabel_help = new System.Windows.Forms.LinkLabel();
            this.linkLabel_more = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // textBoxRes
            // 
            this.textBoxRes.Location = new System.Drawing.Point(4, 46);
            this.textBoxRes.Multiline = true;
            this.textBoxRes.Name = "textBoxRes";
            this.textBoxRes.ReadOnly = true;
            this.textBoxRes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxRes.Size = new System.Drawing.Size(231, 180);
            this.textBoxRes.TabIndex = 33;
            // 
            // labelSuccess
            // 
            this.labelSuccess.Location = new System.Drawing.Point(185, 24);
            this.labelSuccess.Name = "labelSuccess";
            this.labelSuccess.Size = new System.Drawing.Size(48, 20);
            this.labelSuccess.Text = "0";
            // 
            // label_success
            // 
            this.label_success.Location = new System.Drawing.Point(114, 24);
            this.label_success.Name = "label_success";
            this.label_success.Size = new System.Drawing.Size(100, 20);
            this.label_success.Text = "成功次数:";
            // 
            // labelSum
            // 
            this.labelSum.Location = new System.Drawing.Point(71, 23);
            this.labelSum.Name = "labelSum";
            this.labelSum.Size = new System.Drawing.Size(43, 20);
            this.labelSum.Text = "0";
            // 
            // label_total
            // 
            this.label_total.Location = new System.Drawing.Point(0, 24);
            this.label_total.Name = "label_total";
            this.label_total.Size = new System.Drawing.Size(83, 20);
            this.label_total.Text = "扫描次数:";
            // 
            // label_msecond
            // 
            this.label_msecond.Location = new System.Drawing.Point(192, 2);
            this.label_msecond.Name = "label_msecond";
            this.label_msecond.Size = new System.Drawing.Size(41, 20);
            this.label_msecond.Text = "毫秒";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.Location = new System.Drawing.Point(127, -2);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(60, 24);
            this.numericUpDown1.TabIndex = 32;
            this.numericUpDown1.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // label_span
            // 
            this.label_span.Location = new System.Drawing.Point(91, 2);
            this.label_span.Name = "label_span";
            this.label_span.Size = new System.Drawing.Size(71, 20);
            this.label_span.Text = "间隔";
            // 
            // checkBoxMul
            // 
            this.checkBoxMul.Location = new System.Drawing.Point(1, 1);
            this.checkBoxMul.Name = "checkBoxMul";
            this.checkBoxMul.Size = new System.Drawing.Size(100, 20);
            this.checkBoxMul.TabIndex = 31;
            this.checkBoxMul.Text = "连续扫描";
            this.checkBoxMul.CheckStateChanged += new System.EventHandler(this.checkBoxMul_CheckStateChanged);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.menuItem1);
            this.contextMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "标签读写";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "清空扫描记录";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // timerScan
            // 
            this.timerScan.Tick += new System.EventHandler(this.timerScan_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(90, 232);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(62, 35);
            this.pictureBox1.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // linkLabel_help
            // 
            this.linkLabel_help.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.linkLabel_help.Location = new System.Drawing.Point(0, 243);
            this.linkLabel_help.Name = "linkLabel_help";
            this.linkLabel_help.Size = new System.Drawing.Size(80, 20);
            this.linkLabel_help.TabIndex = 43;
            this.linkLabel_help.Text = "使用帮助";
            this.linkLabel_help.Click += new System.EventHandler(this.linkLabel_help_Click);
            // 
            // linkLabel_more
            // 
            this.linkLabel_more.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.linkLabel_more.Location = new System.Drawing.Point(175, 244);
            this.linkLabel_more.Name = "linkLabel_more";
            this.linkLabel_more.Size = new System.Drawing.Size(60, 20);
            this.linkLabel_more.TabIndex = 44;
            this.linkLabel_more.Text = "更多...";
            this.linkLabel_more.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkLabel_more.Click += new System.EventHandler(this.linkLabel_more_Click);
            // 
            // FmIOS15693TestCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.linkLabel_more);
            this.Controls.Add(this.linkLabel_help);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.textBoxRes);
            this.Controls.Add(this.labelSuccess);
            this.Controls.Add(this.label_success);
            this.Controls.Add(this.labelSum);
            this.Controls.Add(this.label_total);
            this.Controls.Add(this.label_msecond);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label_span);
            this.Controls.Add(this.checkBoxMul);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmIOS15693TestCard";
            this.Text = "RFID_15693程序";
            this.Load += new System.EventHandler(this.FmIOS15693TestCard_Load);
            this.Closed += new System.EventHandler(this.FmIOS15693TestCard_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FmIOS15693TestCard_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmIOS15693TestCard_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
        private NumericUpDown numericUpDown1;
        private Label label_span;
        private CheckBox checkBoxMul;
        private ContextMenu contextMenu1;
        private MenuItem menuItem1;
        private Timer timerScan;
        private TextBox textBoxRes;
        private Label labelSuccess;
        private Label label_success;
        private Label labelSum;
        private Label label_total;
        private Label label_msecond;
        private PictureBox pictureBox1;
        private LinkLabel linkLabel_help;
        private LinkLabel linkLabel_more;
        private MenuItem menuItem2;
    }
}
