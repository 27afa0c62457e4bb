/*
 * A dialog that changes the count of one scanned barcode: it edits item.SubItems[1].Text of the
 * list row it is given. OK with a whole number writes it back and returns DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WincePda.EN
{
    public class Fm_Numcs : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The row handed in by the caller; btnOK_Click writes the new count straight into it, so
        /// the caller's list changes without reading anything back from the dialog.
        /// </summary>
        private ListViewItem item;
        private Label lblBarcode;
        private TextBox txtNum;
        private Button btnOK;

        /// <summary>
        /// The row needs at least two subitems: index 0 fills the barcode label and index 1 fills
        /// the count box.
        /// </summary>
        public Fm_Numcs(ListViewItem itemIn)
        {
            InitializeComponent();
            item = itemIn;
            lblBarcode.Text = item.SubItems[0].Text;
            txtNum.Text = item.SubItems[1].Text;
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
            this.lblBarcode = new System.Windows.Forms.Label();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBarcode
            // 
            this.lblBarcode.Location = new System.Drawing.Point(10, 40);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(218, 20);
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(10, 65);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(218, 21);
            this.txtNum.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(79, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // Fm_Numcs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtNum);
            this.Controls.Add(this.lblBarcode);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_Numcs";
            this.Text = "Count";
            this.ResumeLayout(false);

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int num;
            // Trim lets " 12 " pass, but negatives and non-numbers such as "1.5" are refused, and
            // the dialog stays open with the row unchanged.
            if (!int.TryParse(txtNum.Text.Trim(), out num) || num < 0)
            {
                MessageBox.Show("Please input a whole number");
                return;
            }
            // Writing num.ToString() normalises the text, so "007" is stored as "7".
            item.SubItems[1].Text = num.ToString();
            // Setting DialogResult closes the form when it was shown with ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
