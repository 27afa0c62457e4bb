namespace PingTest
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class FormMain : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Button btnPing;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.RadioButton radioButton_GPRS;
        private System.Windows.Forms.RadioButton radioButton_WIFI;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Timer timer_Auto;
        private System.Windows.Forms.Timer timervalue;
        private System.Windows.Forms.TextBox txtAPvalue;
        private System.Windows.Forms.TextBox txtAP;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.timervalue = new System.Windows.Forms.Timer();
            this.txtAPvalue = new System.Windows.Forms.TextBox();
            this.txtAP = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblIP
            // 
            this.lblIP.Location = new System.Drawing.Point(19, 5);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(100, 20);
            this.lblIP.Text = "IP:";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(42, 2);
            this.txtIP.Name = "txtIP";
            this.txtIP.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtIP.Size = new System.Drawing.Size(181, 23);
            this.txtIP.TabIndex = 1;
            this.txtIP.Text = "www.baidu.com";
            // 
            // btnPing
            // 
            this.btnPing.Location = new System.Drawing.Point(12, 78);
            this.btnPing.Name = "btnPing";
            this.btnPing.Size = new System.Drawing.Size(86, 23);
            this.btnPing.TabIndex = 2;
            this.btnPing.Text = "ping";
            this.btnPing.Click += new System.EventHandler(this.btnPing_Click);
            // 
            // txtData
            // 
            this.txtData.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtData.Location = new System.Drawing.Point(0, 107);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtData.Size = new System.Drawing.Size(234, 158);
            this.txtData.TabIndex = 3;
            // 
            // radioButton_GPRS
            // 
            this.radioButton_GPRS.Location = new System.Drawing.Point(135, 56);
            this.radioButton_GPRS.Name = "radioButton_GPRS";
            this.radioButton_GPRS.Size = new System.Drawing.Size(96, 20);
            this.radioButton_GPRS.TabIndex = 8;
            this.radioButton_GPRS.TabStop = false;
            this.radioButton_GPRS.Text = "External";
            this.radioButton_GPRS.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_WIFI
            // 
            this.radioButton_WIFI.Location = new System.Drawing.Point(3, 56);
            this.radioButton_WIFI.Name = "radioButton_WIFI";
            this.radioButton_WIFI.Size = new System.Drawing.Size(101, 20);
            this.radioButton_WIFI.TabIndex = 9;
            this.radioButton_WIFI.TabStop = false;
            this.radioButton_WIFI.Text = "Internal";
            this.radioButton_WIFI.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(-2, 30);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(100, 20);
            this.lblTotal.Text = "Total:";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(42, 27);
            this.txtTotal.MaxLength = 9;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(181, 23);
            this.txtTotal.TabIndex = 12;
            this.txtTotal.Text = "200";
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(125, 78);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(82, 23);
            this.btnStop.TabIndex = 13;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // timer_Auto
            // 
            this.timer_Auto.Interval = 400;
            this.timer_Auto.Tick += new System.EventHandler(this.timer_Auto_Tick);
            // 
            // timervalue
            // 
            this.timervalue.Interval = 2000;
            this.timervalue.Tick += new System.EventHandler(this.timervalue_Tick);
            // 
            // txtAPvalue
            // 
            this.txtAPvalue.Location = new System.Drawing.Point(163, 244);
            this.txtAPvalue.Name = "txtAPvalue";
            this.txtAPvalue.Size = new System.Drawing.Size(60, 23);
            this.txtAPvalue.TabIndex = 24;
            this.txtAPvalue.Visible = false;
            // 
            // txtAP
            // 
            this.txtAP.Location = new System.Drawing.Point(29, 244);
            this.txtAP.Name = "txtAP";
            this.txtAP.Size = new System.Drawing.Size(133, 23);
            this.txtAP.TabIndex = 23;
            this.txtAP.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 246);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 20);
            this.label1.Text = "AP:";
            this.label1.Visible = false;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.radioButton_GPRS);
            this.Controls.Add(this.txtAPvalue);
            this.Controls.Add(this.txtAP);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.btnPing);
            this.Controls.Add(this.radioButton_WIFI);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtData);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "Ping_Test";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Closed += new System.EventHandler(this.FormMain_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
