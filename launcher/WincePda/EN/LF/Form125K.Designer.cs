using System.Windows.Forms;

namespace WincePda.EN.LF
{
    partial class Form125K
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
            this.textBoxRes = new System.Windows.Forms.TextBox();
            this.labelSuccess = new System.Windows.Forms.Label();
            this.label_success = new System.Windows.Forms.Label();
            this.labelSum = new System.Windows.Forms.Label();
            this.label_total = new System.Windows.Forms.Label();
            this.label_msecond = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label_span = new System.Windows.Forms.Label();
            this.checkBoxMul = new System.Windows.Forms.CheckBox();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItemClear = new System.Windows.Forms.MenuItem();
            this.timerScan = new System.Windows.Forms.Timer();
            this.btnScan = new System.Windows.Forms.Button();
            this.linkLabel_more = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // textBoxRes
            // 
            this.textBoxRes.Location = new System.Drawing.Point(4, 72);
            this.textBoxRes.Multiline = true;
            this.textBoxRes.Name = "textBoxRes";
            this.textBoxRes.ReadOnly = true;
            this.textBoxRes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxRes.Size = new System.Drawing.Size(231, 154);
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
            this.label_success.Size = new System.Drawing.Size(70, 20);
            this.label_success.Text = "Success:";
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
            this.label_total.Size = new System.Drawing.Size(70, 20);
            this.label_total.Text = "Scan times:";
            // 
            // label_msecond
            // 
            this.label_msecond.Location = new System.Drawing.Point(192, 2);
            this.label_msecond.Name = "label_msecond";
            this.label_msecond.Size = new System.Drawing.Size(41, 20);
            this.label_msecond.Text = "ms";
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
            this.label_span.Size = new System.Drawing.Size(36, 20);
            this.label_span.Text = "Span";
            // 
            // checkBoxMul
            // 
            this.checkBoxMul.Location = new System.Drawing.Point(1, 1);
            this.checkBoxMul.Name = "checkBoxMul";
            this.checkBoxMul.Size = new System.Drawing.Size(90, 20);
            this.checkBoxMul.TabIndex = 31;
            this.checkBoxMul.Text = "Continuous";
            this.checkBoxMul.CheckStateChanged += new System.EventHandler(this.checkBoxMul_CheckStateChanged);
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Items.Add("ID Card");
            this.comboBoxType.Items.Add("Animal Tag FDX");
            this.comboBoxType.Items.Add("Animal Tag HDX");
            this.comboBoxType.Items.Add("HiTag");
            this.comboBoxType.Location = new System.Drawing.Point(4, 46);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(231, 23);
            this.comboBoxType.TabIndex = 34;
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.menuItemClear);
            // 
            // menuItemClear
            // 
            this.menuItemClear.Text = "Clear";
            this.menuItemClear.Click += new System.EventHandler(this.menuItemClear_Click);
            // 
            // timerScan
            // 
            this.timerScan.Tick += new System.EventHandler(this.timerScan_Tick);
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(90, 232);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(62, 35);
            this.btnScan.TabIndex = 35;
            this.btnScan.Text = "Scan";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // linkLabel_more
            // 
            this.linkLabel_more.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.linkLabel_more.Location = new System.Drawing.Point(175, 244);
            this.linkLabel_more.Name = "linkLabel_more";
            this.linkLabel_more.Size = new System.Drawing.Size(60, 20);
            this.linkLabel_more.TabIndex = 44;
            this.linkLabel_more.Text = "More...";
            this.linkLabel_more.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkLabel_more.Click += new System.EventHandler(this.linkLabel_more_Click);
            // 
            // Form125K
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.linkLabel_more);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.comboBoxType);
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
            this.Name = "Form125K";
            this.Text = "LF 125K";
            this.Load += new System.EventHandler(this.Form125K_Load);
            this.Closed += new System.EventHandler(this.Form125K_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form125K_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
        private NumericUpDown numericUpDown1;
        private Label label_span;
        private CheckBox checkBoxMul;
        private ComboBox comboBoxType;
        private ContextMenu contextMenu1;
        private MenuItem menuItemClear;
        private Timer timerScan;
        private TextBox textBoxRes;
        private Label labelSuccess;
        private Label label_success;
        private Label labelSum;
        private Label label_total;
        private Label label_msecond;
        private Button btnScan;
        private LinkLabel linkLabel_more;
    }
}
