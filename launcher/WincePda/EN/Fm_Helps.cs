/*
 * The cloud service help: a read-only page with the cloud part of the barcode demo's help, in the
 * system language.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WincePda.EN
{
    public class Fm_Helps : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox textBox1;
        string[] cloudHelpText = new string[] { "云端服务说明:\r\n(1)如果在一天以内，一个条码内容多次上传时，云端只记录最后一次。\r\n(2)如果要下载云端数据，会按上传的日期进行版本区分，每一天为独立的备份版本。\r\n(3)免费用户，只可以下载最近30天以内的备份数据。\r\n", "Cloud service:\r\n(1)When one barcode is uploaded several times in a day, the cloud keeps only the last upload.\r\n(2)Cloud data is downloaded by upload date: each day is a backup of its own.\r\n(3)Free users can download only the backups of the last 30 days.\r\n" };

        public Fm_Helps()
        {
            InitializeComponent();
            textBox1.Text = cloudHelpText[SystemHelper.GetLanguageType() == LanguageType.EN ? 1 : 0];
        }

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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(3, 3);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(232, 264);
            this.textBox1.TabIndex = 0;
            // 
            // Fm_Helps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.textBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_Helps";
            this.Text = "CloudHelp";
            this.ResumeLayout(false);

        }
    }
}
