/*
 * Runs a repeated ping test from a Windows CE form. btnPing_Click validates the target and count,
 * resets the counters and starts timer_Auto. Each timer tick sends one ping through Test and
 * re-arms the timer until Total reaches frequency or Stop sets Complete. Each reply or error is
 * prepended to txtData, and ShowResults then replaces that log with totals and a loss percentage.
 * The Internal radio button pings the local gateway with a custom payload and options, while
 * External uses the plain send. Pressing F9 toggles an access-point row that FindWirelessAdapter
 * fills and timervalue_Tick refreshes.
 */
namespace PingTest
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Runtime.InteropServices;

    public partial class FormMain : Form
    {
        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CreateEvent(IntPtr lpEventAttributes, [MarshalAs(UnmanagedType.Bool)] Boolean bManualReset, [MarshalAs(UnmanagedType.Bool)] Boolean bInitialState, [MarshalAs(UnmanagedType.LPWStr)] String lpName);      //声明函数库
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern int WaitForSingleObject(IntPtr Handle, int Wait);   //声明函数库
        /// <summary>
        /// Wireless interface found by FindWirelessAdapter; it stays null when none is listed,
        /// which makes timervalue_Tick return early.
        /// </summary>
        private OpenNETCF.Net.NetworkInformation.WirelessZeroConfigNetworkInterface m_wzc = null;
        private OpenNETCF.Net.NetworkInformation.Ping p = new OpenNETCF.Net.NetworkInformation.Ping();
        String address = "";
        String buffef = "";
        String time = "";
        String ttl = "";
        /// <summary>
        /// Counters for the current run, reset by btnPing_Click; Test raises Total on every attempt
        /// and exactly one of Success or fail, so Success plus fail equals Total.
        /// </summary>
        int Total = 0, Success = 0, fail = 0;
        double Loss = 0;
        String ip = "";        //IP
        /// <summary>
        /// Parsed from txtTotal when Ping is clicked; timer_Auto_Tick compares it with Total after
        /// each ping.
        /// </summary>
        int frequency = 0;      //测试次数
        bool Complete = false;      //是否完成
        String data = "wwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwww12345678";
        /// <summary>
        /// Used only by the Internal mode send, built with 128 and false and reused for every ping.
        /// </summary>
        OpenNETCF.Net.NetworkInformation.PingOptions po = new OpenNETCF.Net.NetworkInformation.PingOptions(128, false);
        OpenNETCF.Net.NetworkInformation.PingReply reply = null;
        object resultLock = new object();
        bool apShown = false;

        public FormMain()
        {
            InitializeComponent();
            // The access-point row starts hidden; F9 in FormMain_KeyDown toggles it.
            label1.Visible = txtAP.Visible = txtAPvalue.Visible = false;
        }
        /// <summary>
        /// Find WIFI
        /// </summary>
        private void FindWirelessAdapter()
        {
            // Becomes true for any non-null interface, wireless or not, so the "could not find"
            // message below appears only when the enumeration yields nothing usable.
            bool found = false;
            foreach (var nic in OpenNETCF.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic != null)
                {  // Check if we found something
                    found = true;
                    if (nic is OpenNETCF.Net.NetworkInformation.WirelessZeroConfigNetworkInterface)
                    {  // Check if it's a wireless interface
                        m_wzc = nic as OpenNETCF.Net.NetworkInformation.WirelessZeroConfigNetworkInterface;   // Set it to the generic class that we use for polling info
                    }
                    else
                    {
                        // Written when a non-wireless interface is met; a later wireless interface
                        // or the access-point lookup below can overwrite it.
                        txtAP.Text = "No WZC adapter found";
                        txtAPvalue.Text = "0";
                    }
                }
                if (m_wzc != null) break;   // stop at the wireless adapter, wherever it is listed
            }
            if (found)
            {   // If we have found / default to some wireless device then...
                if (m_wzc == null) return;     // if the device is not in the list for some reason then bail
                // Each preferred access point overwrites txtAP, so the last one in the list is the
                // name kept.
                foreach (var item in m_wzc.PreferredAccessPoints)
                {
                    txtAP.Text = item.Name;
                }
                foreach (var item in m_wzc.NearbyAccessPoints)
                {
                    // Signal strength is shown only if that preferred name is also among the
                    // nearby access points; otherwise txtAPvalue keeps its earlier text.
                    if (item.Name == txtAP.Text)
                    {
                        txtAPvalue.Text = string.Format("({0}dB)", item.SignalStrength.Decibels);
                        break;
                    }
                }
            }
            else
            {   // Show this if there is a problem, like not finding a wireless device :)
                txtAP.Text = "Could not find a compatible wireless network adapter";
                txtAPvalue.Text = "0";
            }
        }
        /// <summary>
        /// 点击Ping
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPing_Click(object sender, System.EventArgs e)
        {
            // The access-point refresh is paused for the whole run, and btnStop_Click turns it
            // back on.
            timervalue.Enabled = false;     //关闭定时器
            ip = txtIP.Text.Trim();         //IP
            // A non-numeric entry leaves frequency at 0, but CheckData then rejects the same text,
            // so no run starts.
            int.TryParse(txtTotal.Text.Trim(), out frequency);        //测试次数
            if (CheckData(ip, txtTotal.Text.Trim()))        //验证数据
            {
                Complete = false;       //未完成
                txtData.Text = "";      //清空
                Total = 0;              //重新设置
                Success = 0;            //重新设置
                fail = 0;               //重新设置
                // Inputs stay disabled while pinging so that ip, frequency and the mode cannot
                // change mid-run; both completion paths re-enable them.
                EnbledControl(false);   //控件无效
                timer_Auto.Enabled = true;      //启动Ping
            }
        }
        /// <summary>
        /// 停止Ping
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStop_Click(object sender, System.EventArgs e)
        {
            // Resumes the access-point refresh that btnPing_Click paused.
            timervalue.Enabled = true;
            Complete = true;                //手动停止 设为已完成
            timer_Auto.Enabled = false;     //停止ping
            // Replaces the per-ping log with a summary of the attempts made so far; with Total
            // still 0, ShowResults leaves txtData unchanged.
            ShowResults();                   //显示结果
            EnbledControl(true);            //控件有效
        }
        private void Test()
        {
            try
            {
                // External mode uses the two-argument send with 2000; Internal mode sends the
                // ASCII bytes of data with 100 and the shared options po.
                if (!radioButton_WIFI.Checked)
                {
                    reply = p.Send(ip, 2000);
                }
                else
                {
                    reply = p.Send(ip, Encoding.ASCII.GetBytes(data), 100, po);
                }
                if (txtData.Text.Length > 1500)
                {       //TextBox 最大长度 
                    txtData.Text = "";      //清空
                }
                if (reply.Status == OpenNETCF.Net.NetworkInformation.IPStatus.Success)
                {       //判断 Ping 是否成功
                    address = reply.Address.ToString();
                    buffef = reply.Buffer.Length.ToString();
                    time = reply.RoundTripTime.ToString();
                    ttl = reply.Options.Ttl.ToString();
                    // New lines are prepended, so the newest result is always on top.
                    txtData.Text = address + " Bytes:" + buffef + " Time:" + time + " TTL:" + ttl + "\r\n" + txtData.Text;        //返回结果
                    Success++;      //成功次数
                }
                else
                {
                    txtData.Text = "Error:" + reply.Status.ToString() + "\r\n" + txtData.Text;      //返回请求超时
                    fail++;     //失败次数
                }
            }
            catch (Exception ex)
            {
                txtData.Text = "Error:" + ex.Message + "\r\n" + txtData.Text;     //返回出错信息
                fail++;     //失败次数
            }
            // Counted after the try/catch, so an attempt that throws still counts toward Total.
            Total++;        //总次数
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Switching modes resets the count and target to that mode's defaults, overwriting
            // whatever the user typed.
            if (radioButton_GPRS.Checked)
            {
                txtTotal.Text = "200";
                txtIP.Text = "www.baidu.com";
            }
            else if (radioButton_WIFI.Checked)
            {
                txtTotal.Text = "100";
                txtIP.Text = "192.168.1.1";
                // This local ip shadows the field. It holds the device's own 192.168 address from
                // CheckNet, or an empty string when none is found.
                string ip = WincePda.Chinese.CheckNet.getSerAP_IP();
                if (!string.IsNullOrEmpty(ip))
                {
                    txtIP.Text = ip.Substring(0, ip.LastIndexOf(".")) + ".1";
                }
            }
        }
        /// <summary>
        /// 定时执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Auto_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before the blocking Test call and restarted only afterwards, so
            // pings never overlap and each one starts 400 ms after the previous one ended.
            timer_Auto.Enabled = false;     //关闭timer_Auto
            Test();     //测试
            // With frequency 200, for example, the 200th call makes Total 200 and ends the run.
            // Complete can also already be true from btnStop_Click.
            if (frequency <= Total) Complete = true;     //超出设定次数则完成
            if (Complete)
            {       //完成执行
                ShowResults();     //显示结果
                EnbledControl(true);        //控制有效
            }
            else timer_Auto.Enabled = true;     //未完成则继续执行定时器
        }
        /// <summary>
        /// 显示结果
        /// </summary>
        private void ShowResults()
        {
            lock (resultLock)
            {
                // Skips the summary when no ping ran, which also avoids dividing by zero.
                if (Total > 0)
                {
                    // Loss is the failure share in percent, rounded to three decimals: 3 failures
                    // out of 200 give 1.5, and 1 out of 3 gives 33.333.
                    Loss = System.Math.Round((double)fail / Total * 100, 3);        //计算失败率
                    txtData.Text = "Total:" + Total.ToString() + "\r\nSuccess:" + Success.ToString() + "\r\nFailed:" + fail.ToString() + "\r\nLoss:" + Loss.ToString() + "%";        //Ping结果
                }
            }
        }
        /// <summary>
        /// 控件是否有效
        /// </summary>
        /// <param name="enbled"></param>
        private void EnbledControl(bool enbled)
        {
            txtIP.Enabled = enbled;
            btnPing.Enabled = enbled;
            radioButton_GPRS.Enabled = enbled;
            radioButton_WIFI.Enabled = enbled;
            txtTotal.Enabled = enbled;
        }
        /// <summary>
        /// 判断是IP地址
        /// </summary>
        /// <param name="ip">被验证字符</param>
        /// <returns></returns>
        public static bool IsIPAddress(String ip)
        {
            try
            {
                if (!String.IsNullOrEmpty(ip) && ip.Length >= 7 && ip.Length <= 15)
                {
                    String num = @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$";
                    Regex rx = new Regex(num, RegexOptions.IgnoreCase);
                    return rx.IsMatch(ip);
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 判断字符是URL
        /// </summary>
        /// <param name="str_url"></param>
        /// <returns></returns>
        public bool IsUrl(String str_url)
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 判断是数字
        /// </summary>
        /// <param name="frequency">被验证字符</param>
        /// <returns></returns>
        public bool IsNumber(String frequency)
        {
            try
            {
                if (String.IsNullOrEmpty(frequency)) return false;
                // Accepts a positive integer with an optional leading plus and no leading zero:
                // "+5" and "200" pass, while "0", "007" and "-3" fail. The MaxLength of 9 on
                // txtTotal keeps any match within int range for the TryParse in btnPing_Click.
                return Regex.IsMatch(frequency, @"^\+?[1-9][0-9]*$");
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 验证数据
        /// </summary>
        /// <param name="IP">IP</param>
        /// <param name="frequency">Ping次数</param>
        /// <returns></returns>
        private bool CheckData(string IP, String frequency)
        {
            if (IsIPAddress(IP) || IsUrl(IP))
            { }
            else
            {
                MessageBox.Show("IP or URL Error");
                return false;
            }
            // The count must be a positive whole number; a failing check shows a message and keeps
            // the run from starting.
            if (IsNumber(frequency))
            { }
            else
            {
                MessageBox.Show("Frequency must be number");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every 2000 ms, repeats the access-point lookup from FindWirelessAdapter against the
        /// stored m_wzc. Any exception is ignored, so a failed poll only leaves the old values on
        /// screen.
        /// </summary>
        private void timervalue_Tick(object sender, EventArgs e)
        {
            try
            {
                if (m_wzc == null) return;     // if the device is not in the list for some reason then bail
                foreach (var item in m_wzc.PreferredAccessPoints)
                {
                    txtAP.Text = item.Name;
                }
                foreach (var item in m_wzc.NearbyAccessPoints)
                {
                    if (item.Name == txtAP.Text)
                    {
                        txtAPvalue.Text = string.Format("({0}dB)", item.SignalStrength.Decibels);
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void FormMain_Closed(object sender, EventArgs e)
        {
            // Both timers are stopped so that no tick touches the controls after the form closes.
            timervalue.Enabled = false;
            timer_Auto.Enabled = false;

        }

        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            // F9 reaches this handler at form level because KeyPreview is set in the designer.
            if (e.KeyCode == Keys.F9)
            {

                if (apShown)
                {
                    apShown = false;
                    this.txtData.Size = new System.Drawing.Size(234, 158);

                    label1.Visible = txtAP.Visible = txtAPvalue.Visible = false;
                }
                else
                {
                    apShown = true;
                    // Shrinking txtData from 158 to 130 pixels makes it end at 237 (it starts at
                    // 107), clearing the access-point row placed at 244.
                    this.txtData.Size = new System.Drawing.Size(234, 130);
                    label1.Visible = txtAP.Visible = txtAPvalue.Visible = true;
                    // The adapter is looked up again each time the row is shown, and timervalue
                    // then keeps the values current.
                    FindWirelessAdapter();
                    timervalue.Enabled = true;
                }
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Checking Internal here fires radioButton_CheckedChanged, so the form starts with 100
            // pings to the local gateway address instead of the designer defaults.
            this.radioButton_WIFI.Checked = true;
        }
    }

}
