/*
 * WiFi test: turns the module on and off, connects to an SSID with its key, shows the signal
 * strength and the MAC address, and sets whether a dropped link is reconnected, all through
 * ConnectWifi.
 */
using System;
using System.Windows.Forms;
using WincePda.Wifi;

namespace WincePda.EN.WIFI
{
    /// <summary>
    /// Each handler makes one ConnectWifi call and reports its outcome in labelStatus, so the label
    /// always shows the latest action only.
    /// </summary>
    public class FmWIFI : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnOn;
        private System.Windows.Forms.Button btnOff;
        private System.Windows.Forms.Label labelSSID;
        private System.Windows.Forms.TextBox txtSSID;
        private System.Windows.Forms.Label labelKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnSignal;
        private System.Windows.Forms.CheckBox chkReconnect;
        private System.Windows.Forms.Label labelMac;
        private System.Windows.Forms.Label labelStatus;
        private System.ComponentModel.IContainer components = null;

        public FmWIFI()
        {
            InitializeComponent();
            // The MAC is read once when the form is built and is not refreshed afterwards.
            labelMac.Text = "MAC: " + ConnectWifi.DorvatorGetDeviceID();
        }

        private void btnOn_Click(object sender, EventArgs e)
        {
            // Only the boolean result is shown; no further error detail is available here.
            labelStatus.Text = ConnectWifi.DorvatorOpenWIFIMoudle() ? "WiFi module on" : "WiFi module open failed";
        }

        private void btnOff_Click(object sender, EventArgs e)
        {
            labelStatus.Text = ConnectWifi.DorvatorCloseWIFIMoudle() ? "WiFi module off" : "WiFi module close failed";
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            labelStatus.Text = "Connecting...";
            Cursor.Current = Cursors.WaitCursor;
            // Both fields are trimmed before use, and the call blocks the UI thread until it
            // returns.
            int r = ConnectWifi.DorvatorConnectWifi(txtSSID.Text.Trim(), txtKey.Text.Trim());
            Cursor.Current = Cursors.Default;
            // Only a return value of 1 counts as success; any other value shows "Connect failed".
            labelStatus.Text = r == 1 ? "Connect success" : "Connect failed";
        }

        private void btnSignal_Click(object sender, EventArgs e)
        {
            // The value is shown exactly as returned, with no scaling or unit.
            labelStatus.Text = "Signal: " + ConnectWifi.DorvatorGetWifiStrength();
        }

        private void chkReconnect_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked maps to 1 and unchecked to 0, and the handler runs on every check state
            // change.
            ConnectWifi.SysWifi(chkReconnect.Checked ? 1 : 0);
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
            this.btnOn = new System.Windows.Forms.Button();
            this.btnOff = new System.Windows.Forms.Button();
            this.labelSSID = new System.Windows.Forms.Label();
            this.txtSSID = new System.Windows.Forms.TextBox();
            this.labelKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnSignal = new System.Windows.Forms.Button();
            this.chkReconnect = new System.Windows.Forms.CheckBox();
            this.labelMac = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOn
            // 
            this.btnOn.Location = new System.Drawing.Point(3, 5);
            this.btnOn.Name = "btnOn";
            this.btnOn.Size = new System.Drawing.Size(110, 25);
            this.btnOn.TabIndex = 0;
            this.btnOn.Text = "WiFi On";
            this.btnOn.Click += new System.EventHandler(this.btnOn_Click);
            // 
            // btnOff
            // 
            this.btnOff.Location = new System.Drawing.Point(125, 5);
            this.btnOff.Name = "btnOff";
            this.btnOff.Size = new System.Drawing.Size(110, 25);
            this.btnOff.TabIndex = 1;
            this.btnOff.Text = "WiFi Off";
            this.btnOff.Click += new System.EventHandler(this.btnOff_Click);
            // 
            // labelSSID
            // 
            this.labelSSID.Location = new System.Drawing.Point(3, 40);
            this.labelSSID.Name = "labelSSID";
            this.labelSSID.Size = new System.Drawing.Size(50, 20);
            this.labelSSID.Text = "SSID:";
            // 
            // txtSSID
            // 
            this.txtSSID.Location = new System.Drawing.Point(55, 38);
            this.txtSSID.Name = "txtSSID";
            this.txtSSID.Size = new System.Drawing.Size(180, 23);
            this.txtSSID.TabIndex = 2;
            // 
            // labelKey
            // 
            this.labelKey.Location = new System.Drawing.Point(3, 70);
            this.labelKey.Name = "labelKey";
            this.labelKey.Size = new System.Drawing.Size(50, 20);
            this.labelKey.Text = "Key:";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(55, 68);
            this.txtKey.Name = "txtKey";
            this.txtKey.PasswordChar = '*';
            this.txtKey.Size = new System.Drawing.Size(180, 23);
            this.txtKey.TabIndex = 3;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(3, 100);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(110, 25);
            this.btnConnect.TabIndex = 4;
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnSignal
            // 
            this.btnSignal.Location = new System.Drawing.Point(125, 100);
            this.btnSignal.Name = "btnSignal";
            this.btnSignal.Size = new System.Drawing.Size(110, 25);
            this.btnSignal.TabIndex = 5;
            this.btnSignal.Text = "Signal";
            this.btnSignal.Click += new System.EventHandler(this.btnSignal_Click);
            // 
            // chkReconnect
            // 
            this.chkReconnect.Location = new System.Drawing.Point(3, 135);
            this.chkReconnect.Name = "chkReconnect";
            this.chkReconnect.Size = new System.Drawing.Size(232, 20);
            this.chkReconnect.TabIndex = 6;
            this.chkReconnect.Text = "Reconnect when the link drops";
            this.chkReconnect.CheckStateChanged += new System.EventHandler(this.chkReconnect_CheckStateChanged);
            // 
            // labelMac
            // 
            this.labelMac.Location = new System.Drawing.Point(3, 165);
            this.labelMac.Name = "labelMac";
            this.labelMac.Size = new System.Drawing.Size(232, 20);
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(3, 195);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(232, 40);
            // 
            // FmWIFI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.btnOn);
            this.Controls.Add(this.btnOff);
            this.Controls.Add(this.labelSSID);
            this.Controls.Add(this.txtSSID);
            this.Controls.Add(this.labelKey);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnSignal);
            this.Controls.Add(this.chkReconnect);
            this.Controls.Add(this.labelMac);
            this.Controls.Add(this.labelStatus);
            this.Name = "FmWIFI";
            this.Text = "WIFI";
            this.ResumeLayout(false);
        }
    }
}
