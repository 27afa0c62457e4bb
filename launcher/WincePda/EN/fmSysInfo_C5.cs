/*
 * The "Device Info" tile: the handheld's model, operating system, MAC address and IP addresses,
 * and a button that opens the equipment configuration the test service holds for this MAC
 * (WincePda.SysInfo.Fm_Device).
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using WincePda.SysInfo;

namespace WincePda.EN
{
    public partial class fmSysInfo_C5 : Form
    {
        public fmSysInfo_C5()
        {
            InitializeComponent();
        }

        private void fmSysInfo_C5_Load(object sender, EventArgs e)
        {
            lblModel.Text = "Model: " + SystemHelper.CurrentDeviceType.ToString();
            lblOS.Text = "OS: " + Environment.OSVersion.ToString();
            lblMac.Text = "MAC: " + Win32.getMac();
            lblIP.Text = "IP: " + getIP();
        }

        /// <summary>
        /// The device's IPv4 addresses, separated by ","
        /// </summary>
        private static string getIP()
        {
            List<string> ips = new List<string>();
            try
            {
                foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                        ips.Add(ip.ToString());
                }
            }
            catch (Exception) { }
            return ips.Count == 0 ? "none" : string.Join(",", ips.ToArray());
        }

        private void btnDevice_Click(object sender, EventArgs e)
        {
            Fm_Device fd = new Fm_Device();
            fd.ShowDialog();
            fd.Dispose();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
