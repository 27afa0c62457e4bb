/*
 * Runs a timed 2D barcode scanner test on the handheld. After a short start delay the form reads
 * the target scan count from the web service, using 20 if it returns 0. Each automatic tick or
 * manual tap then pulls raw bytes from the scanner module, decodes them with the encoding picked
 * in the combo box, and bumps the total and success counters. Those counters live only in label
 * text, so every update parses and rewrites it. F6 or Tab starts and stops automatic scanning, and
 * the form closes once the total reaches the target. On close the results become a log text that
 * is sent to the web service when Win32.TestActivate is set, kept in or removed from a timestamped
 * local file depending on the outcome, and then the scanner module is released.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using WincePda.Service;
using WincePda_EN.auto;

namespace WincePda.EN.auto
{
    public class Barcode2DDemo : Form
    {
        /// <summary>
        /// Distinct decoded codes; tiaoma_num holds the count for the code at the same index, so
        /// both lists must change together and stay the same length. btnScan_Click fills them, and
        /// on close each pair is written out as one "code,count" line.
        /// </summary>
        List<String> tiaoma_list = new List<string>();
        List<int> tiaoma_num = new List<int>();
        private Label labelSuccess;
        private Label labelSum;
        private Label label5;
        private Label label4;
        private Label label3;
        private TextBox textBox1;
        private Panel panel1;
        private Label label2;
        private NumericUpDown numericUpDown1;
        private Label label1;
        private PictureBox pictureBox1;
        private ImageList imageList1;
        private System.Windows.Forms.Timer timerScan;
        private PictureBox pictureBox2;
        private ComboBox comboBox1;
        private System.Windows.Forms.Timer timerStart;
        private Label label7;
        private Label lblSetNumber;
        private Label label8;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Path of this run's log file, built in timerStart_Tick; until then it is empty.
        /// </summary>
        string log_file = "";
        public Barcode2DDemo()
        {
            InitializeComponent();
            // Opens the scanner module; the matching FreeModule call is at the end of
            // Barcode2DDemo_Closed.
            WincePda.EN.auto.Barcode2D.Barcode.InitModule();
        }

        /// <summary>
        /// Holds placeholder text until timerStart_Tick stamps the real start time, so a form
        /// closed during the start delay logs the placeholder.
        /// </summary>
        private string beginTime = "起始时间";
        baseweb mySer = new baseweb();
        auto_baseWebClass WebSetNumber = new auto_baseWebClass();
        int SetNumber = 0;
        private void timerStart_Tick(object sender, EventArgs e)
        {
            // The timer is switched off first so this setup runs once, 1500 ms after Load enabled
            // it.
            timerStart.Enabled = false;
            comboBox1.SelectedIndex = 0;
            labelSum.Text = "0";
            labelSuccess.Text = "0";
            // A returned 0 is treated as no target and replaced by 20; this value drives both the
            // auto-close in timerScan_Tick and the pass check on close.
            SetNumber = WebSetNumber.Read_Test_Number("2D");
            if (SetNumber == 0)
            {
                SetNumber = 20;
            }
            lblSetNumber.Text = SetNumber.ToString();
            tiaoma_list = new List<string>();
            tiaoma_num = new List<int>();
            mySer.testStatus(Win32.getMac(), "正在测试二维条码..");
            beginTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The up-down is limited to 300–5000 ms in steps of 100, default 1000, so the cast to
            // int cannot overflow.
            timerScan.Interval = (int)numericUpDown1.Value;
            string path = CommonClass.getCurPath() + "\\Data record\\条码";
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            // One file per run, named by the start timestamp to the second.
            this.log_file = path + @"\条码_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
            // KeyPreview lets the form's KeyDown see F6/Tab even when a child control has focus;
            // it is set only after setup.
            this.KeyPreview = true;
        }

        private void Barcode2DDemo_Load(object sender, EventArgs e)
        {
            timerStart.Enabled = true;
        }

        private void Barcode2DDemo_Closed(object sender, EventArgs e)
        {
            // Scanning is stopped first so no tick changes the counters while the log is built.
            timerScan.Enabled = false;
            string log_text = "---*-----*-------\r\n";
            log_text += "测试项目:二维条码\r\n";
            log_text += "设备MAC:" + Win32.getMac() + "\r\n";
            log_text += ("起始时间:" + beginTime + "\r\n" + "结束时间:" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n");
            log_text += ("扫描总数:" + labelSum.Text + "\r\n" + "成功次数：" + labelSuccess.Text + "\r\n");
            log_text += "---^_^----^_^-------\r\n";
            // The loop relies on tiaoma_num having the same length as tiaoma_list.
            for (int i = 0; tiaoma_list != null && i < tiaoma_list.Count; i++)
            {
                log_text += (tiaoma_list[i] + "," + tiaoma_num[i].ToString() + "\r\n");
            }
            log_text += "---^_^----^_^-------\r\n";
            if (Win32.TestActivate)
            {
                baseweb mySer = new baseweb();
                mySer.add_log(Win32.getMac(), log_text, "二维条码自检");
                // A pass needs exactly SetNumber successes, compared as text. With SetNumber 20
                // and 17 successes the status reports 3 failures and the file is kept; with 0
                // successes it reports plain failure and the log file is deleted.
                if (this.labelSuccess.Text == SetNumber.ToString())
                {
                    mySer.testStatus(Win32.getMac(), "二维条码测试成功");
                    pcSqlite.myFile.Add_New_Note(this.log_file, log_text);
                }
                else
                {
                    if (this.labelSuccess.Text == "0")
                    {
                        mySer.testStatus(Win32.getMac(), "二维条码测试失败");
                        pcSqlite.myFile.deleteFile(this.log_file);
                    }
                    else
                    {
                        mySer.testStatus(Win32.getMac(), "二维条码测试失败次数为" + (SetNumber - Convert.ToInt32(this.labelSuccess.Text)) + "次");
                        pcSqlite.myFile.Add_New_Note(this.log_file, log_text);
                    }
                }
            }
            // Released whether or not TestActivate is set.
            WincePda.EN.auto.Barcode2D.Barcode.FreeModule();
        }
        /// <summary>
        /// Shared buffer for the last raw scan; code_length is its valid byte count, and 0 means a
        /// new scan must be taken.
        /// </summary>
        byte[] code_data = new byte[2048];
        int code_length = 0;

        /// <summary>
        /// Returns the last scan decoded with encoding index n, scanning only when code_length is
        /// 0, so callers wanting a fresh read reset code_length first. Returns empty when nothing
        /// was read or decoding throws.
        /// </summary>
        public string getCodeByEncode(int n)
        {
            string strBarcode = string.Empty;
            if (code_length == 0)
            {
                code_length = WincePda.EN.auto.Barcode2D.Barcode.scan_data(ref code_data);
            }
            try
            {

                if (code_length > 0)
                {
                    if (n == 0)//utf-8
                    {
                        strBarcode = System.Text.Encoding.UTF8.GetString(code_data, 0, code_length);
                    }
                    else if (n == 1)//ISO-8859-1
                    {
                        strBarcode = System.Text.Encoding.GetEncoding("Windows-1252").GetString(code_data, 0, code_length);
                    }
                    else if (n == 2)//GB2312
                    {
                        strBarcode = System.Text.Encoding.GetEncoding("GB2312").GetString(code_data, 0, code_length);
                    }
                    else if (n == 3)//Unicode
                    {
                        strBarcode = System.Text.Encoding.Unicode.GetString(code_data, 0, code_length);
                    }
                    else
                    {
                        // Any index outside 0–3, including -1 when nothing is selected, falls back
                        // to UTF-8.
                        strBarcode = System.Text.Encoding.UTF8.GetString(code_data, 0, code_length);
                    }
                }
                return strBarcode;
            }
            catch (Exception ex)
            {
                return string.Empty;
            }


        }
        private void btnScan_Click(object sender, EventArgs e)
        {
            // Forces a new read instead of re-decoding the previous bytes.
            code_length = 0;
            textBox1.Text = getCodeByEncode(comboBox1.SelectedIndex);
            try
            {
                // Every attempt counts toward the total, even an empty read; if the label text
                // does not parse, the exception lands in the empty catch and the rest is skipped.
                this.labelSum.Text = Convert.ToString(Convert.ToInt32(this.labelSum.Text) + 1);
                if (!string.IsNullOrEmpty(textBox1.Text))
                {
                    CommonClass.PlaySound();
                    // A repeated code bumps its count in place: scanning "A" twice gives list [A]
                    // with count [2].
                    int n = tiaoma_list.IndexOf(textBox1.Text);
                    if (n >= 0)
                    {
                        int number = tiaoma_num[n] + 1;
                        // Removing then inserting at n replaces the count without shifting other
                        // entries.
                        tiaoma_num.RemoveAt(n);
                        tiaoma_num.Insert(n, number);
                    }
                    else
                    {
                        tiaoma_list.Add(textBox1.Text);
                        tiaoma_num.Add(1);
                    }
                    this.labelSuccess.Text = Convert.ToString(Convert.ToInt32(this.labelSuccess.Text) + 1);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void timerScan_Tick(object sender, EventArgs e)
        {
            code_length = 0;
            textBox1.Text = getCodeByEncode(comboBox1.SelectedIndex);
            try
            {
                this.labelSum.Text = Convert.ToString(Convert.ToInt32(this.labelSum.Text) + 1);

                if (!String.IsNullOrEmpty(this.textBox1.Text))
                {
                    CommonClass.PlaySound();
                    this.labelSuccess.Text = Convert.ToString(Convert.ToInt32(this.labelSuccess.Text) + 1);
                }
            }
            catch (Exception ex)
            {
            }
            // Closes once the total, including empty reads, reaches the target; Close then runs
            // Barcode2DDemo_Closed.
            if (SetNumber > 0 && Convert.ToInt32(this.labelSum.Text) >= SetNumber)
            {
                this.Close();
            }
        }

        private void Barcode2DDemo_KeyDown(object sender, KeyEventArgs e)
        {
            // label7's text doubles as the run state: "F6/Tab" means stopped, anything else means
            // running.
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Tab)
            {
                if (label7.Text == "F6/Tab")
                {
                    label7.Text = "停止";
                    timerScan.Enabled = true;
                }
                else
                {
                    label7.Text = "F6/Tab";
                    timerScan.Enabled = false;
                }
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // code_length is not reset here, so changing the encoding re-decodes the last scan's
            // bytes without a new read, unless nothing has been read yet.
            textBox1.Text = getCodeByEncode(comboBox1.SelectedIndex);
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // Takes effect at once, even while the scan timer is running.
            timerScan.Interval = (int)numericUpDown1.Value;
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
        /// Designer setup: the four combo box items line up with encoding indices 0–3 in
        /// getCodeByEncode, pictureBox2 acts as the manual scan button and pictureBox1 as the close
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Barcode2DDemo));
            this.labelSuccess = new Label();
            this.labelSum = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.textBox1 = new TextBox();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.imageList1 = new ImageList();
            this.timerScan = new System.Windows.Forms.Timer();
            this.pictureBox2 = new PictureBox();
            this.comboBox1 = new ComboBox();
            this.timerStart = new System.Windows.Forms.Timer();
            this.label7 = new Label();
            this.lblSetNumber = new Label();
            this.label8 = new Label();
            this.SuspendLayout();
            // 
            // labelSuccess
            // 
            this.labelSuccess.ForeColor = Color.FromArgb(192, 0, 0);
            resources.ApplyResources(this.labelSuccess, "labelSuccess");
            this.labelSuccess.Name = "labelSuccess";
            // 
            // labelSum
            // 
            this.labelSum.ForeColor = Color.FromArgb(192, 0, 0);
            resources.ApplyResources(this.labelSum, "labelSum");
            this.labelSum.Name = "labelSum";
            // 
            // label5
            // 
            this.label5.ForeColor = Color.FromArgb(192, 0, 0);
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            this.label4.ForeColor = Color.FromArgb(192, 0, 0);
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBox1
            // 
            this.textBox1.AcceptsTab = true;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.ReadOnly = true;
            this.numericUpDown1.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown1.ValueChanged += new EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // imageList1
            // 
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add((Image)resources.GetObject("resource"));
            this.imageList1.Images.Add((Image)resources.GetObject("resource1"));
            // 
            // timerScan
            // 
            this.timerScan.Interval = 500;
            this.timerScan.Tick += new EventHandler(this.timerScan_Tick);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Click += new EventHandler(this.btnScan_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Items.Add(resources.GetString("comboBox1.Items"));
            this.comboBox1.Items.Add(resources.GetString("comboBox1.Items1"));
            this.comboBox1.Items.Add(resources.GetString("comboBox1.Items2"));
            this.comboBox1.Items.Add(resources.GetString("comboBox1.Items3"));
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // timerStart
            // 
            this.timerStart.Interval = 1500;
            this.timerStart.Tick += new EventHandler(this.timerStart_Tick);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lblSetNumber
            // 
            resources.ApplyResources(this.lblSetNumber, "lblSetNumber");
            this.lblSetNumber.ForeColor = Color.Black;
            this.lblSetNumber.Name = "lblSetNumber";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = Color.Black;
            this.label8.Name = "label8";
            // 
            // Barcode2DDemo
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.lblSetNumber);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.labelSum);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelSuccess);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "Barcode2DDemo";
            this.Load += new EventHandler(this.Barcode2DDemo_Load);
            this.Closed += new EventHandler(this.Barcode2DDemo_Closed);
            this.KeyDown += new KeyEventHandler(this.Barcode2DDemo_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
