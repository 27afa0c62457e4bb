using System.Windows.Forms;

namespace WincePda.EN.ISO15693
{
    partial class ISO15693Test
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
            this.label_uid = new System.Windows.Forms.Label();
            this.textBoxUID = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.label_block = new System.Windows.Forms.Label();
            this.numericUpDownBlock = new System.Windows.Forms.NumericUpDown();
            this.label_data = new System.Windows.Forms.Label();
            this.textBoxData = new System.Windows.Forms.TextBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_uid
            // 
            this.label_uid.Location = new System.Drawing.Point(4, 8);
            this.label_uid.Name = "label_uid";
            this.label_uid.Size = new System.Drawing.Size(40, 20);
            this.label_uid.Text = "UID:";
            // 
            // textBoxUID
            // 
            this.textBoxUID.Location = new System.Drawing.Point(48, 5);
            this.textBoxUID.Name = "textBoxUID";
            this.textBoxUID.ReadOnly = true;
            this.textBoxUID.Size = new System.Drawing.Size(130, 24);
            this.textBoxUID.TabIndex = 0;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(182, 4);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(53, 26);
            this.btnFind.TabIndex = 1;
            this.btnFind.Text = "Find";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // label_block
            // 
            this.label_block.Location = new System.Drawing.Point(4, 44);
            this.label_block.Name = "label_block";
            this.label_block.Size = new System.Drawing.Size(44, 20);
            this.label_block.Text = "Block:";
            // 
            // numericUpDownBlock
            // 
            this.numericUpDownBlock.Location = new System.Drawing.Point(48, 40);
            this.numericUpDownBlock.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownBlock.Name = "numericUpDownBlock";
            this.numericUpDownBlock.Size = new System.Drawing.Size(60, 24);
            this.numericUpDownBlock.TabIndex = 2;
            // 
            // label_data
            // 
            this.label_data.Location = new System.Drawing.Point(4, 80);
            this.label_data.Name = "label_data";
            this.label_data.Size = new System.Drawing.Size(44, 20);
            this.label_data.Text = "Data:";
            // 
            // textBoxData
            // 
            this.textBoxData.Location = new System.Drawing.Point(48, 77);
            this.textBoxData.MaxLength = 8;
            this.textBoxData.Name = "textBoxData";
            this.textBoxData.Size = new System.Drawing.Size(130, 24);
            this.textBoxData.TabIndex = 3;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(30, 120);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(80, 30);
            this.btnRead.TabIndex = 4;
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(128, 120);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(80, 30);
            this.btnWrite.TabIndex = 5;
            this.btnWrite.Text = "Write";
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // ISO15693Test
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.textBoxData);
            this.Controls.Add(this.label_data);
            this.Controls.Add(this.numericUpDownBlock);
            this.Controls.Add(this.label_block);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.textBoxUID);
            this.Controls.Add(this.label_uid);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ISO15693Test";
            this.Text = "Tag read/write";
            this.ResumeLayout(false);

        }

        #endregion
        private Label label_uid;
        private TextBox textBoxUID;
        private Button btnFind;
        private Label label_block;
        private NumericUpDown numericUpDownBlock;
        private Label label_data;
        private TextBox textBoxData;
        private Button btnRead;
        private Button btnWrite;
    }
}
