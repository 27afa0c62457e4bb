/*
 * Shows the ISO14443A start screen, where fixed labels list the protocol, frequency and card
 * types, and four buttons open the test, help, Mifare One and UltraLight screens. Loading the form
 * calls RFID_14443A.InitModule and closing it calls freeMode, so the module is set up between
 * those two events, and every screen opened from here runs inside that window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WincePda.EN.auto.ISO14443A;

namespace WincePda.EN.RFID14443A
{
    /// <summary>
    /// Start screen for the ISO14443A reader.
    /// </summary>
    public class ISO14443AMain : Form
    {
        private System.Windows.Forms.Button buttonTest;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonM1;
        private System.Windows.Forms.Button buttonUlt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only the constructor that takes an image sets this to true; the parameterless
        /// constructor leaves it false.
        /// </summary>
        private bool isEnglish = false;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose(bool disposing)
        {

            // The null check is needed because components starts as null and InitializeComponent
            // here never assigns it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public ISO14443AMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This runs the same setup as the parameterless constructor and then sets isEnglish to
        /// true.
        /// </summary>
        public ISO14443AMain(Image pic)
        {
            InitializeComponent();
            isEnglish = true;
        }

        /// <summary>
        /// UI design
        /// </summary>
        private const int TestCard = 0;
        private const int S50Help = 1;
        private const int S70Help = 2;
        private const int UltHelp = 3;

        /// <summary>
        /// Both constructors call this, so the Load and Closed handlers that set up and release the
        /// module are attached to every instance. The labels stack 28 pixels apart, from y=6 to
        /// y=146. The buttons sit in two rows at y=181 and y=230 inside a 238 by 270 client area.
        /// AutoScroll lets the form scroll if DPI scaling makes the content larger than the screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonTest = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonM1 = new System.Windows.Forms.Button();
            this.buttonUlt = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonTest
            // 
            this.buttonTest.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonTest.Location = new System.Drawing.Point(14, 181);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(87, 31);
            this.buttonTest.TabIndex = 17;
            this.buttonTest.Text = "Test";
            this.buttonTest.Click += new EventHandler(buttonTest_Click);

            // 
            // buttonHelp
            // 
            this.buttonHelp.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonHelp.Location = new System.Drawing.Point(127, 181);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(87, 31);
            this.buttonHelp.TabIndex = 18;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.Click += new EventHandler(buttonHelp_Click);

            // 
            // buttonM1
            // 
            this.buttonM1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonM1.Location = new System.Drawing.Point(14, 230);
            this.buttonM1.Name = "buttonM1";
            this.buttonM1.Size = new System.Drawing.Size(87, 31);
            this.buttonM1.TabIndex = 19;
            this.buttonM1.Text = "Mifare_one";
            this.buttonM1.Click += new EventHandler(buttonM1_Click);

            // 
            // buttonUlt
            // 
            this.buttonUlt.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonUlt.Location = new System.Drawing.Point(127, 230);
            this.buttonUlt.Name = "buttonUlt";
            this.buttonUlt.Size = new System.Drawing.Size(87, 31);
            this.buttonUlt.TabIndex = 20;
            this.buttonUlt.Text = "Ultra light";
            this.buttonUlt.Click += new EventHandler(buttonUlt_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 28);
            this.label1.Text = "RFID protocols:ISO14443A";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(6, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(229, 28);
            this.label2.Text = "work frequency:13.56MHz";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label3.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(6, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(229, 28);
            this.label3.Text = "Common Tag";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label4.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(6, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(148, 28);
            this.label4.Text = "Mifare one(S50)";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label5.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(6, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(148, 28);
            this.label5.Text = "Mifare one(S70)";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label6.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(6, 146);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(148, 28);
            this.label6.Text = "UltraLight";
            // 
            // ISO14443AMain
            // 
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);

            this.Controls.Add(this.buttonUlt);
            this.Controls.Add(this.buttonM1);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonTest);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Load += new System.EventHandler(ISO14443AMain_Load);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ISO14443AMain";
            this.Text = "ISO14443A";
            this.ResumeLayout(false);
            this.Closed += new System.EventHandler(this.ISO14443AMain_Closed);
        }
        /// <summary>
        /// The module is released first, and then GC.Collect asks for a full collection once the
        /// screen has closed.
        /// </summary>
        private void ISO14443AMain_Closed(object sender, System.EventArgs e)
        {
            RFID_14443A.freeMode();
            GC.Collect();
        }
        private void ISO14443AMain_Load(object sender, System.EventArgs e)
        {
            // Runs once, when the form first loads, before the user can press any button.
            RFID_14443A.InitModule();
        }

        private void buttonTest_Click(object sender, System.EventArgs e)
        {
            TestCardForm test = new TestCardForm();
            // ShowDialog blocks this form until the test screen closes, and the Mifare One and
            // UltraLight buttons open their screens the same way.
            test.ShowDialog();
            // A modal form is only hidden when it closes, not disposed, so Dispose here releases
            // its controls once ShowDialog returns.
            test.Dispose();
        }
        private void buttonM1_Click(object sender, System.EventArgs e)
        {
            Mifare_One mi = new Mifare_One();
            mi.ShowDialog();
            // This disposes the Mifare One screen for the same reason as the test screen, once its
            // dialog closes.
            mi.Dispose();
        }
        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            // Closing a form opened with Show disposes it, so this handler does not need to call
            // Dispose.
            HelpForm hp = new HelpForm();
            // Show is non-modal, so the help window stays open beside this form, and each press
            // opens another help window.
            hp.Show();
        }
        private void buttonUlt_Click(object sender, System.EventArgs e)
        {
            ultra_light ul = new ultra_light();
            ul.ShowDialog();
            ul.Dispose();
        }
    }


}
