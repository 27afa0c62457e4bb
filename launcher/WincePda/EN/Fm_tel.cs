/*
 * A dialog that asks for the phone number used as the cloud account. OK with a number sets the
 * public isOk and nID fields and closes the form; an empty number is refused.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WincePda.EN
{
    /// <summary>
    /// Dialog for a phone number: the caller can read isOk and nID after the form closes.
    /// </summary>
    public class Fm_tel : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set to true only when OK is pressed with a non-empty number, so a caller can tell an
        /// accepted number from a dismissed dialog.
        /// </summary>
        public bool isOk = false;
        /// <summary>
        /// Holds the trimmed number once it is accepted; until then it stays the empty string.
        /// </summary>
        public string nID = "";
        private Label label1;
        private TextBox txtPhone;
        private Button btnOK;

        public Fm_tel()
        {
            InitializeComponent();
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(218, 20);
            this.label1.Text = "Phone number (cloud ID):";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(10, 65);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(218, 21);
            this.txtPhone.TabIndex = 0;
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
            // Fm_tel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_tel";
            this.Text = "Cloud ID";
            this.ResumeLayout(false);

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Input made only of spaces counts as empty, so the message is shown and the form
            // stays open.
            if (txtPhone.Text.Trim() == "")
            {
                MessageBox.Show("Please input the phone number");
                return;
            }
            nID = txtPhone.Text.Trim();
            isOk = true;
            Close();
        }
    }
}
