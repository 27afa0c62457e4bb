/*
 * Runs a soft-decode 2D barcode test screen: the constructor starts the decoder, reads the device
 * model and points CommonClass.Path at a code-type settings file beside the assembly. On load the
 * form writes default settings if that file is missing, then sends one on/off command per file
 * line to the decoder. Scans come from the button, hardware keys or a timer in continuous mode.
 * Each scan decodes through Barcode_soft.scan using the combo box format and updates counters kept
 * as label text; closing stops the timer and frees the decoder.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

namespace WincePda.EN.barcode_2D_soft
{
    public partial class Barcode2D_softDemo : Form
    {
        private UIInfo.ControlName controlName = new UIInfo.ControlName();

        public Barcode2D_softDemo()
        {
            InitializeComponent();
            // The decoder is initialised here and released in the Closed handler, so each opening
            // of the form pairs one mode_init with one mode_free.
            Barcode_soft.mode_init();
            CommonClass.GetSystemVersion();
            // CommonClass.Path is a shared static field, so this replaces its value for every
            // reader; it becomes the running assembly's folder plus the settings file name.
            CommonClass.Path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            CommonClass.Path += "\\2D_S_CodeType.txt";
            UIInfo.GetControlName("_2D_soft", "Barcode2D_softDemo");
            InitializationControlsName();
            if (!(CommonClass.pdaDeviceType == CommonClass.PDADeviceType.C3000))
                Enabled2D();
        }

        private void Barcode2D_softDemo_Load(object sender, EventArgs e)
        {

            if (!File.Exists(CommonClass.Path))
            {
                List<string> context = new List<string>();
                // strCodeType is a 17x1x3 array, so Length is 51 and dividing by 3 gives 17 rows;
                // every row but "Composite CC-A/B" is written, giving 16 lines such as "Code
                // 93,9,1".
                for (int i = 0; i < CommonClass.strCodeType.Length / 3; i++)
                {
                    if (CommonClass.strCodeType[i, 0, 0] != "Composite CC-A/B")
                    {
                        context.Add(CommonClass.strCodeType[i, 0, 0] + "," + CommonClass.strCodeType[i, 0, 1] + ",1");
                    }
                }
                CommonClass.SaveFile(CommonClass.Path, context);
            }
            this.comboBox1.SelectedIndex = 0;
            labelSuccess.Text = "0";
            labelSum.Text = "0";   //各标签初始化显示
            lblMode.Text = controlName["lblMode_1", "Barcode2D_softDemo"];

            this.btnScan.Focus(); //将焦点设置到扫描的button上

            // Each command is six bytes: bytes 0 to 3 take the type number from BitConverter, and
            // bytes 4 and 5 are both set to 1 for every line, whatever the line's third field
            // holds. Reusing the buffer works because GetBytes of an Int32 always fills all four
            // bytes.
            byte[] value = new byte[6];//构造条码类型
            List<string> context1 = new List<string>();
            CommonClass.ReadFile(CommonClass.Path, ref context1);
            for (int i = 0; i < context1.Count; i++)
            {
                // Only the second comma-separated field is parsed: for "Code 93,9,1" the number 9
                // gives bytes 09 00 00 00 on a little-endian device.
                byte[] data = System.BitConverter.GetBytes(Int32.Parse(context1[i].Split(',')[1]));

                for (int j = 0; j < data.Length; j++)
                {
                    value[j] = data[j];
                }
                value[4] = 1;
                value[5] = 1;
                Barcode_soft.SoftDecoding_BarcodeType_OnOff(value, value.Length);
                System.Threading.Thread.Sleep(10);
            }
        }      

        private void Barcode2D_softDemo_Closed(object sender, EventArgs e)
        {
            if (timerScan.Enabled)
            {
                // Stopping the timer first keeps a later tick from scanning after mode_free has
                // released the decoder.
                this.timerScan.Enabled = false;
                this.timerScan.Dispose();
            }
            Barcode_soft.mode_free();
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // The button stays disabled while scan blocks, which can last up to the timeout set in
            // Barcode_soft.
            btnScan.Enabled = false;
            txt_barcode.Text = Barcode_soft.scan(comboBox1.SelectedIndex);

            try
            {
                // Both counters exist only as label text, so each update parses and rewrites it;
                // if parsing fails, for example past Int32.MaxValue, the catch resets both to 0.
                // An empty result counts as an attempt but not a success.
                this.labelSum.Text = System.Convert.ToString(System.Convert.ToInt32(this.labelSum.Text) + 1);
                if (!string.IsNullOrEmpty(txt_barcode.Text))
                {
                    CommonClass.PlaySound();
                    labelSuccess.Text = System.Convert.ToString(System.Convert.ToInt32(this.labelSuccess.Text) + 1).Trim();
                }
            }
            catch (Exception)
            {
                labelSuccess.Text = "0";
                labelSum.Text = "0";
            }
            btnScan.Enabled = true;
            btnScan.Focus();
        }

        private void chkScan_Click(object sender, EventArgs e)
        {
            if (this.chkScan.Checked)
            {
                if (DialogResult.OK != MessageBox.Show(controlName["MSG_1", "Barcode2D_softDemo"], controlName["MSG_2", "Barcode2D_softDemo"],
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    this.chkScan.Checked = false;
                    return;
                }
                // Counters restart at zero for each continuous run; Math.Max keeps the interval at
                // least 1 ms because the spinner can reach 0.
                this.labelSuccess.Text = this.labelSum.Text = "0";
                this.lblMode.Text = controlName["lblMode_2", "Barcode2D_softDemo"];
                this.timerScan.Interval = Math.Max(1, (int)this.numericUpDown1.Value);
                this.timerScan.Enabled = true;
                return;
            }
            this.timerScan.Enabled = false;
            MessageBox.Show(controlName["MSG_3", "Barcode2D_softDemo"] + "\n"
                + controlName["MSG_5", "Barcode2D_softDemo"] + this.labelSum.Text + "\n" + controlName["MSG_4", "Barcode2D_softDemo"] + this.labelSuccess.Text
                , controlName["MSG_2", "Barcode2D_softDemo"], MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            this.lblMode.Text = controlName["lblMode_1", "Barcode2D_softDemo"];
            this.btnScan.Focus();
            this.labelSuccess.Text = this.labelSum.Text = "0";

        }

        private void timerScan_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while the scan blocks and restarted afterwards, so the next
            // interval counts from the end of this scan.
            this.timerScan.Enabled = false;
            txt_barcode.Text = Barcode_soft.scan(comboBox1.SelectedIndex);
            try
            {
                this.labelSum.Text = System.Convert.ToString(System.Convert.ToInt32(this.labelSum.Text) + 1);
                if (!string.IsNullOrEmpty(txt_barcode.Text))
                {
                    CommonClass.PlaySound();
                    labelSuccess.Text = System.Convert.ToString(System.Convert.ToInt32(this.labelSuccess.Text) + 1);
                }
            }
            catch (Exception)
            {
                labelSuccess.Text = "0";
                labelSum.Text = "0";
            }

            this.timerScan.Enabled = true;
        }

        private void Barcode2D_softDemo_KeyDown(object sender, KeyEventArgs e)
        {
            // The trigger depends on the model: C5000 uses Enter on key down, C2000 uses
            // pda_SCAN_KEY on key down, and C3000 is handled in KeyUp. KeyPreview lets the form
            // see keys before the focused control.
            if (CommonClass.pdaDeviceType == CommonClass.PDADeviceType.C5000)
            {
                // Enter starts a scan only when btnScan is not focused, and focus then moves to
                // btnScan on every key down.
                if (e.KeyCode == Keys.Enter && !this.btnScan.Focused)
                {
                    this.btnScan_Click(null, null);
                }
                this.btnScan.Focus();
            }
            else if (CommonClass.pdaDeviceType == CommonClass.PDADeviceType.C2000)
            {
                if (e.KeyValue == WincePda.CommonClass.pda_SCAN_KEY)
                {
                    this.btnScan_Click(null, null);
                }
            }
        }

        private void labelSum_ParentChanged(object sender, EventArgs e)
        {
        }

        private void btnCodeType_Click(object sender, EventArgs e)
        {
            CodeTypeForm ctf = new CodeTypeForm();
            ctf.ShowDialog();
            ctf.Dispose();
            this.btnScan.Focus();
        }

        /// <summary>
        /// 打开Flash模块，供2D解码使用
        /// </summary>
        public void Enabled2D()
        {
            try
            {
                // GetValue returns the -1 default for a missing value and null for a missing key,
                // which ?? also maps to -1. A non-int value makes a cast throw, and the empty
                // catch then leaves the registry unchanged.
                int camFlags = (int)(Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\CAM", "Flags", -1) ?? -1);
                int sdlFlags = (int)(Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\SDL", "Flags", -1) ?? -1);
                // If either CAM or SDL reports Flags 4, both are set to 0, CameraDriver's Flags is
                // set to 4, and a message is shown.
                if (camFlags == 4 || sdlFlags == 4)
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\CAM", "Flags",
                        0);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\SDL", "Flags",
                        0);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\Drivers\\BuiltIn\\CameraDriver", "Flags",
                        0x04);
                    MessageBox.Show(controlName["MSG_6", "Barcode2D_softDemo"]);
                }
            }
            catch (Exception)
            {
            }
        }

        private void Barcode2D_softDemo_KeyUp(object sender, KeyEventArgs e)
        {
            if (CommonClass.pdaDeviceType == CommonClass.PDADeviceType.C3000)
            {
                if (e.KeyValue == WincePda.CommonClass.pda_SCAN_KEY)
                {
                    this.btnScan_Click(null, null);
                }
            }
        }

        /// <summary>
        /// 界面多语言适配
        /// </summary>
        public void InitializationControlsName()
        {
            this.Text = controlName["FormText", "Barcode2D_softDemo"];
            lblformat.Text = controlName["lblformat", "Barcode2D_softDemo"];
            btnCodeType.Text = controlName["btnCodeType", "Barcode2D_softDemo"];
            lblCount.Text = controlName["lblCount", "Barcode2D_softDemo"];
            lblSuccessCount.Text = controlName["lblSuccessCount", "Barcode2D_softDemo"];
            chkScan.Text = controlName["chkScan", "Barcode2D_softDemo"];
            btnScan.Text = controlName["btnScan", "Barcode2D_softDemo"];
            lblMode.Text = controlName["lblMode", "Barcode2D_softDemo"];
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // This also applies to a running timer, and a spinner value of 0 becomes 1 ms.
            timerScan.Interval = Math.Max(1, (int)this.numericUpDown1.Value);
        }

    }
}
