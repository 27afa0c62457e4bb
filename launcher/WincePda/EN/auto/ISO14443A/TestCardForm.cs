/*
 * Runs a timed ISO 14443A card test: a timer drives repeated tag reads until the Total label
 * reaches a target count read from a web service, then closes the form. The first tick runs a
 * two-pass authenticate-and-write test on sector 0, and later ticks do single tag reads. Both
 * paths use the Total and Success labels as their counters. F6 or Tab starts and stops the timer.
 * On close the timer stops, the result text goes through save_log (a local file and, when the
 * device is activated, the web service) and the RFID module is freed.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;

namespace WincePda.EN.auto.ISO14443A
{
    public partial class TestCardForm : Form
    {
        /// <summary>
        /// Path of this session's log file. It is set in TestCardForm_Load, which buttonClear_Click
        /// runs again, so each clear starts a new file.
        /// </summary>
        private string log_file = "";
        /// <summary>
        /// Start time written into every log header; this placeholder is replaced as soon as Load
        /// runs.
        /// </summary>
        private string beginTime = "起始时间";
        private WincePda_EN.auto.auto_baseWebClass WebSetNumber = new WincePda_EN.auto.auto_baseWebClass();
        /// <summary>
        /// Number of reads after which timerScan_Tick closes the form; save_log also uses it as the
        /// expected success count.
        /// </summary>
        private int SetNumber = 0;

        public TestCardForm()
        {
            InitializeComponent();
            // A returned zero is treated as unset and falls back to 20.
            SetNumber = WebSetNumber.Read_Test_Number("14443A");
            if (SetNumber == 0)
            {
                SetNumber = 20;
            }
            lblSetNumber.Text = SetNumber.ToString();
        }

        private void TestCardForm_Load(object sender, EventArgs e)
        {
            // Load is also re-run from buttonClear_Click, so the start time, module init, status
            // post and log file name all reset on each clear.
            beginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");            
            WincePda.Service.baseweb b = new WincePda.Service.baseweb();
            b.testStatus(Win32.getMac(), "正在测试14443A");
            // The module must be initialised before any GetTagID call; the Closed handler releases
            // it with freeMode.
            RFID_14443A.InitModule();
            this.btnTest.Focus();
            btnTest.Enabled = false;
            // Keeps the timer interval in step with the spinner's initial 1000 ms.
            timerScan.Interval = (int)numericUpDown1.Value;
            string path = CommonClass.getCurPath() + "\\Data record\\HF_14443A";
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            log_file = path + "\\HF14443A_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] serial = new byte[8];
                RFID_14443A.tagType type = RFID_14443A.tagType.Unknow;
                bool ret = RFID_14443A.GetTagID(ref serial, ref type);
                // Total counts every read that returns, pass or fail, but not one that throws;
                // Convert.ToInt16 limits the label to 32767. On success the box is emptied once it
                // passes 99999 characters.
                labelSum.Text = Convert.ToString(Convert.ToInt16(labelSum.Text) + 1);
                if (ret)
                {
                    //成功
                    if (textBoxRes.Text.Length > 99999) textBoxRes.Text = string.Empty;
                    // The whole 8-byte buffer is shown as hex without separators, e.g. bytes 04 A1
                    // … become "04A1…".
                    textBoxRes.Text += "ID:" + BitConverter.ToString(serial, 0, serial.Length).Replace("-", "")
                        + " type:" + type.ToString() + "\r\n";
                    labelSuccess.Text = Convert.ToString(Convert.ToInt16(labelSuccess.Text) + 1);
                    CommonClass.PlaySound();
                }
                else
                {
                    //失败
                    textBoxRes.Text += "read card failed\r\n";
                }
            }
            catch (System.Exception ex)
            {
                //异常
                textBoxRes.Text += "read card failed\r\n";
            }
        }
        //窗体关闭时释放资源
        private void TestCardForm_Closed(object sender, EventArgs e)
        {
            // The timer is stopped first so no tick runs while the log is saved and the module
            // freed.
            timerScan.Enabled = false;
            timerScan.Dispose(); 
            save_log(textBoxRes.Text.Trim());
            RFID_14443A.freeMode();
        }

        private void checkBox1_Click(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                // If the user cancels, the box is unticked again so its state matches the timer.
                if (MessageBox.Show("Open continuous scanning?", "tip",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    //确认开启
                    btnTest.Enabled = false;
                    // The spinner is disabled while scanning and re-enabled when the box is
                    // unticked.
                    timerScan.Interval = (int)numericUpDown1.Value;
                    numericUpDown1.Enabled = false;
                    timerScan.Enabled = true;
                }
                else
                {
                    //取消开启
                    checkBox1.Checked = false;
                }

            }
            else
            {
                timerScan.Enabled = false;
                numericUpDown1.Enabled = true;

                btnTest.Enabled = true;
            }

        }
        //检验defoult key
        private bool checkKeyValue(string key)
        {
            // The key must be 12 characters (6 bytes as hex); length is checked before the hex
            // test, and only the length failure shows a message here.
            if (key.Length != 12)
            {
                MessageBox.Show("The key length should be 12");
                return false;
            }
            return CLR_Regex.isHex(key);
        }
        //自动写卡
        private void WriteTest()
        {

            // Two passes, writing block 1 then block 2 of sector 0. Each pass adds one to Total,
            // and a successful write adds one to Success.
            for (int iTest = 0; iTest < 2; iTest++)
            {
                byte[] serial = new byte[1];
                labelSum.Text = Convert.ToString(Convert.ToInt16(labelSum.Text) + 1);
                RFID_14443A.tagType type = RFID_14443A.tagType.Unknow;
                bool ret = RFID_14443A.GetTagID(ref serial, ref type);
                if (ret)
                {
                    string strAnalyse = BitConverter.ToString(serial, 0, serial.Length).Replace("-", "");
                    textBoxRes.Text += "Read Successfully，ID：" + strAnalyse;
                    textBoxRes.Text += "\r\nType：" + type.ToString();
                    // key is the field set to FFFFFFFFFFFF below.
                    if (checkKeyValue(key))
                    {
                        // Sector 0 is authenticated with key type A before the write.
                        ret = RFID_14443A.VerifySector(0, key, RFID_14443A.KeyType.TypeA);
                        //iauth
                        if (ret)
                        {
                            textBoxRes.Text += "\r\nKey authentication is successful";
                            // Turns the hex string dataWrite into block bytes, reusing serial as
                            // the output.
                            RFID_14443A.M1_GetBlockData(dataWrite, out serial);
                            ret = RFID_14443A.M1_WriteData(0, iTest + 1, serial);
                            if (ret)
                            {
                                textBoxRes.Text += "Data is written success\r\nWritten to the sector:" + 0 + "; Write data block:" + (iTest + 1) + "\r\nWrite data content:" + (BitConverter.ToString(serial, 0, serial.Length).Replace("-", ""));
                                labelSuccess.Text = Convert.ToString(Convert.ToInt16(labelSuccess.Text) + 1);
                            }
                            else
                            {
                                textBoxRes.Text += "\r\nData is written to failure";
                            }
                        }
                        else
                        {
                            textBoxRes.Text += "\r\nN key validation fails";
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please input hexadecimal number key content");
                    }
                    // The sound plays after any successful tag read, whatever the authentication
                    // or write result.
                    CommonClass.PlaySound();
                }
                else
                {
                    textBoxRes.Text += "Read failed";
                }
                // Sleeps on the UI thread between passes, so the form stays unresponsive for about
                // twice the interval plus read time.
                Thread.Sleep((int)numericUpDown1.Value);
            }

        }
        //持续扫描
        private bool flag = false;
        private string key = "FFFFFFFFFFFF";
        private string dataWrite = "0000000000000000";
        /// <summary>
        /// flag makes the first tick run WriteTest exactly once; every later tick does a single
        /// read through btnTest_Click.
        /// </summary>
        private void timerScan_Tick(object sender, EventArgs e)
        {
            if (!flag)
            {
                WriteTest();
                flag = true;
            }
            else
            {
                btnTest_Click(null, null);
            }
            // Checked after each tick. With SetNumber 20, WriteTest adds 2, and then 18 more reads
            // reach 20, provided none throws. Closing then fires the Closed handler, which saves
            // the log.
            if (Convert.ToInt32(labelSum.Text) >= SetNumber)
            {
                timerScan.Enabled = false;
                this.Close();
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Results are saved before the counters are reset. Load then re-runs, giving a new
            // start time and log file.
            save_log(textBoxRes.Text.Trim());
            labelSum.Text = "0";
            labelSuccess.Text = "0";
            textBoxRes.Text = string.Empty;
            TestCardForm_Load(null, null);
        }

        private void save_log(string log_str)
        {
            // Any result text means at least one read line was logged. Empty text is reported as a
            // total failure and is not written to the local file.
            if (!string.IsNullOrEmpty(log_str))//成功测试
            {
                string test_log_str = "---*-----*-------\r\n";
                test_log_str += "测试项目:RFID_14443A\r\n";
                test_log_str += "设备MAC:" + Win32.getMac() + "\r\n";
                test_log_str += "起始时间:" + beginTime + "\r\n结束时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
                test_log_str += "扫描总数:" + labelSum.Text + "\r\n成功次数：" + labelSuccess.Text + "\r\n";
                test_log_str += "---^_^-----^_^-------\r\n";
                test_log_str += log_str + "\r\n";
                test_log_str += "---_-----_-------\r\n";

                if (Win32.TestActivate)//激活状态下向设备提交测试记录
                {
                    WincePda.Service.baseweb b = new WincePda.Service.baseweb();
                    b.add_log(Win32.getMac(), test_log_str, "14443A自检");
                    // A pass requires Success to equal SetNumber exactly; otherwise the failure
                    // count is SetNumber minus successes, e.g. 20 − 17 = 3.
                    if (labelSuccess.Text == SetNumber.ToString())
                    {
                        b.testStatus(Win32.getMac(), "14443A测试,全部读卡成功");
                    }
                    else
                    {
                        b.testStatus(Win32.getMac(), "14443A测试,失败次数为" + (SetNumber - Convert.ToInt32(labelSuccess.Text)).ToString() + "次");
                    }
                }
                // The local file is written whether or not the device is activated.
                pcSqlite.myFile.Add_New_Note(log_file, test_log_str);
            }
            else//未做过测试
            {
                string test_log_str = "---*-----*-------\r\n";
                test_log_str += "测试项目:RFID_14443A\r\n";
                test_log_str += "设备MAC:" + Win32.getMac() + "\r\n";
                test_log_str += "起始时间:" + beginTime + "\r\n结束时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
                test_log_str += "扫描总数:" + labelSum.Text + "\r\n成功次数：" + labelSuccess.Text + "\r\n";
                test_log_str += "---^_^-----^_^-------\r\n";
                test_log_str += "14443A测试失败" + "\r\n";
                test_log_str += "---_-----_-------\r\n";

                if (Win32.TestActivate)//激活状态下向设备提交测试记录
                {
                    WincePda.Service.baseweb b = new WincePda.Service.baseweb();
                    b.add_log(Win32.getMac(), test_log_str, "14443A自检");
                    b.testStatus(Win32.getMac(), "14443A测试,全部读卡失败");
                }
            }
        }

        private void TestCardForm_KeyDown(object sender, KeyEventArgs e)
        {
            // label1's text doubles as the run state: "F6/Tab" means stopped and "停止" means
            // running.
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Tab)
            {
                if (label1.Text == "F6/Tab")
                {
                    label1.Text = "停止";
                    timerScan.Enabled = true;

                }
                else
                {
                    label1.Text = "F6/Tab";
                    timerScan.Enabled = false;
                }
            }
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // Takes effect at once, including while the timer is running from the F6/Tab keys.
            timerScan.Interval = (int)numericUpDown1.Value;
        }

    }
}
