/*
 * Runs a single-instance Windows CE ping tester that sends pings one at a time from a UI timer and
 * logs each reply in a text box. Main uses a named auto-reset event to refuse a second launch. The
 * Ping button checks the input, resets the counters and starts the timer. Each tick runs one
 * synchronous ping, updates the counters, and either re-arms the timer or ends the run. A finished
 * or stopped run replaces the log with totals and a loss percentage.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using OpenNETCF.Net.NetworkInformation;

namespace PingTest
{
    static class Program
    {
       [DllImport("coredll.dll")]
public static extern IntPtr CreateEvent(IntPtr lpEventAttributes, [MarshalAs(UnmanagedType.Bool)]Boolean bManualReset,
[MarshalAs(UnmanagedType.Bool)]Boolean bInitialState, [MarshalAs(UnmanagedType.LPWStr)]String lpName); //创建事件
        
[DllImport("coredll.dll", SetLastError = true)]
public static extern int WaitForSingleObject(IntPtr Handle, int Wait); //查询事件是否创建

        [MTAThread]
        static void Main()
        {
            // The event is auto-reset and starts signaled, so the first process's zero-timeout
            // wait succeeds and clears it. A later process opens the same named event, finds it
            // unsignaled and gets a non-zero result.
            IntPtr stateEvent = CreateEvent(IntPtr.Zero, false, true, "pingTest"); //创建全局事件“pingTest“
            if ((WaitForSingleObject(stateEvent, 0)) != 0)//查询程序是否已经运行，运行时不再次启动
            {
                MessageBox.Show("Programs are running!");
            }
            else
                Application.Run(new FormMain());
        }


        

    }
}

namespace PingTest
{
    public class FormMain : Form
    {
        private System.ComponentModel.IContainer components = null;   

        /// <summary>
        /// The form reuses one Ping instance for every Test call.
        /// </summary>
        Ping p = new Ping();
        string address = "";
        string buffef = "";
        string time = "";
        string ttl = "";

        int Total = 0;
        int Success = 0;
        int fail = 0;
        double Loss = 0;
        string ip = "";
        int frequency = 0;

        /// <summary>
        /// Set either when the requested count is reached or by Stop. The tick handler reads it to
        /// decide whether to re-arm the timer.
        /// </summary>
        bool Complete = false;//End

        /// <summary>
        /// Test sends the ASCII bytes of this string as the echo payload, but only in WiFi mode.
        /// </summary>
        string data = "yyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyyhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhhwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwwww1234567890123456";
        /// <summary>
        /// Sets a TTL of 128 and leaves the don't-fragment flag off. Used only for WiFi pings.
        /// </summary>
        PingOptions po = new PingOptions(128, false);
        PingReply reply = null;

        object resultLock = new object(); 
        
        //控件定义
        private Label lblIP;
        private TextBox txtIP;
        private Button btnPing;
        private TextBox txtData;
        private RadioButton radioButton_GPRS;
        private RadioButton radioButton_WIFI;
        private Label lblTotal;
        private TextBox txtTotal;
        private Button btnStop;
        private Timer timer_Auto;

        public FormMain()
        {
            InitializeComponent();

        }

    
        private void btnPing_Click(object sender, EventArgs e)
        {
            ip = txtIP.Text.Trim();//页面IP
            // If parsing fails, frequency stays 0, and CheckData then rejects "0". For example,
            // "abc" becomes "0" and is refused, while "007" becomes "7" and is accepted.
            // txtTotal's MaxLength of 9 keeps the value within int range.
            int.TryParse(txtTotal.Text.Trim(), out frequency);//页面总次数

            if (CheckData(ip, frequency.ToString()))
            {
                Complete = false;//开始

                txtData.Text = "";
                Total = 0;
                Success = 0;
                fail = 0;

                // Stop is left enabled so the run can be cancelled while it is going.
                EnbledControl(false);
                timer_Auto.Enabled = true;

            }        
        }

        //停止
        private void btnStop_Click(object sender, EventArgs e)
        {
            Complete=true;//结束
            // Ticks run on the UI thread, so this click can never interleave with a Test call in
            // progress.
            timer_Auto.Enabled = false;

            ShowResults();
            EnbledControl(true);
        }

        //Ping Test
        private void Test()
        {
            try
            {
                if (radioButton_GPRS.Checked)
                {
                    // GPRS mode sends the default payload with a 2000 ms timeout. WiFi mode sends
                    // the custom payload with a 100 ms timeout.
                    reply = p.Send(ip, 2000);
                }
                else//wifi ping
                {
                    reply = p.Send(ip,
                    System.Text.Encoding.ASCII.GetBytes(data),
                    100, po);
                }

                // Keeps the log short: once it passes 1500 characters it is wiped before the next
                // line is added.
                if (txtData.Text.Length > 1500)
                {
                    txtData.Text = "";
                }

                if (reply.Status == IPStatus.Success)//test success
                {
                    address = reply.Address.ToString();
                    buffef = reply.Buffer.Length.ToString();
                    time = reply.RoundTripTime.ToString();
                    ttl = reply.Options.Ttl.ToString();
                    // New lines are prepended, so the newest result is at the top.
                    txtData.Text = address + " Bytes:" + buffef + " Time:" + time + " TTL:" + ttl + "\r\n" + txtData.Text;//show results
                    Success++;
                }
                else//test fail
                {
                    txtData.Text = "Error:" + reply.Status.ToString() + "\r\n" + txtData.Text;//show results
                    fail++;
                }

            }
            catch (Exception ea)
            {
                // An exception from Send counts as a failure, just like a non-success status.
                txtData.Text = "Error:" + ea.Message + "\r\n" + txtData.Text;//show results
                fail++;
            }
            // Total goes up once per attempt, whatever the outcome.
            Total++;

        }

        /// <summary>
        /// Both radio buttons share this handler, which fills in a preset target and count for the
        /// selected mode.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButton_GPRS.Checked)
            {
                txtTotal.Text = "500";
                txtIP.Text = "202.96.134.134";
            }
            else if (radioButton_WIFI.Checked)
            {
                txtTotal.Text = "100";
                txtIP.Text = "192.168.1.1";
            }
        }

        private void timer_Auto_Tick(object sender, EventArgs e)
        {
            // The timer is disabled while the ping blocks, so no second tick can queue up. The
            // next ping comes one 2000 ms interval after this one finishes.
            timer_Auto.Enabled = false;
            Test();

            // For example, with frequency 3 the third call to Test makes Total 3, which ends the
            // run.
            if (frequency <= Total) { Complete = true;}

            if (Complete)
            {
                ShowResults(); EnbledControl(true);
            }
            else
            {
                timer_Auto.Enabled = true;
            }
        }

        /// <summary>
        /// 结果显示
        /// </summary>
        private void ShowResults()
        {

            lock (resultLock)
            {
                if (Total > 0)
                {
                    // For example, 1 failure out of 3 gives 33.333.
                    Loss = Math.Round((double)fail / Total * 100.000, 3);//丢包率
                    // Replaces the whole log with the summary. If Stop is pressed before any ping
                    // has run, Total is 0 and the box is left unchanged.
                    txtData.Text = "Total:" + Total.ToString() + "\r\nSuccess:" + Success.ToString() + "\r\nFailed:" + fail.ToString() + "\r\nLoss:" + Loss.ToString() + "%";
                }
            }
        }

        /// <summary>
        /// 控件启用/禁用设置
        /// </summary>
        /// <param name="enbled">true：启用；false：禁用</param>
        private void EnbledControl(bool enbled)
        {
            txtIP.Enabled = enbled;
            btnPing.Enabled = enbled;
            radioButton_GPRS.Enabled = enbled;
            radioButton_WIFI.Enabled = enbled;
            txtTotal.Enabled = enbled;
        }

 
        public static Boolean IsIPAddress(String ip)
        {
            try
            {
                if (string.IsNullOrEmpty(ip) || ip.Length < 7 || ip.Length > 15) return false;
                String pattern = @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$"; return Regex.IsMatch(ip, pattern, RegexOptions.IgnoreCase);
            }
            catch (Exception)
            {
                return (false);
            }
        }

        public bool IsUrl(string str_url)
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                return (false);
            }
        }
        /// <summary>
        /// 判断是否为正整数
        /// </summary>
        /// <param name="frequency">传入需判断的字符串,是数字则返回true,否则返回false</param>
        public bool IsNumber(string frequency)
        {
            try
            {
                if (string.IsNullOrEmpty(frequency)) return false;
                // Requires a leading digit from 1 to 9, so "0", "-5" and "" are rejected and "+12"
                // is accepted.
                return Regex.IsMatch(frequency, @"^\+?[1-9][0-9]*$");
            }
            catch (Exception)
            {
                return (false);
            }
        }

        /// <summary>
        /// 检查数据输入是否正确
        /// </summary>
        /// <param name="IP">IP:IP地址 URL:Url地址</param>
        /// <param name="frequency">测试频率</param>
        private bool CheckData(string IP, string frequency)
        {
            // The IP check applies only while the label reads "IP:", which is the text
            // InitializeComponent gives it.
            if (lblIP.Text == "IP:")
            {
                if (!IsIPAddress(IP))
                {
                    MessageBox.Show("IP Error"); return false;
                }
            }
            else
            {
                if (!IsUrl(IP))
                {
                    MessageBox.Show("URL Error"); return false;
                }
            }
            if (!IsNumber(frequency))
            {
                MessageBox.Show("Frequency must be number"); return false;
            }

            return true;

        }

        #region 窗体
        
        [DllImport("coredll.dll")]
public static extern IntPtr CreateEvent(IntPtr lpEventAttributes, [MarshalAs(UnmanagedType.Bool)]Boolean bManualReset,
[MarshalAs(UnmanagedType.Bool)]Boolean bInitialState, [MarshalAs(UnmanagedType.LPWStr)]String lpName); //创建事件
        
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern int WaitForSingleObject(IntPtr Handle, int Wait); //查询事件是否创建


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// GPRS is checked here before its CheckedChanged handler is attached, so no handler runs
        /// during setup. The starting target and count are typed in directly and match the GPRS
        /// preset.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.btnPing = new System.Windows.Forms.Button();
            this.txtData = new System.Windows.Forms.TextBox();
            this.radioButton_GPRS = new System.Windows.Forms.RadioButton();
            this.radioButton_WIFI = new System.Windows.Forms.RadioButton();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.timer_Auto = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // lblIP
            // 
            this.lblIP.Location = new System.Drawing.Point(24, 9);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(100, 20);
            this.lblIP.Text = "IP:";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(47, 6);
            this.txtIP.Multiline = true;
            this.txtIP.Name = "txtIP";
            this.txtIP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtIP.Size = new System.Drawing.Size(171, 23);
            this.txtIP.TabIndex = 1;
            this.txtIP.Text = "202.96.134.134";
            // 
            // btnPing
            // 
            this.btnPing.Location = new System.Drawing.Point(3, 106);
            this.btnPing.Name = "btnPing";
            this.btnPing.Size = new System.Drawing.Size(69, 23);
            this.btnPing.TabIndex = 2;
            this.btnPing.Text = "ping";
            this.btnPing.Click += new System.EventHandler(this.btnPing_Click);
            // 
            // txtData
            // 
            this.txtData.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtData.Location = new System.Drawing.Point(3, 130);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtData.Size = new System.Drawing.Size(234, 142);
            this.txtData.TabIndex = 3;
            // 
            // radioButton_GPRS
            // 
            this.radioButton_GPRS.Checked = true;
            this.radioButton_GPRS.Location = new System.Drawing.Point(121, 64);
            this.radioButton_GPRS.Name = "radioButton_GPRS";
            this.radioButton_GPRS.Size = new System.Drawing.Size(116, 20);
            this.radioButton_GPRS.TabIndex = 8;
            this.radioButton_GPRS.Text = "GPRS_Ping";
            this.radioButton_GPRS.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_WIFI
            // 
            this.radioButton_WIFI.Location = new System.Drawing.Point(17, 64);
            this.radioButton_WIFI.Name = "radioButton_WIFI";
            this.radioButton_WIFI.Size = new System.Drawing.Size(101, 20);
            this.radioButton_WIFI.TabIndex = 9;
            this.radioButton_WIFI.TabStop = false;
            this.radioButton_WIFI.Text = "WiFi_Ping";
            this.radioButton_WIFI.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(3, 38);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(100, 20);
            this.lblTotal.Text = "Total:";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(47, 35);
            this.txtTotal.MaxLength = 9;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(171, 23);
            this.txtTotal.TabIndex = 12;
            this.txtTotal.Text = "500";
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(82, 105);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(72, 23);
            this.btnStop.TabIndex = 13;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // timer_Auto
            // 
            this.timer_Auto.Interval = 2000;
            this.timer_Auto.Tick += new System.EventHandler(this.timer_Auto_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 276);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.btnPing);
            this.Controls.Add(this.radioButton_WIFI);
            this.Controls.Add(this.radioButton_GPRS);
            this.Controls.Add(this.txtData);
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "Ping_Test";
            this.ResumeLayout(false);
        }
        #endregion


        
    }
}
