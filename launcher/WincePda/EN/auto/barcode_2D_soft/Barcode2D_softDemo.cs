/*
 * Runs a repeated-scan test of the software 2D decoder. On load it starts the decoder, fetches the
 * target attempt count from the test service and switches on each symbology listed in a file. F6
 * or Tab toggles timerScan, and each tick scans once, updates the counters and closes the form
 * when attempts reach the target. On close it writes a summary and the scanned text to a
 * timestamped log. In test mode it also posts the log and a pass or fail status to the service,
 * then frees the decoder. The counters live only as the text of labelSum and labelSuccess.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WincePda.EN.barcode_2D_soft;
using WincePda.EN;
using Common.DataCfg;
using System.IO;
using Microsoft.Win32;
using WincePda.Service;
using WincePda_EN.auto;

namespace WincePda.EN.auto.barcode_2D_soft
{
    public partial class Barcode2D_softDemo : Form
    {
        /// <summary>
        /// Enabled2D runs here, before Load, so any registry change and its reboot prompt come
        /// before the decoder is initialised.
        /// </summary>
        public Barcode2D_softDemo()
        {
            InitializeComponent();
            WincePda.EN.barcode_2D_soft.CommonClass.GetSystemVersion();
            Enabled2D();
        }

        //自动测试，记录日志  
        string log_file = "";
        /// <summary>
        /// This placeholder is overwritten in Load with the real start time.
        /// </summary>
        string beginTime = "起始时间";
        auto_baseWebClass WebSetNumber = new auto_baseWebClass();
        /// <summary>
        /// Target number of attempts, compared with labelSum in timerScan_Tick and with
        /// labelSuccess in Barcode2D_softDemo_Closed.
        /// </summary>
        int SetNumber = 0;
        private void Barcode2D_softDemo_Load(object sender, EventArgs e)
        {
            Barcode_soft.mode_init();
            Barcode_soft.Select_ScanMode();
            // Fixed 3-second pause on the UI thread after selecting the scan mode and before any
            // further setup.
            System.Threading.Thread.Sleep(3000);
            // Index 0 is UTF-8 in the designer's item order; this index is passed to every scan
            // call.
            comboBox1.SelectedIndex = 0;
            // 日志统计 
            labelSuccess.Text = "0";
            labelSum.Text = "0";
            // If this returns 0, timerScan_Tick has no target and the form does not close by itself.
            SetNumber = WebSetNumber.Read_Test_Number("2D_Soft");
            lblSetNumber.Text = SetNumber.ToString();
            // 解码模式 选择  扫描模式
            label3.Text = "scan mode:single scan";
            button1.Focus(); //设置焦点
            //自动测试，记录日志
            baseweb myService = new baseweb();
            myService.testStatus(Win32.getMac(), "正在测试二维软解码..");
            beginTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string logFolder = CommonClass.getCurPath() + "\\Data record\\条码";
            if (!System.IO.Directory.Exists(logFolder))
            {
                System.IO.Directory.CreateDirectory(logFolder);
            }
            // Produces one file per session, named 条码_ followed by yyyyMMddHHmmss, under Data
            // record\条码 in the application folder.
            log_file = logFolder + "\\条码_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
            // 二维软解码初始化
            byte[] cmd = new byte[6];
            List<String> codeTypes = new List<String>();
            WincePda.EN.barcode_2D_soft.CommonClass.ReadFile(WincePda.EN.barcode_2D_soft.CommonClass.Path, ref codeTypes);
            for (int i = 0; i < codeTypes.Count; i++)
            {
                // Each line needs an integer as its second comma field, or Split indexing or
                // Int32.Parse throws out of Load. For example, a value of 3 becomes 03 00 00 00 in
                // little-endian byte order, and the command is 03 00 00 00 01 01.
                byte[] buff = BitConverter.GetBytes(Int32.Parse(codeTypes[i].Split(',')[1]));
                for (int j = 0; j < buff.Length; j++)
                {
                    cmd[j] = buff[j];
                }
                cmd[4] = 0x01; //使能
                cmd[5] = 0x01; //解码标准
                Barcode_soft.SoftDecoding_BarcodeType_OnOff(cmd, cmd.Length);
                System.Threading.Thread.Sleep(10);
            }
        }

        private void Barcode2D_softDemo_Closed(object sender, EventArgs e)
        {
            //自动测试，记录日志
            timerScan.Enabled = false;
            // The timer is stopped and disposed first, so no tick can change the counters while
            // the summary is built.
            timerScan.Dispose();
            string tipString;
            // The text is non-empty after any attempt, because failures also append "scan
            // failure". This branch therefore means at least one scan was tried, not that one
            // succeeded.
            if (!string.IsNullOrEmpty(txt_barcode.Text))
            {
                tipString = "---*-----*-------" + "\r\n";
                tipString += "测试项目:二维软解码" + "\r\n";
                tipString += "设备MAC:" + Win32.getMac() + "\r\n";
                tipString += "起始时间:" + beginTime + "\r\n结束时间:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n";
                tipString += "扫描总数:" + labelSum.Text + "\r\n成功次数：" + labelSuccess.Text + "\r\n";
                tipString += "---^_^-----^_^-------" + "\r\n";
                tipString += txt_barcode.Text + "\r\n";
                tipString += "----_-------_--------" + "\r\n";
                if (WincePda.EN.Win32.TestActivate)
                {
                    baseweb myService = new baseweb();
                    myService.add_log(Win32.getMac(), tipString, "二维软解码自检");
                    // This is a string comparison. A pass needs successes to equal SetNumber
                    // exactly.
                    if (labelSuccess.Text == SetNumber.ToString())
                    {
                        myService.testStatus(Win32.getMac(), "二维软解码测试成功");
                    }
                    else
                    {
                        if (labelSuccess.Text == "0")
                        {
                            myService.testStatus(Win32.getMac(), "二维软解码测试失败");
                        }
                        else
                        {
                            // For example, with SetNumber 100 and 97 successes, the status reports
                            // 3 failures. Scans never attempted because the form closed early
                            // count as failures too.
                            myService.testStatus(Win32.getMac(), "二维软解码测试失败次数为" + (SetNumber - Convert.ToInt32(labelSuccess.Text)).ToString() + "次");
                        }
                    }
                }
                // The local log is written whether or not test mode is active.
                pcSqlite.myFile.Add_New_Note(log_file, tipString);
            }
            else
            {
                tipString = "---*-----*-------" + "\r\n";
                tipString += "测试项目:二维软解码" + "\r\n";
                tipString += "设备MAC:" + Win32.getMac() + "\r\n";
                tipString += "二维软解码失败" + "\r\n";
                tipString += "---^_^-----^_^-------" + "\r\n";
                if (WincePda.EN.Win32.TestActivate)
                {
                    baseweb myService = new baseweb();
                    myService.add_log(Win32.getMac(), tipString, "二维软解码自检");
                    myService.testStatus(Win32.getMac(), "二维软解码测试失败");
                }
                // With no attempts, the session's log file is removed instead of written.
                pcSqlite.myFile.deleteFile(log_file);
            }
            // Releases the decoder opened by mode_init in Load, after all logging.
            Barcode_soft.mode_free();
        }

        /// <summary>
        /// Does the same scan and count as timerScan_Tick, but never closes the form when the
        /// target is reached.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string data_info = Barcode_soft.scan(comboBox1.SelectedIndex);
            // Each count is parsed from the label, incremented and written back, because the label
            // text is the only storage.
            labelSum.Text = Convert.ToString(Convert.ToInt32(labelSum.Text) + 1);  // 总数
            if (!string.IsNullOrEmpty(data_info))
            {
                txt_barcode.Text = txt_barcode.Text + data_info; //把条码内容显示出来 
                txt_barcode.Text = txt_barcode.Text + "\r\n";
                labelSuccess.Text = Convert.ToString(Convert.ToInt32(labelSuccess.Text) + 1);  // 成功次数
                CommonClass.PlaySound();
            }
            else
            {
                txt_barcode.Text = txt_barcode.Text + "scan failure";
                txt_barcode.Text = txt_barcode.Text + "\r\n";
            }
        }

        /// <summary>
        /// Both enabling and disabling reset the two counters to zero. Cancelling the prompt
        /// unticks the box and leaves the timer off.
        /// </summary>
        private void checkBox1_Click(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                if (MessageBox.Show("open auto to scan?", "tip", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    labelSuccess.Text = labelSum.Text = "0";
                    label3.Text = "scan mode:auto scan";
                    timerScan.Enabled = true;
                }
                else
                {
                    checkBox1.Checked = false;
                }
            }
            else
            {
                timerScan.Enabled = false;
                MessageBox.Show("Please record test information content.\nScan sum" + labelSum.Text + "\nSuccess sum" + labelSuccess.Text, "tip",
                        MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                label3.Text = "scan mode:single";
                button1.Focus(); //设置焦点
                labelSum.Text = labelSuccess.Text = "0";
            }
        }
        /// <summary>
        /// Fires every timerScan.Interval milliseconds and scans synchronously on the UI thread.
        /// </summary>
        private void timerScan_Tick(object sender, EventArgs e)
        {
            string data_info = Barcode_soft.scan(comboBox1.SelectedIndex);
            labelSum.Text = Convert.ToString(Convert.ToInt32(labelSum.Text) + 1);  // 总数
            if (!string.IsNullOrEmpty(data_info))
            {
                txt_barcode.Text = txt_barcode.Text + data_info; //把条码内容显示出来 
                txt_barcode.Text = txt_barcode.Text + "\r\n";
                labelSuccess.Text = Convert.ToString(Convert.ToInt32(labelSuccess.Text) + 1);  // 成功次数
                CommonClass.PlaySound();
            }
            else
            {
                txt_barcode.Text = txt_barcode.Text + "scan failure";
                txt_barcode.Text = txt_barcode.Text + "\r\n";
            }
            //自动测试，记录日志
            if (SetNumber > 0 && Convert.ToInt32(labelSum.Text) >= SetNumber)
                this.Close();
        }

        private void Barcode2D_softDemo_KeyDown(object sender, KeyEventArgs e)
        {
            // label5's text doubles as the on or off state of the timer, so changing that text
            // elsewhere would break the toggle.
            if (e.KeyCode == Keys.F6 || e.KeyCode == Keys.Tab)
            {
                if (label5.Text == "F6/Tab")
                {
                    label5.Text = "stop";
                    timerScan.Enabled = true;
                }
                else
                {
                    label5.Text = "F6/Tab";
                    timerScan.Enabled = false;
                }
            }
        }

        public void Enabled2D()
        {
            try
            {
                // A missing key or value reads as -1, which leaves the registry untouched. A
                // stored value that is not an integer makes the cast throw, and the catch swallows
                // it.
                int camFlags = (int)(Registry.GetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\CAM", "Flags", -1) ?? -1);
                int sdlFlags = (int)(Registry.GetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\SDL", "Flags", -1) ?? -1);
                // If either driver's Flags equals 4, CAM and SDL are set to 0 and CameraDriver to
                // 4. The new settings take effect only after a device restart.
                if (camFlags == 4 || sdlFlags == 4)
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\CAM", "Flags", 0);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\SDL", "Flags", 0);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\CameraDriver", "Flags", 4);
                    MessageBox.Show("二维软解码模块已经重新开启,请重启手持机,重新检测！");
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // The interval follows the control, which ranges from 0 to 3000 in steps of 100 and
            // starts at 1000 ms; 0 runs the timer at its shortest interval, 1 ms.
            timerScan.Interval = Math.Max(1, (int)numericUpDown1.Value);
        }
    }
}
