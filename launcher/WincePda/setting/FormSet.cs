/*
 * Records which hardware modules the terminal has. The constructor writes two registry settings,
 * asks SystemHelper for the device type, and then presets or disables check boxes for that type.
 * While the user ticks boxes, the CheckStateChanged handlers clear conflicting choices within the
 * barcode and RFID groups. Confirm deletes the configuration file named by clsXMl.fileName,
 * recreates it and appends one node for each ticked box. Cancel only sets the dialog result and
 * leaves the file untouched.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using CE_APP;
namespace WincePda.setting
{
	/// <summary>
	/// FormSet 的摘要说明。
	/// </summary>
	public class FormSet : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each module check box maps to one node written by buttonOK_Click; the labels are only
		/// group headings.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBox1D;
		private System.Windows.Forms.CheckBox checkBox2D;
		private System.Windows.Forms.CheckBox checkBox14443A;
		private System.Windows.Forms.CheckBox checkBox15693;
		private System.Windows.Forms.CheckBox checkBox125K;
		private System.Windows.Forms.CheckBox checkBoxgprs;
		private System.Windows.Forms.CheckBox checkBoxGps;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.CheckBox checkBoxUHF;
		private System.Windows.Forms.CheckBox checkBoxPsam;
		private System.Windows.Forms.CheckBox checkBoxCom;
		private System.Windows.Forms.CheckBox checkBoxCame;
		private System.Windows.Forms.CheckBox checkBoxWifi;
		private System.Windows.Forms.CheckBox checkBoxBluetooth;
		private System.Windows.Forms.CheckBox checkBoxFinger;
		private System.Windows.Forms.CheckBox checkBox2D_soft;
		private System.Windows.Forms.CheckBox checkBox14443B;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;

		/// <summary>
		/// The components container is released only when disposing is true and it is not null, and
		/// then the base form releases its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.checkBox1D = new System.Windows.Forms.CheckBox();
            this.checkBox2D = new System.Windows.Forms.CheckBox();
            this.checkBox14443A = new System.Windows.Forms.CheckBox();
            this.checkBox15693 = new System.Windows.Forms.CheckBox();
            this.checkBox125K = new System.Windows.Forms.CheckBox();
            this.checkBoxgprs = new System.Windows.Forms.CheckBox();
            this.checkBoxGps = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxUHF = new System.Windows.Forms.CheckBox();
            this.checkBoxPsam = new System.Windows.Forms.CheckBox();
            this.checkBoxCom = new System.Windows.Forms.CheckBox();
            this.checkBoxCame = new System.Windows.Forms.CheckBox();
            this.checkBoxWifi = new System.Windows.Forms.CheckBox();
            this.checkBoxBluetooth = new System.Windows.Forms.CheckBox();
            this.checkBoxFinger = new System.Windows.Forms.CheckBox();
            this.checkBox2D_soft = new System.Windows.Forms.CheckBox();
            this.checkBox14443B = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // checkBox1D
            // 
            this.checkBox1D.Location = new System.Drawing.Point(15, 19);
            this.checkBox1D.Name = "checkBox1D";
            this.checkBox1D.Size = new System.Drawing.Size(77, 20);
            this.checkBox1D.TabIndex = 1;
            this.checkBox1D.Text = "1D";
            this.checkBox1D.CheckStateChanged += new System.EventHandler(this.checkBox1D_CheckStateChanged);
            // 
            // checkBox2D
            // 
            this.checkBox2D.Location = new System.Drawing.Point(15, 39);
            this.checkBox2D.Name = "checkBox2D";
            this.checkBox2D.Size = new System.Drawing.Size(77, 20);
            this.checkBox2D.TabIndex = 2;
            this.checkBox2D.Text = "2D";
            this.checkBox2D.CheckStateChanged += new System.EventHandler(this.checkBox2D_CheckStateChanged);
            // 
            // checkBox14443A
            // 
            this.checkBox14443A.Location = new System.Drawing.Point(15, 119);
            this.checkBox14443A.Name = "checkBox14443A";
            this.checkBox14443A.Size = new System.Drawing.Size(77, 20);
            this.checkBox14443A.TabIndex = 3;
            this.checkBox14443A.Text = "14443A";
            this.checkBox14443A.CheckStateChanged += new System.EventHandler(this.checkBox14443A_CheckStateChanged);
            // 
            // checkBox15693
            // 
            this.checkBox15693.Location = new System.Drawing.Point(15, 159);
            this.checkBox15693.Name = "checkBox15693";
            this.checkBox15693.Size = new System.Drawing.Size(66, 20);
            this.checkBox15693.TabIndex = 4;
            this.checkBox15693.Text = "15693";
            this.checkBox15693.CheckStateChanged += new System.EventHandler(this.checkBox15693_CheckStateChanged);
            // 
            // checkBox125K
            // 
            this.checkBox125K.Location = new System.Drawing.Point(15, 99);
            this.checkBox125K.Name = "checkBox125K";
            this.checkBox125K.Size = new System.Drawing.Size(77, 20);
            this.checkBox125K.TabIndex = 5;
            this.checkBox125K.Text = "125K";
            this.checkBox125K.CheckStateChanged += new System.EventHandler(this.checkBox125K_CheckStateChanged);
            // 
            // checkBoxgprs
            // 
            this.checkBoxgprs.Location = new System.Drawing.Point(117, 39);
            this.checkBoxgprs.Name = "checkBoxgprs";
            this.checkBoxgprs.Size = new System.Drawing.Size(89, 20);
            this.checkBoxgprs.TabIndex = 6;
            this.checkBoxgprs.Text = "GPRS";
            // 
            // checkBoxGps
            // 
            this.checkBoxGps.Location = new System.Drawing.Point(117, 99);
            this.checkBoxGps.Name = "checkBoxGps";
            this.checkBoxGps.Size = new System.Drawing.Size(111, 20);
            this.checkBoxGps.TabIndex = 7;
            this.checkBoxGps.Text = "GPS";
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(100, 238);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(60, 26);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "Confirm";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonCancel.Location = new System.Drawing.Point(166, 238);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(64, 26);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // checkBoxUHF
            // 
            this.checkBoxUHF.Location = new System.Drawing.Point(15, 179);
            this.checkBoxUHF.Name = "checkBoxUHF";
            this.checkBoxUHF.Size = new System.Drawing.Size(89, 20);
            this.checkBoxUHF.TabIndex = 10;
            this.checkBoxUHF.Text = "UHF";
            this.checkBoxUHF.CheckStateChanged += new System.EventHandler(this.checkBoxUHF_CheckStateChanged);
            // 
            // checkBoxPsam
            // 
            this.checkBoxPsam.Location = new System.Drawing.Point(117, 119);
            this.checkBoxPsam.Name = "checkBoxPsam";
            this.checkBoxPsam.Size = new System.Drawing.Size(111, 20);
            this.checkBoxPsam.TabIndex = 11;
            this.checkBoxPsam.Text = "PSAM";
            // 
            // checkBoxCom
            // 
            this.checkBoxCom.Location = new System.Drawing.Point(117, 159);
            this.checkBoxCom.Name = "checkBoxCom";
            this.checkBoxCom.Size = new System.Drawing.Size(111, 20);
            this.checkBoxCom.TabIndex = 13;
            this.checkBoxCom.Text = "Serial test";
            this.checkBoxCom.Visible = false;
            // 
            // checkBoxCame
            // 
            this.checkBoxCame.Location = new System.Drawing.Point(117, 139);
            this.checkBoxCame.Name = "checkBoxCame";
            this.checkBoxCame.Size = new System.Drawing.Size(111, 20);
            this.checkBoxCame.TabIndex = 14;
            this.checkBoxCame.Text = "Camera";
            // 
            // checkBoxWifi
            // 
            this.checkBoxWifi.Location = new System.Drawing.Point(117, 19);
            this.checkBoxWifi.Name = "checkBoxWifi";
            this.checkBoxWifi.Size = new System.Drawing.Size(91, 20);
            this.checkBoxWifi.TabIndex = 15;
            this.checkBoxWifi.Text = "WIFI";
            // 
            // checkBoxBluetooth
            // 
            this.checkBoxBluetooth.Location = new System.Drawing.Point(117, 59);
            this.checkBoxBluetooth.Name = "checkBoxBluetooth";
            this.checkBoxBluetooth.Size = new System.Drawing.Size(91, 20);
            this.checkBoxBluetooth.TabIndex = 16;
            this.checkBoxBluetooth.Text = "Bluetooth";
            // 
            // checkBoxFinger
            // 
            this.checkBoxFinger.Location = new System.Drawing.Point(15, 216);
            this.checkBoxFinger.Name = "checkBoxFinger";
            this.checkBoxFinger.Size = new System.Drawing.Size(106, 20);
            this.checkBoxFinger.TabIndex = 17;
            this.checkBoxFinger.Text = "Fingerprint";
            this.checkBoxFinger.CheckStateChanged += new System.EventHandler(this.checkBoxFinger_CheckStateChanged);
            // 
            // checkBox2D_soft
            // 
            this.checkBox2D_soft.Location = new System.Drawing.Point(15, 59);
            this.checkBox2D_soft.Name = "checkBox2D_soft";
            this.checkBox2D_soft.Size = new System.Drawing.Size(83, 20);
            this.checkBox2D_soft.TabIndex = 19;
            this.checkBox2D_soft.Text = "2D_S";
            this.checkBox2D_soft.CheckStateChanged += new System.EventHandler(this.checkBox2D_soft_CheckStateChanged);
            // 
            // checkBox14443B
            // 
            this.checkBox14443B.Location = new System.Drawing.Point(15, 139);
            this.checkBox14443B.Name = "checkBox14443B";
            this.checkBox14443B.Size = new System.Drawing.Size(83, 20);
            this.checkBox14443B.TabIndex = 21;
            this.checkBox14443B.Text = "14443B";
            this.checkBox14443B.CheckStateChanged += new System.EventHandler(this.checkBox14443B_CheckStateChanged);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.IndianRed;
            this.label1.Location = new System.Drawing.Point(15, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 20);
            this.label1.Text = "Barcode:";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.IndianRed;
            this.label2.Location = new System.Drawing.Point(15, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 20);
            this.label2.Text = "RFID:";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.IndianRed;
            this.label3.Location = new System.Drawing.Point(17, 198);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 20);
            this.label3.Text = "FringerPrint:";
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.IndianRed;
            this.label4.Location = new System.Drawing.Point(117, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 20);
            this.label4.Text = "NetWork:";
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.IndianRed;
            this.label5.Location = new System.Drawing.Point(117, 82);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 20);
            this.label5.Text = "Other:";
            // 
            // FormSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBox14443B);
            this.Controls.Add(this.checkBox2D_soft);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBox15693);
            this.Controls.Add(this.checkBoxFinger);
            this.Controls.Add(this.checkBoxBluetooth);
            this.Controls.Add(this.checkBoxWifi);
            this.Controls.Add(this.checkBoxCame);
            this.Controls.Add(this.checkBoxCom);
            this.Controls.Add(this.checkBoxPsam);
            this.Controls.Add(this.checkBoxUHF);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.checkBoxGps);
            this.Controls.Add(this.checkBoxgprs);
            this.Controls.Add(this.checkBox125K);
            this.Controls.Add(this.checkBox14443A);
            this.Controls.Add(this.checkBox2D);
            this.Controls.Add(this.checkBox1D);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSet";
            this.Text = "Please select the congfiguration";
            this.ResumeLayout(false);

		}
		#endregion
        public FormSet()
		{
			InitializeComponent();

            setWifiValue(65);//设置WIFI信号阈值65
            setIEValue(0);//开启IE功能

            // GetDeviceType must run before readTypeEnable and before any handler fires, because
            // both read SystemHelper.CurrentDeviceType.
            SystemHelper.GetDeviceType();
            readTypeEnable();
		}
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 设置当前设备类型，确定支持哪些模块
        /// </summary>
        public void readTypeEnable()
        {
            // WIFI is ticked on every model, and Bluetooth is also ticked on iPad and iPDA1s. iPad
            // disables 125K, UHF, fingerprint, GPS and serial test, and iPDA1s disables 2D. A
            // disabled box starts unchecked and nothing here ticks it, so its node is never
            // written.
            if (SystemHelper.CurrentDeviceType == DeviceType.iPDA1)
            {
                checkBoxWifi.Checked = true;
            }
            else if (SystemHelper.CurrentDeviceType == DeviceType.iPad)
            {
                checkBox125K.Enabled = checkBoxUHF.Enabled = checkBoxFinger.Enabled = checkBoxGps.Enabled = checkBoxCom.Enabled = false;

                checkBoxWifi.Checked = checkBoxBluetooth.Checked = true;
            }
            else if (SystemHelper.CurrentDeviceType == DeviceType.iPDA1s)
            {
                checkBox2D.Enabled = false;
                checkBoxWifi.Checked = checkBoxBluetooth.Checked = true;

            }
            else
            {
                checkBoxWifi.Checked = true;
            }
        }
        /// <summary>
        /// Builds the configuration from scratch: CreateXmlConfigFile makes a new file with the
        /// "EN" argument, and AddXmlNode appends entries in the fixed order below, with WIFI first
        /// whatever its place on screen.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Deleting first stops modules that were ticked in an earlier save from surviving.
                if (File.Exists(clsXMl.fileName))
                {
                    File.Delete(clsXMl.fileName);
                }
                clsXMl.CreateXmlConfigFile("EN");

                if (checkBoxWifi.Checked)
                {
                    clsXMl.AddXmlNode("WIFI", fm_function.wifiDemo, fm_imageIndex.imageWifi);
                }
                if (checkBox1D.Checked)
                {
                    clsXMl.AddXmlNode("1D Barcode", fm_function.barcode_1D, fm_imageIndex.image1D);
                }
                if (checkBox2D.Checked)
                {
                    clsXMl.AddXmlNode("2D Barcode", fm_function.barcode_2D, fm_imageIndex.image2D);
                }
                if (checkBox2D_soft.Checked)
                {
                    clsXMl.AddXmlNode("2D Barcode S", fm_function.barcode_2Dsoft, fm_imageIndex.image2D_soft);
                }
                if (checkBox14443A.Checked)
                {
                    // 14443A, 14443B, 15693 and 125K all pass the RFID image as the third argument, so only
                    // their first two arguments tell them apart.
                    clsXMl.AddXmlNode("14443A", fm_function.iso14443A, fm_imageIndex.imageRFID);
                }
                if (checkBox14443B.Checked)
                {
                    clsXMl.AddXmlNode("14443B", fm_function.iso14443B, fm_imageIndex.imageRFID);
                }
                if (checkBox15693.Checked)
                {
                    clsXMl.AddXmlNode("15693", fm_function.iso15693, fm_imageIndex.imageRFID);
                }
                if (checkBox125K.Checked)
                {
                    clsXMl.AddXmlNode("125K", fm_function.iso125K, fm_imageIndex.imageRFID);
                }

                if (checkBoxgprs.Checked)
                {
                    clsXMl.AddXmlNode("GPRS", fm_function.gprsDemo, fm_imageIndex.imageGprs);
                }
                if (checkBoxGps.Checked)
                {
                    clsXMl.AddXmlNode("GPS", fm_function.gpsDemo, fm_imageIndex.imageGps);
                }
                if (checkBoxPsam.Checked)
                {
                    clsXMl.AddXmlNode("Psam", fm_function.iPsam, fm_imageIndex.psam);
                }
                if (checkBoxCame.Checked)
                {
                    clsXMl.AddXmlNode("Camera", fm_function.iCamera, fm_imageIndex.imageCamera);
                }
                if (checkBoxBluetooth.Checked)
                {
                    clsXMl.AddXmlNode("Bluetooth", fm_function.bluetooth, fm_imageIndex.imageBluetooth);
                }
                if (checkBoxCom.Checked)
                {
                    clsXMl.AddXmlNode("Serial Test", fm_function.iComTest, fm_imageIndex.iCom);
                }
                if (checkBoxUHF.Checked)
                {
                    clsXMl.AddXmlNode("UHF", fm_function.iUHF, fm_imageIndex.imageUHF);
                }
                if (checkBoxFinger.Checked)
                {
                    clsXMl.AddXmlNode("Fingerprint", fm_function.iFinger, fm_imageIndex.iFingerprint);
                }

                // Close runs only when every write succeeded; an exception skips it, is shown, and
                // leaves the dialog open (not OK) with whatever part of the file was already written.
                GC.Collect();
                this.Close();
            }
            catch (Exception ex)
            {
                this.DialogResult = DialogResult.None;
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// 设置WIFI信号阈值
        /// </summary>
        /// <param name="n">设置WIFI的信号阈值:0至100(100最好),32强信号，65一般信号</param>
        /// <returns></returns>
        public bool setWifiValue(int n)
        {
            // Out-of-range input returns false before the registry is touched: 120 or -1 returns
            // false, while 65 is written as a DWORD.
            if (n > 100 || n < 0)
            {
                return false;
            }
            try
            {
                RegistryKey root = Registry.LocalMachine;
                // OpenSubKey returns null when the key is missing, so SetValue then throws and the
                // catch returns false.
                RegistryKey sub = root.OpenSubKey(@"Comm\JaguarGSP1\Parms", true);//WIFI参数项位置

                sub.SetValue("LowRssiThd", n, RegistryValueKind.DWord);//将信号阈值设为n
                sub.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 设置IE选项
        /// </summary>
        /// <param name="n">设置IE参数，0允许运行Active文本，1为禁止运行</param>
        /// <returns></returns>
        public bool setIEValue(int n)
        {
            // A missing key returns false; nothing here catches an exception, so a failed write
            // reaches the caller, which is the constructor; otherwise the method returns true.
            RegistryKey root = Registry.LocalMachine;
            RegistryKey sub = root.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\3", true);//IE参数项位置
            if (sub == null) return false;
            sub.SetValue("1407", n, RegistryValueKind.DWord);
            sub.Close();
            return true;
        }

        /// <summary>
        /// The three barcode boxes exclude one another: ticking one clears the other two. Clearing
        /// re-enters their handlers, which do nothing because those boxes are now unchecked, so the
        /// cascade stops after one level.
        /// </summary>
        private void checkBox1D_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBox1D.Checked)
            {
                checkBox2D.Checked = false;
                checkBox2D_soft.Checked=false;
            }
        }

        private void checkBox2D_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBox2D.Checked)
            {
                checkBox1D.Checked = false;
                checkBox2D_soft.Checked = false;
            }
        }

        private void checkBox2D_soft_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBox2D_soft.Checked)
            {
                checkBox1D.Checked = false;
                checkBox2D.Checked = false;
            }
        }

        /// <summary>
        /// On every model, ticking 125K clears all three HF boxes but leaves UHF as it is.
        /// </summary>
        private void checkBox125K_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBox125K.Checked)
            {
                checkBox14443A.Checked = false;
                checkBox14443B.Checked = false;
                checkBox15693.Checked = false;
 
            }
        }

        /// <summary>
        /// HF boxes clear 125K and UHF, except on iPDA1s. On iPDA1s, ticking 14443A and then 125K
        /// leaves only 125K ticked, while ticking 125K and then 14443A leaves both ticked.
        /// </summary>
        private void checkBox15693_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBox15693.Checked)
            {
                if (SystemHelper.CurrentDeviceType != DeviceType.iPDA1s)
                {
                    checkBox125K.Checked = false;
                    checkBoxUHF.Checked = false;
                }
            }
        }

        /// <summary>
        /// Setting DialogResult closes a form shown modally, and the configuration file stays
        /// unchanged.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Same rule as checkBox15693: outside iPDA1s, an HF choice clears 125K and UHF.
        /// </summary>
        private void checkBox14443A_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBox14443A.Checked)
            {
                if (SystemHelper.CurrentDeviceType != DeviceType.iPDA1s)
                {
                    checkBox125K.Checked = false;
                    checkBoxUHF.Checked = false;
                }
            }
        }

        private void checkBox14443B_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBox14443B.Checked)
            {
                if (SystemHelper.CurrentDeviceType != DeviceType.iPDA1s)
                {
                    checkBox125K.Checked = false;
                    checkBoxUHF.Checked = false;
                }
            }
        }

        /// <summary>
        /// Ticking UHF clears nothing on any model, so it can stay ticked next to 125K or an HF box
        /// until an HF box is ticked later outside iPDA1s.
        /// </summary>
        private void checkBoxUHF_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxUHF.Checked)
            {
                if (SystemHelper.CurrentDeviceType != DeviceType.iPDA1s)
                {
                }
            }

        }

        /// <summary>
        /// Ticking the fingerprint box changes no other box.
        /// </summary>
        private void checkBoxFinger_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxFinger.Checked)
            {
            }
        }       
	}
}
