namespace WincePda.EN.RFID14443A
{
    partial class HelpForm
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(238, 270);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "Test:\r\n Put a tag on the reader and press F6/Tab (again to stop). The first round finds the card, " +
                "checks sector 0 with key FFFFFFFFFFFF and writes blocks 1 and 2; later rounds read the ID and type. " +
                "The screen closes when the planned count is reached.\r\n\r\n" +
                "Mifare One (S50/S70):\r\n Find card shows the ID and type. Choose the sector, key A or B and enter " +
                "the key (12 hex digits), then Auth. After a successful check, Read and Write work on the blocks of " +
                "that sector (data: 32 hex digits). S50: sectors 0-15, S70: sectors 0-39.\r\n\r\n" +
                "UltraLight:\r\n Read ID shows the ID and type. Choose a page (0-15): Read shows its 4 bytes, " +
                "Write writes 8 hex digits to it. F6 reads, F7 writes, F8 or the scan key reads the ID.";
            // 
            // HelpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.textBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpForm";
            this.Text = "Help";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox textBox1;
    }
}
