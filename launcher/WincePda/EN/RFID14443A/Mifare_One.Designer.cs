namespace WincePda.EN.RFID14443A
{
    partial class Mifare_One
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textM1_Uid;
        private System.Windows.Forms.Button buttonFind;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxSector;
        private System.Windows.Forms.ComboBox comboBoxKeyType;
        private System.Windows.Forms.Button buttonAuth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxKey;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxBlock;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxData;
        private System.Windows.Forms.TextBox textBoxRes;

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
            this.label1 = new System.Windows.Forms.Label();
            this.textM1_Uid = new System.Windows.Forms.TextBox();
            this.buttonFind = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxSector = new System.Windows.Forms.ComboBox();
            this.comboBoxKeyType = new System.Windows.Forms.ComboBox();
            this.buttonAuth = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxKey = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxBlock = new System.Windows.Forms.ComboBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxData = new System.Windows.Forms.TextBox();
            this.textBoxRes = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 20);
            this.label1.Text = "ID:";
            // 
            // textM1_Uid
            // 
            this.textM1_Uid.Location = new System.Drawing.Point(40, 4);
            this.textM1_Uid.Name = "textM1_Uid";
            this.textM1_Uid.Size = new System.Drawing.Size(130, 23);
            this.textM1_Uid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textM1_Uid.TabIndex = 1;
            // 
            // buttonFind
            // 
            this.buttonFind.Location = new System.Drawing.Point(174, 4);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(60, 24);
            this.buttonFind.TabIndex = 0;
            this.buttonFind.Text = "Find card";
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 20);
            this.label2.Text = "Sector:";
            // 
            // comboBoxSector
            // 
            this.comboBoxSector.Location = new System.Drawing.Point(58, 32);
            this.comboBoxSector.Name = "comboBoxSector";
            this.comboBoxSector.Size = new System.Drawing.Size(50, 23);
            this.comboBoxSector.TabIndex = 2;
            this.comboBoxSector.SelectedIndexChanged += new System.EventHandler(this.comboBoxSector_SelectedIndexChanged);
            // 
            // comboBoxKeyType
            // 
            this.comboBoxKeyType.Location = new System.Drawing.Point(112, 32);
            this.comboBoxKeyType.Name = "comboBoxKeyType";
            this.comboBoxKeyType.Size = new System.Drawing.Size(60, 23);
            this.comboBoxKeyType.Items.Add("Key A");
            this.comboBoxKeyType.Items.Add("Key B");
            this.comboBoxKeyType.TabIndex = 3;
            // 
            // buttonAuth
            // 
            this.buttonAuth.Location = new System.Drawing.Point(184, 32);
            this.buttonAuth.Name = "buttonAuth";
            this.buttonAuth.Size = new System.Drawing.Size(50, 24);
            this.buttonAuth.TabIndex = 5;
            this.buttonAuth.Text = "Auth";
            this.buttonAuth.Click += new System.EventHandler(this.buttonAuth_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 20);
            this.label3.Text = "Key:";
            // 
            // textBoxKey
            // 
            this.textBoxKey.Location = new System.Drawing.Point(58, 58);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.Size = new System.Drawing.Size(114, 23);
            this.textBoxKey.TabIndex = 4;
            this.textBoxKey.Text = "FFFFFFFFFFFF";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 20);
            this.label4.Text = "Block:";
            // 
            // comboBoxBlock
            // 
            this.comboBoxBlock.Location = new System.Drawing.Point(58, 84);
            this.comboBoxBlock.Name = "comboBoxBlock";
            this.comboBoxBlock.Size = new System.Drawing.Size(50, 23);
            this.comboBoxBlock.TabIndex = 6;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(130, 84);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(50, 24);
            this.btnRead.TabIndex = 7;
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new System.Drawing.Point(184, 84);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(50, 24);
            this.buttonWrite.TabIndex = 9;
            this.buttonWrite.Text = "Write";
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 113);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 20);
            this.label5.Text = "Data:";
            // 
            // textBoxData
            // 
            this.textBoxData.Location = new System.Drawing.Point(58, 110);
            this.textBoxData.Name = "textBoxData";
            this.textBoxData.Size = new System.Drawing.Size(176, 23);
            this.textBoxData.TabIndex = 8;
            this.textBoxData.Text = "00000000000000000000000000000000";
            // 
            // textBoxRes
            // 
            this.textBoxRes.Location = new System.Drawing.Point(8, 140);
            this.textBoxRes.Name = "textBoxRes";
            this.textBoxRes.Size = new System.Drawing.Size(224, 124);
            this.textBoxRes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxRes.Multiline = true;
            this.textBoxRes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxRes.TabIndex = 10;
            // 
            // Mifare_One
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.textBoxRes);
            this.Controls.Add(this.textBoxData);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.comboBoxBlock);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxKey);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonAuth);
            this.Controls.Add(this.comboBoxKeyType);
            this.Controls.Add(this.comboBoxSector);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.textM1_Uid);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Mifare_One";
            this.Text = "Mifare One";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Mifare_One_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
