/*
 * Drives a software barcode decoder from a form. The constructor starts the decoder and applies
 * localized labels. Load reads the code-type settings file, creating it on first run, and enables
 * or disables each listed type. The scan button, the scan key, Enter and the timer all go through
 * btnScan_Click, which calls scan() to fill a byte buffer and decode it with the encoding picked
 * in comboBox1, counting attempts and successes. Closing stops the timer before releasing the
 * decoder.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using WincePda.EN.barcode_2D_soft;

namespace _2D_S
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Passed as the timeout argument of every SoftDecoding_Scan call.
        /// </summary>
        static UInt32 iTimeout = 3000;

        /// <summary>
        /// scan() replaces this with a new 2048-byte array on each call, so the initial size never
        /// reaches the decoder.
        /// </summary>
        static Byte[] barcodeData = new Byte[2050];
        static Boolean reslut = false;
        static Int32 leng = 0;
        /// <summary>
        /// Holds the last decoded text. scan() returns it only after assigning it, so the initial
        /// value is never returned.
        /// </summary>
        static String data = "                                                                                                                                                                                          ";
        UIInfo.ControlName controlName = new UIInfo.ControlName();
        /// <summary>
        /// Type numbers (as text) from column 1 of defaulEnableCodeType; Load skips enabling these.
        /// </summary>
        List<string> codeTypeDefaultList = new List<string>();

        String barcode = "";
        Int32 total = 0;
        Int32 Success = 0;
        /// <summary>
        /// Only element 0 is used; the decoder writes the received byte count there.
        /// </summary>
        UInt32[] ReadDataSize = new UInt32[5];

#region 初始化界面
        public MainForm()
        {
            InitializeComponent();
            // Fills codeTypeDefaultList before MainForm_Load reads it.
            getDefaultCodeType();
           
            CommonClass.SoftDecoding_Init();
            CommonClass.SoftDecoding_Select_ScanMode();
            // Must run before the C3000 check below, which reads pdaDeviceType.
            CommonClass.GetPDADeviceType();
            // Loads the names that InitializationControlsName then reads through controlName.
            UIInfo.GetControlName("_2D_soft", "Barcode2D_softDemo");
            InitializationControlsName();
            // Index 0 is UTF-8, the first item added in the designer.
            comboBox1.SelectedIndex = 0;

            labelSuccess.Text = "0";
            labelSum.Text = "0";
            btnScan.Focus();
            // Path first holds the directory so CreaterDirectory gets a folder. The file name is
            // appended only afterwards, for example \App becomes \App\2D_S_CodeType.txt.
            CommonClass.Path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            CommonClass.CreaterDirectory(CommonClass.Path);
            CommonClass.Path += "\\2D_S_CodeType.txt";
           
            if (!(CommonClass.pdaDeviceType == CommonClass.PDADeviceType.C3000))
                Enabled2D();
        }
#endregion
        private void MainForm_Load(object sender, EventArgs e)
        {
            // On first run, one "name,number,1" line per entry is written, so every type starts
            // enabled except "Composite CC-A/B". The loop bound is the array's total element count
            // divided by 3.
            if (!File.Exists(CommonClass.Path))
            {
                List<string> list = new List<string>();
                for (int i = 0; i < CommonClass.strCodeType.Length / 3; i++)
                {
                    if (CommonClass.strCodeType[i, 0, 0] != "Composite CC-A/B")
                    {
                        list.Add(CommonClass.strCodeType[i, 0, 0] + "," + CommonClass.strCodeType[i, 0, 1] + "," + "1");
                    }
                }
                CommonClass.SaveFile(CommonClass.Path, list); 
            }

            //设置条码类型
            byte[] codeTypeArray = new byte[6];
            List<string> codeTypeList = new List<string>();
            CommonClass.ReadFile(CommonClass.Path, ref codeTypeList);

            for (int i = 0; i < codeTypeList.Count; i++)
            {
                // Field 2 is the flag: "1" enables, "0" disables, and any other value leaves the
                // type untouched. Each line needs at least three comma-separated fields.
                if (codeTypeList[i].Split(',')[2] == "1")
                {
                    // The match is on text, so a line "X,12,1" is skipped only if "12" itself is
                    // in the default list.
                    if (codeTypeDefaultList.Contains(codeTypeList[i].Split(',')[1]))
                    {

                    }
                    else
                    {
                        int index = int.Parse(codeTypeList[i].Split(',')[1]);
                        CommonClass.EnableCodeType(index);
                    }
                }
                else
                {
                    if (codeTypeList[i].Split(',')[2] == "0")
                    {
                        int index = int.Parse(codeTypeList[i].Split(',')[1]);
                        CommonClass.DisableCodeType(index);
                    }
                }
            }
            
            // These calls come after the file loop, so they apply last whatever the file says.
            CommonClass.EnableCodeType(0x16, 0x00);
            CommonClass.EnableCodeType(0x17, 0x37);
        }

#region 关闭窗口
        private void MainForm_Closing(object sender, CancelEventArgs e)
        {
            // The timer is stopped first so no tick can start a scan after SoftDecoding_Deinit.
            timerScan.Enabled = false;
            CommonClass.SoftDecoding_Deinit();
        }
#endregion

#region 拍照
        private void btnPhoto_Click(object sender, EventArgs e)
        {
            if (chkScan.Checked)
            {
                MessageBox.Show("请先关闭扫描!");
                return;
            }
        }
#endregion

#region 打开条码类型设置窗口
        private void btnCodeType_Click(object sender, EventArgs e)
        {
            CodeTypeForm frmCodeType = new CodeTypeForm();
            // The dialog is modal; focus returns to the scan button once it closes.
            frmCodeType.ShowDialog();

            btnScan.Focus();
        }
#endregion

#region 扫描按钮触发
        private void btnScan_Click(object sender, EventArgs e)
        {
            barcode = scan();
            // total counts every attempt and Success only non-empty results. Three scans with one
            // failure show 3 and 2. Too-long data and decode errors also come back as "" and count
            // as failures.
            total = total + 1;
            labelSum.Text = total.ToString();
            if (barcode.Equals(""))
            {
                    txt_barcode.Text = "Scan Failed!";
            }
            else
            {
                Success = Success + 1;
                try
                {
                    txt_barcode.Text = barcode;

                    labelSuccess.Text = Success.ToString();

                    if (checkBox1.Checked)
                    {
                        CommonClass.Sound.Play(1);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("btnScan_Click:" + ex.Message);
                }
            }
        }

        private void chkScan_Click(object sender, EventArgs e)
        {
            if (chkScan.Checked)
            {
                // Counters reset when continuous mode starts. Disabling the buttons keeps manual
                // scans from interleaving with timer scans.
                labelSum.Text = labelSuccess.Text = "0";
                Success = 0;
                total = 0;
                btnCodeType.Enabled = false;
                btnPhoto.Enabled = false;
                btnScan.Enabled = false;

                timerScan.Enabled = true;
            }
            else
            {
                timerScan.Enabled = false;
                // Shows the run's counts before resetting them, so each continuous run starts from
                // zero.
                MessageBox.Show(controlName["MSG_3", "Barcode2D_softDemo"] + '\n' + controlName["MSG_5", "Barcode2D_softDemo"] + labelSum.Text + '\n' + controlName["MSG_4", "Barcode2D_softDemo"] + labelSuccess.Text, controlName["MSG_2", "Barcode2D_softDemo"], MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                btnCodeType.Enabled = true;
                btnPhoto.Enabled = true;
                btnScan.Enabled = true;
                btnScan.Focus();
                Success = 0;
                total = 0;
                labelSuccess.Text = labelSum.Text = "0";
            }
        }

        private void timerScan_Tick(object sender, EventArgs e)
        {
            // The timer is off while btnScan_Click runs, so ticks don't queue behind a scan that
            // blocks up to its timeout. The next tick follows about one Interval (1000 ms) after
            // the scan ends.
            timerScan.Enabled = false;
            btnScan_Click(null, null);
            timerScan.Enabled = true;
        }
#endregion

#region 扫描数据
        private String scan()
        {
            
            // Cleared so a call that writes no size leaves 0 here.
            ReadDataSize[0] = 0;
            barcodeData = new byte[2048];
            reslut = CommonClass.SoftDecoding_Scan(iTimeout, barcodeData, 2048, ReadDataSize);// Scans a barcode

            if (reslut == true)
            {
                // The first two bytes are dropped and decoding starts at offset 2. A size of 12
                // gives leng 10, covering bytes 2 to 11. A size below 2 makes leng negative, so
                // GetString throws and the catch returns "".
                leng = (int)ReadDataSize[0] - 2;//去掉前两位数据
                if (leng >= 2048)
                {
                    MessageBox.Show("Length is too big!: ");
                    return "";
                }
                else
                {
                    try
                    {
                        // 0 is UTF-8, 1 Windows-1252, 2 GB2312 and 3 Unicode (UTF-16
                        // little-endian). Any other index, including -1 with nothing selected,
                        // falls back to UTF-8.
                        int index = comboBox1.SelectedIndex;
                        if (index == 0)
                        {
                            data = Encoding.UTF8.GetString(barcodeData, 2, leng);
                        }
                        else if (index == 1)
                        {
                            data = Encoding.GetEncoding("Windows-1252").GetString(barcodeData, 2, leng);
                        }
                        else
                            if (index == 2)
                            {
                                // GetEncoding throws when the device lacks the code page; the
                                // catch below reports it and returns "".
                                data = Encoding.GetEncoding("GB2312").GetString(barcodeData, 2, leng);
                            }
                            else
                                if (index == 3)
                                {
                                    data = Encoding.Unicode.GetString(barcodeData, 2, leng);
                                }
                                else
                                {
                                    data = Encoding.UTF8.GetString(barcodeData, 2, leng);
                                }
                            
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("scan: " + ex.Message);
                        return "";
                    }
                    return data;
                }
            }
            else
            {
                return "";
            }
        }
#endregion

#region 切换到中文
        /// <summary>
        /// Each text is looked up by control name in the "Barcode2D_softDemo" section, so
        /// GetControlName must have run first.
        /// </summary>
        public void InitializationControlsName()
        {
            this.Text = controlName["FormText", "Barcode2D_softDemo"];
            this.lblformat.Text = controlName["lblformat", "Barcode2D_softDemo"];
            this.btnCodeType.Text = controlName["btnCodeType", "Barcode2D_softDemo"];
            this.lblCount.Text = controlName["lblCount", "Barcode2D_softDemo"];
            this.lblSuccessCount.Text = controlName["lblSuccessCount", "Barcode2D_softDemo"];
            this.chkScan.Text = controlName["chkScan", "Barcode2D_softDemo"];
            this.btnScan.Text = controlName["btnScan", "Barcode2D_softDemo"];
        }
#endregion

        public void Enabled2D()
        {
            try
            {
                // A missing value yields the default -1. A missing key yields null, whose cast to
                // int throws and is swallowed, leaving the registry unchanged.
                int Vcam = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\CAM", "Flags", -1);
                int Vsdl = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\SDL", "Flags", -1);
                // If either flag is 4, CAM and SDL are set to 0, CameraDriver is set to 4, and a
                // message is shown.
                if (Vcam == 4 || Vsdl == 4)
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\CAM", "Flags", 0);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\SDL", "Flags", 0);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\CameraDriver", "Flags", 4);
                    MessageBox.Show(controlName["MSG_6","Barcode2D_softDemo"]);
                }
            }
            catch (Exception)
            {
 
            }
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before its controls. Enter scans only while
            // btnScan lacks focus, and focus always returns to btnScan afterwards.
            if (e.KeyValue == WincePda.CommonClass.pda_SCAN_KEY)
            {// Yellow Buttoon
                btnScan_Click(null, null);
            }
            else
                if (e.KeyCode == Keys.Enter)
                {
                    if (!btnScan.Focused)
                    {
                        btnScan_Click(null, null);
                    }
                }
            btnScan.Focus();
        }

        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void getDefaultCodeType()
        {
            codeTypeDefaultList = new List<string>();
            // The loop bound is the array's total element count divided by 2; only column 1 of
            // each row is kept.
            for (int i = 0; i < CommonClass.defaulEnableCodeType.Length / 2; i++)
            {
                codeTypeDefaultList.Add(CommonClass.defaulEnableCodeType[i, 1]);
            }
        }

    }
}
