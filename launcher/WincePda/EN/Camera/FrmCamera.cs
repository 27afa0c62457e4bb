/*
 * Camera demo: opens the camera (CameraAPI.dll) on load and frees it on close. Capture saves the
 * picture as \Flash Disk\Photo\<yyyyMMddHHmmss>.jpg (the folder is created when missing), shows it
 * and plays the shutter sound that the launcher copies to \Windows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace WincePda.EN.Camera {
    public class FrmCamera :System.Windows.Forms.Form{
        private const string photoPath = "\\Flash Disk\\Photo";
        private const string shutterPath = "\\Windows\\Shutter.wav";
        private const int SND_ASYNC = 1;
        private const int SND_FILENAME = 0x00020000;

        [DllImport("CameraAPI.dll")]
        private static extern int Camera_init();

        [DllImport("CameraAPI.dll")]
        private static extern void Camera_free();

        [DllImport("CameraAPI.dll")]
        private static extern int Camera_capture(string fileName);

        [DllImport("coredll.dll")]
        private static extern int PlaySound(string szSound, IntPtr hMod, int flags);

        private PictureBox pictureBox1;
        private Label labelFile;
        private Button buttonCapture;
		private System.ComponentModel.IContainer components = null;
        public FrmCamera()
        {
            InitializeComponent();
        }

        private void FrmCamera_Load(object sender, EventArgs e)
        {
            if (Camera_init() != 0)
            {
                MessageBox.Show("Open camera failed");
                buttonCapture.Enabled = false;
            }
        }

        private void buttonCapture_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(photoPath))
                Directory.CreateDirectory(photoPath);
            string fileName = photoPath + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg";
            if (Camera_capture(fileName) != 0)
            {
                labelFile.Text = "Capture failed";
                return;
            }
            PlaySound(shutterPath, IntPtr.Zero, SND_FILENAME | SND_ASYNC);
            if (pictureBox1.Image != null)
                pictureBox1.Image.Dispose();
            pictureBox1.Image = new Bitmap(new MemoryStream(File.ReadAllBytes(fileName)));
            labelFile.Text = fileName;
        }

        private void FrmCamera_Closed(object sender, EventArgs e)
        {
            Camera_free();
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelFile = new System.Windows.Forms.Label();
            this.buttonCapture = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(5, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(228, 200);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // labelFile
            // 
            this.labelFile.Location = new System.Drawing.Point(5, 210);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(228, 20);
            // 
            // buttonCapture
            // 
            this.buttonCapture.Location = new System.Drawing.Point(79, 236);
            this.buttonCapture.Name = "buttonCapture";
            this.buttonCapture.Size = new System.Drawing.Size(80, 26);
            this.buttonCapture.TabIndex = 0;
            this.buttonCapture.Text = "Capture";
            this.buttonCapture.Click += new System.EventHandler(this.buttonCapture_Click);
            // 
            // FrmCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.buttonCapture);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.pictureBox1);
            this.Location = new System.Drawing.Point(0, 25);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCamera";
            this.Text = "Camera";
            this.Load += new System.EventHandler(this.FrmCamera_Load);
            this.Closed += new System.EventHandler(this.FrmCamera_Closed);
            this.ResumeLayout(false);

        }
    }
}
