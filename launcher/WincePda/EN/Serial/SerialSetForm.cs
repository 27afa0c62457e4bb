/*
 * Dialog that lets the user pick the port name, baud rate, parity, data bits and stop bits from
 * fixed lists and, when OK is pressed, copies the chosen texts into fields of the parent
 * SerialForm. Load preselects the defaults, and Paint switches the label and button texts to
 * English when the constructor flag is set. Both buttons carry a DialogResult, so a modal showing
 * closes on either one, but only OK writes to the parent.
 */
using System;
using System.Windows.Forms;
namespace WincePda.EN.Serial {
    public class SerialSetForm :System.Windows.Forms.Form{
        /// <summary>
        /// Set by the constructor and written to only in buttonOk_Click. It must be non-null when
        /// OK is pressed.
        /// </summary>
        private SerialForm parent;

        private System.Windows.Forms.Label labelsBaud;
        private System.Windows.Forms.Label labelsCheckBits;
        private System.Windows.Forms.Label labelDataBits;
        private System.Windows.Forms.Label labelStopBits;
        /// <summary>
        /// comboBox1 to comboBox4 hold, in order, the baud, parity, data-bits and stop-bits lists.
        /// OK copies each one to the matching parent field.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private Button buttonOk;
        private Button buttonCancel;
        private Label labelPortName;
        private ComboBox comboBoxName;
        private bool isEnglish = false;
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The constructor switches no texts; Paint does that after the designer has set its own.
        /// </summary>
        public SerialSetForm(SerialForm parent,bool IsEnglish)
        {
            InitializeComponent();
            this.parent = parent;
            isEnglish = IsEnglish;
        }

        private void SerialSetForm_Load(object sender, EventArgs e)
        {
            // Index 3 is "8" in the data-bits list; the other lists default to their first items,
            // COM1, 9600, None and 1.
            comboBox3.SelectedIndex = 3;
            // The chained assignment sets all four lists to index 0. Each list is filled in
            // InitializeComponent, so index 0 exists.
            comboBoxName.SelectedIndex = comboBox2.SelectedIndex = comboBox1.SelectedIndex = comboBox4.SelectedIndex = 0;
        }

        /// <summary>
        /// Click runs before the OK DialogResult closes the form, so the parent's fields are set by
        /// the time its ShowDialog call returns.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Values are passed on as the displayed text, for example "1.5" for stop bits; Cancel
            // leaves the parent's earlier values as they were.
            parent.portName = comboBoxName.Text;
            parent.sBaud = comboBox1.Text;
            parent.sCheckBits = comboBox2.Text;
            parent.sDataBits = comboBox3.Text;
            parent.sStopBits = comboBox4.Text;
        }

        private void SerialSetForm_Paint(object sender, PaintEventArgs e)
        {
            // This runs on every repaint; without the flag the designer's texts stay in place.
            if (isEnglish)
            {
                labelPortName.Text = "Port Name";
                labelsBaud.Text = "BaudRate";
                labelsCheckBits.Text = "Parity";
                labelDataBits.Text = "DataBits";
                labelStopBits.Text = "StopBits";
                buttonOk.Text = "OK";
                buttonCancel.Text = "Cancel";
                this.Text = "Serial";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SerialForm parses these item texts when the port opens: baud and data-bit strings with
        /// int.Parse, parity strings by name against Parity, and stop-bit strings by comparison
        /// with "1.5" and "2". A new item must keep that form, and Load's index 3 depends on the
        /// order of the data-bits list.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelsBaud = new System.Windows.Forms.Label();
            this.labelsCheckBits = new System.Windows.Forms.Label();
            this.labelDataBits = new System.Windows.Forms.Label();
            this.labelStopBits = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelPortName = new System.Windows.Forms.Label();
            this.comboBoxName = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // labelsBaud
            // 
            this.labelsBaud.Location = new System.Drawing.Point(26, 61);
            this.labelsBaud.Name = "labelsBaud";
            this.labelsBaud.Size = new System.Drawing.Size(100, 20);
            this.labelsBaud.Text = "Baud rate:";
            // 
            // labelsCheckBits
            // 
            this.labelsCheckBits.Location = new System.Drawing.Point(26, 98);
            this.labelsCheckBits.Name = "labelsCheckBits";
            this.labelsCheckBits.Size = new System.Drawing.Size(100, 20);
            this.labelsCheckBits.Text = "Parity bit：";
            // 
            // labelDataBits
            // 
            this.labelDataBits.Location = new System.Drawing.Point(26, 137);
            this.labelDataBits.Name = "labelDataBits";
            this.labelDataBits.Size = new System.Drawing.Size(100, 20);
            this.labelDataBits.Text = "Data bit：";
            // 
            // labelStopBits
            // 
            this.labelStopBits.Location = new System.Drawing.Point(26, 173);
            this.labelStopBits.Name = "labelStopBits";
            this.labelStopBits.Size = new System.Drawing.Size(100, 20);
            this.labelStopBits.Text = "Stop bit：";
            // 
            // comboBox1
            // 
            this.comboBox1.Items.Add("9600");
            this.comboBox1.Items.Add("19200");
            this.comboBox1.Items.Add("38400");
            this.comboBox1.Items.Add("43000");
            this.comboBox1.Items.Add("56000");
            this.comboBox1.Items.Add("57600");
            this.comboBox1.Items.Add("115200");
            this.comboBox1.Location = new System.Drawing.Point(97, 58);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(117, 23);
            this.comboBox1.TabIndex = 4;
            // 
            // comboBox2
            // 
            this.comboBox2.Items.Add("None");
            this.comboBox2.Items.Add("Odd");
            this.comboBox2.Items.Add("Even");
            this.comboBox2.Items.Add("Mark");
            this.comboBox2.Items.Add("Space");
            this.comboBox2.Location = new System.Drawing.Point(97, 95);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(117, 23);
            this.comboBox2.TabIndex = 5;
            // 
            // comboBox3
            // 
            this.comboBox3.Items.Add("5");
            this.comboBox3.Items.Add("6");
            this.comboBox3.Items.Add("7");
            this.comboBox3.Items.Add("8");
            this.comboBox3.Location = new System.Drawing.Point(97, 132);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(117, 23);
            this.comboBox3.TabIndex = 6;
            // 
            // comboBox4
            // 
            this.comboBox4.Items.Add("1");
            this.comboBox4.Items.Add("1.5");
            this.comboBox4.Items.Add("2");
            this.comboBox4.Location = new System.Drawing.Point(97, 169);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(117, 23);
            this.comboBox4.TabIndex = 7;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(31, 206);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 26);
            this.buttonOk.TabIndex = 8;
            this.buttonOk.Text = "Confirm";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(122, 206);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 26);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            // 
            // labelPortName
            // 
            this.labelPortName.Location = new System.Drawing.Point(26, 24);
            this.labelPortName.Name = "labelPortName";
            this.labelPortName.Size = new System.Drawing.Size(100, 20);
            this.labelPortName.Text = "COM：";
            // 
            // comboBoxName
            // 
            this.comboBoxName.Items.Add("COM1");
            this.comboBoxName.Items.Add("COM2");
            this.comboBoxName.Items.Add("COM3");
            this.comboBoxName.Items.Add("COM4");
            this.comboBoxName.Location = new System.Drawing.Point(97, 24);
            this.comboBoxName.Name = "comboBoxName";
            this.comboBoxName.Size = new System.Drawing.Size(117, 23);
            this.comboBoxName.TabIndex = 15;
            // 
            // SerialSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.comboBoxName);
            this.Controls.Add(this.labelPortName);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.labelStopBits);
            this.Controls.Add(this.labelDataBits);
            this.Controls.Add(this.labelsCheckBits);
            this.Controls.Add(this.labelsBaud);
            this.Location = new System.Drawing.Point(0, 25);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SerialSetForm";
            this.Text = "Serial Set";
            this.Load += new System.EventHandler(this.SerialSetForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SerialSetForm_Paint);
            this.ResumeLayout(false);

        }
    }
}
