/*
 * Backlight test: Brighter and Darker step the level through ConnectWifi inside 1..10 and show it.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WincePda.Wifi;

namespace WincePda.EN.BackLight
{
    public class frmBackLight : System.Windows.Forms.Form
    {
        [DllImport("DeviceAPI.dll")]
        private static extern int GetBackLightLevel();

        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnSub;
        private System.Windows.Forms.Label labelLevel;
        private System.ComponentModel.IContainer components = null;

        public frmBackLight()
        {
            InitializeComponent();
            ShowLevel();
        }

        private void ShowLevel()
        {
            labelLevel.Text = "Level: " + GetBackLightLevel();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ConnectWifi.DorvatorAddBacklight();
            ShowLevel();
        }

        private void btnSub_Click(object sender, EventArgs e)
        {
            ConnectWifi.DorvatorSubBacklight();
            ShowLevel();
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
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSub = new System.Windows.Forms.Button();
            this.labelLevel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelLevel
            // 
            this.labelLevel.Location = new System.Drawing.Point(19, 40);
            this.labelLevel.Name = "labelLevel";
            this.labelLevel.Size = new System.Drawing.Size(200, 20);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(19, 90);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(200, 30);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Brighter";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSub
            // 
            this.btnSub.Location = new System.Drawing.Point(19, 140);
            this.btnSub.Name = "btnSub";
            this.btnSub.Size = new System.Drawing.Size(200, 30);
            this.btnSub.TabIndex = 1;
            this.btnSub.Text = "Darker";
            this.btnSub.Click += new System.EventHandler(this.btnSub_Click);
            // 
            // frmBackLight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.labelLevel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSub);
            this.Name = "frmBackLight";
            this.Text = "BackLight";
            this.ResumeLayout(false);
        }
    }
}
