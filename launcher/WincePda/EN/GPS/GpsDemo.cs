/*
 * GPS demo: opens the receiver's serial port (COM1..COM9, 9600 baud) and shows the latest position
 * from its NMEA $GPRMC sentences: UTC time, whether the fix is valid, latitude, longitude and speed.
 * A timer reads what the port received; a sentence whose checksum does not match is ignored.
 * The port is closed by the Close button and when the form closes.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
namespace WincePda.EN.GPS {
    public class GpsDemo :System.Windows.Forms.Form{
        /// <summary>
        /// One port object is reused for every open; its name and baud rate are set again each time
        /// Open is pressed.
        /// </summary>
        private SerialPort port = new SerialPort();
        /// <summary>
        /// Received text not yet ended by a line break.
        /// </summary>
        private string buffer = "";

        private Label labelPort;
        private ComboBox comboBoxPort;
        private Button buttonOpen;
        private Button buttonClose;
        private Label labelTime;
        private Label labelStatus;
        private Label labelLatitude;
        private Label labelLongitude;
        private Label labelSpeed;
        private Label labelTimeValue;
        private Label labelStatusValue;
        private Label labelLatitudeValue;
        private Label labelLongitudeValue;
        private Label labelSpeedValue;
        private Timer timer1;
        /// <summary>
        /// Chooses between the English texts set in GpsDemo_Load and the Chinese texts set in
        /// InitializeComponent.
        /// </summary>
        private bool isEnglish = false;
		private System.ComponentModel.IContainer components = null;
        public GpsDemo(bool IsEnglish)
        {
            InitializeComponent();
            isEnglish = IsEnglish;
        }

        private void GpsDemo_Load(object sender, EventArgs e)
        {
            // Preselects the first entry (COM1); Close stays disabled until an open succeeds.
            comboBoxPort.SelectedIndex = 0;
            buttonClose.Enabled = false;
            if (isEnglish)
            {
                labelPort.Text = "Port:";
                buttonOpen.Text = "Open";
                buttonClose.Text = "Close";
                labelTime.Text = "UTC time:";
                labelStatus.Text = "Fix:";
                labelLatitude.Text = "Latitude:";
                labelLongitude.Text = "Longitude:";
                labelSpeed.Text = "Speed:";
                this.Text = "GPS";
            }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            try
            {
                port.PortName = comboBoxPort.Text;
                port.BaudRate = 9600;
                port.Open();
                // Leftover partial text from an earlier session is dropped so it is not joined to
                // the new data.
                buffer = "";
                timer1.Enabled = true;
                buttonOpen.Enabled = comboBoxPort.Enabled = false;
                buttonClose.Enabled = true;
            }
            catch (Exception)
            {
                // If any step in the try block throws, the timer and buttons may be left
                // unchanged, and the user only sees this message.
                MessageBox.Show(isEnglish ? "Open " + comboBoxPort.Text + " failed" : "打开" + comboBoxPort.Text + "失败");
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // The timer is stopped before the port is closed; timer1_Tick also checks IsOpen, so a
            // late tick returns without reading.
            timer1.Enabled = false;
            if (port.IsOpen)
                port.Close();
            buttonOpen.Enabled = comboBoxPort.Enabled = true;
            buttonClose.Enabled = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!port.IsOpen || port.BytesToRead == 0)
                return;
            buffer += port.ReadExisting();
            int end;
            // Each complete line is cut off and shown; for example "abc\r\n$GP" gives "abc" (Trim
            // removes the \r) and leaves "$GP" for the next tick.
            while ((end = buffer.IndexOf('\n')) >= 0)
            {
                ShowSentence(buffer.Substring(0, end).Trim());
                buffer = buffer.Substring(end + 1);
            }
        }

        /// <summary>
        /// $GPRMC,hhmmss.ss,A|V,ddmm.mmmm,N|S,dddmm.mmmm,E|W,knots,course,ddmmyy,...*XX where XX is the
        /// XOR of the characters between $ and *. Other sentences and bad checksums change nothing.
        /// </summary>
        private void ShowSentence(string line)
        {
            int star = line.IndexOf('*');
            // A sentence needs the $GPRMC prefix, a '*', and at least two characters after the '*'
            // for the checksum.
            if (!line.StartsWith("$GPRMC,") || star < 0 || line.Length < star + 3)
                return;
            int sum = 0;
            // The XOR starts at index 1 to skip the '$' and stops before the '*'.
            for (int i = 1; i < star; i++)
                sum ^= line[i];
            int given;
            if (!int.TryParse(line.Substring(star + 1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out given) || given != sum)
                return;
            // The checksum is cut off before splitting; fields 0 to 7 are used, so fewer than 8
            // fields are ignored.
            string[] f = line.Substring(0, star).Split(',');
            if (f.Length < 8)
                return;
            // For example "123519.00" shows "12:35:19"; a field shorter than six characters shows
            // an empty time.
            labelTimeValue.Text = f[1].Length >= 6 ? f[1].Substring(0, 2) + ":" + f[1].Substring(2, 2) + ":" + f[1].Substring(4, 2) : "";
            // Any status other than "A" is shown as invalid.
            labelStatusValue.Text = f[2] == "A" ? (isEnglish ? "Valid" : "有效") : (isEnglish ? "Invalid" : "无效");
            labelLatitudeValue.Text = Degrees(f[3], f[4]);
            labelLongitudeValue.Text = Degrees(f[5], f[6]);
            labelSpeedValue.Text = f[7].Length > 0 ? f[7] + (isEnglish ? " knots" : " 节") : "";
        }

        /// <summary>
        /// NMEA degrees and minutes (ddmm.mmmm) as decimal degrees with the hemisphere letter.
        /// </summary>
        private static string Degrees(string value, string hemisphere)
        {
            double v;
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                return "";
            // For example "4807.038": deg = 48, minutes 7.038 / 60 = 0.1173, giving "48.117300 N".
            // An empty or unparsable field gives "".
            double deg = Math.Floor(v / 100);
            return (deg + (v - deg * 100) / 60).ToString("0.000000", CultureInfo.InvariantCulture) + " " + hemisphere;
        }

        /// <summary>
        /// Does the same cleanup as the Close button, so the port is released even if the form is
        /// closed while it is open.
        /// </summary>
        private void GpsDemo_Closed(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if (port.IsOpen)
                port.Close();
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
            this.components = new System.ComponentModel.Container();
            this.labelPort = new System.Windows.Forms.Label();
            this.comboBoxPort = new System.Windows.Forms.ComboBox();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelTime = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelLatitude = new System.Windows.Forms.Label();
            this.labelLongitude = new System.Windows.Forms.Label();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.labelTimeValue = new System.Windows.Forms.Label();
            this.labelStatusValue = new System.Windows.Forms.Label();
            this.labelLatitudeValue = new System.Windows.Forms.Label();
            this.labelLongitudeValue = new System.Windows.Forms.Label();
            this.labelSpeedValue = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelPort
            // 
            this.labelPort.Location = new System.Drawing.Point(10, 14);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(80, 20);
            this.labelPort.Text = "串口：";
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.Items.Add("COM1");
            this.comboBoxPort.Items.Add("COM2");
            this.comboBoxPort.Items.Add("COM3");
            this.comboBoxPort.Items.Add("COM4");
            this.comboBoxPort.Items.Add("COM5");
            this.comboBoxPort.Items.Add("COM6");
            this.comboBoxPort.Items.Add("COM7");
            this.comboBoxPort.Items.Add("COM8");
            this.comboBoxPort.Items.Add("COM9");
            this.comboBoxPort.Location = new System.Drawing.Point(97, 11);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(117, 23);
            this.comboBoxPort.TabIndex = 0;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(31, 47);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(80, 26);
            this.buttonOpen.TabIndex = 1;
            this.buttonOpen.Text = "打开";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(122, 47);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 26);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "关闭";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // labelTime
            // 
            this.labelTime.Location = new System.Drawing.Point(10, 90);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(80, 20);
            this.labelTime.Text = "时间：";
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(10, 122);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(80, 20);
            this.labelStatus.Text = "定位：";
            // 
            // labelLatitude
            // 
            this.labelLatitude.Location = new System.Drawing.Point(10, 154);
            this.labelLatitude.Name = "labelLatitude";
            this.labelLatitude.Size = new System.Drawing.Size(80, 20);
            this.labelLatitude.Text = "纬度：";
            // 
            // labelLongitude
            // 
            this.labelLongitude.Location = new System.Drawing.Point(10, 186);
            this.labelLongitude.Name = "labelLongitude";
            this.labelLongitude.Size = new System.Drawing.Size(80, 20);
            this.labelLongitude.Text = "经度：";
            // 
            // labelSpeed
            // 
            this.labelSpeed.Location = new System.Drawing.Point(10, 218);
            this.labelSpeed.Name = "labelSpeed";
            this.labelSpeed.Size = new System.Drawing.Size(80, 20);
            this.labelSpeed.Text = "速度：";
            // 
            // labelTimeValue
            // 
            this.labelTimeValue.Location = new System.Drawing.Point(97, 90);
            this.labelTimeValue.Name = "labelTimeValue";
            this.labelTimeValue.Size = new System.Drawing.Size(130, 20);
            // 
            // labelStatusValue
            // 
            this.labelStatusValue.Location = new System.Drawing.Point(97, 122);
            this.labelStatusValue.Name = "labelStatusValue";
            this.labelStatusValue.Size = new System.Drawing.Size(130, 20);
            // 
            // labelLatitudeValue
            // 
            this.labelLatitudeValue.Location = new System.Drawing.Point(97, 154);
            this.labelLatitudeValue.Name = "labelLatitudeValue";
            this.labelLatitudeValue.Size = new System.Drawing.Size(130, 20);
            // 
            // labelLongitudeValue
            // 
            this.labelLongitudeValue.Location = new System.Drawing.Point(97, 186);
            this.labelLongitudeValue.Name = "labelLongitudeValue";
            this.labelLongitudeValue.Size = new System.Drawing.Size(130, 20);
            // 
            // labelSpeedValue
            // 
            this.labelSpeedValue.Location = new System.Drawing.Point(97, 218);
            this.labelSpeedValue.Name = "labelSpeedValue";
            this.labelSpeedValue.Size = new System.Drawing.Size(130, 20);
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // GpsDemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.labelSpeedValue);
            this.Controls.Add(this.labelLongitudeValue);
            this.Controls.Add(this.labelLatitudeValue);
            this.Controls.Add(this.labelStatusValue);
            this.Controls.Add(this.labelTimeValue);
            this.Controls.Add(this.labelSpeed);
            this.Controls.Add(this.labelLongitude);
            this.Controls.Add(this.labelLatitude);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.comboBoxPort);
            this.Controls.Add(this.labelPort);
            this.Location = new System.Drawing.Point(0, 25);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GpsDemo";
            this.Text = "GPS";
            this.Load += new System.EventHandler(this.GpsDemo_Load);
            this.Closed += new System.EventHandler(this.GpsDemo_Closed);
            this.ResumeLayout(false);

        }
    }
}
