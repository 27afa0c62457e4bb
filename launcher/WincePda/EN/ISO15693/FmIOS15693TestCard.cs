/*
 * Tests an ISO 15693 tag reader through RFID_15693: the module is initialized on load, one tag is
 * read per scan, and the module is freed on close. A scan starts from a tap on the picture, the
 * scan key or Enter, or a timer in continuous mode. Every path goes through btnTest_Click, which
 * counts attempts, adds each read ID as hex at the top of the result box, and raises the success
 * count. A context menu opens a tag read/write dialog or resets the counters. Control texts are
 * looked up by code in langCom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common.DataCfg;
using System.Data.OleDb;

namespace WincePda.EN.ISO15693
{
    public partial class FmIOS15693TestCard : Form
    {
        public static SettingCfgData cfg = new Common.DataCfg.SettingCfgData();

        /// <summary>
        /// Counts scan attempts; menuItem2_Click resets it to zero.
        /// </summary>
        private long scan_total_num = 0;

        /// <summary>
        /// Looks up texts in group "Form15693" using the codes in LngRes.
        /// </summary>
        private WincePda.Chinese.LngCommon langCom = new Chinese.LngCommon(LngRes.GROUP_THIS);

        private class LngRes
        {
            public const string GROUP_THIS = "Form15693";

            public const string CONTINUE_SCAN = "C001";
            public const string SPAN = "C002";
            public const string MSEC = "C003";
            public const string SCAN = "C004";
            public const string CLEAR = "C005";
            public const string SCAN_TIMES = "C006";
            public const string SUCCESS_TIMES = "C007";
            public const string Form_Name = "C008";

            public const string ID_CARD = "N001";
            public const string ANIMAL_TAG = "N002";
            public const string HITAG = "N003";
            public const string Note_TITLE = "N004";
            public const string Note_SCAN_FAILE = "N005";
            public const string Note_MORE = "N006";

            public const string COUNTRY_ID = "D001";
            public const string NATIONAL_ID = "D002";
            public const string RESERVED = "D003";
            public const string OPEN_C_SCAN = "M001";
            public const string OPERATION_TIPS = "M002";
            public const string MENU_CLEAR = "M003";
            public const string MENU_TAG_RW = "M004";
        }

        /// <summary>
        /// 界面控件显示语言
        /// </summary>
        private void SetControlsLanguage()
        {
            // Replaces the Chinese texts set by the designer; it runs in Load, after
            // InitializeComponent has created the controls.
            this.Text = langCom.GetInfo(LngRes.Form_Name);
            checkBoxMul.Text = langCom.GetInfo(LngRes.CONTINUE_SCAN);
            label_span.Text = langCom.GetInfo(LngRes.SPAN);
            label_msecond.Text = langCom.GetInfo(LngRes.MSEC);
            label_total.Text = langCom.GetInfo(LngRes.SCAN_TIMES);
            label_success.Text = langCom.GetInfo(LngRes.SUCCESS_TIMES);
            linkLabel_help.Text = langCom.GetInfo(LngRes.Note_TITLE);
            linkLabel_more.Text = langCom.GetInfo(LngRes.Note_MORE);
            menuItem1.Text = langCom.GetInfo(LngRes.MENU_TAG_RW);
            menuItem2.Text = langCom.GetInfo(LngRes.MENU_CLEAR);

            
        }

        public FmIOS15693TestCard()
        {
            InitializeComponent();
        }
        public static bool isFirst = true;

        private void FmIOS15693TestCard_Load(object sender, EventArgs e)
        {
            // The module is initialized before any scan can start.
            RFID_15693.InitModule();
            SetControlsLanguage();
         
        }
        private void FmIOS15693TestCard_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Passed by ref, so the hex output covers whatever array ScanSingleTag leaves in id.
            byte[] id = new byte[1];
            try
            {
                scan_total_num++;
            }
            catch (Exception)
            {
                scan_total_num = 1;
                labelSuccess.Text = "0";
            }
            // The result box is cleared on every 100th attempt (100, 200, ...), so it does not
            // keep growing.
            if (scan_total_num % 100 == 0)
            {
                textBoxRes.Text = "";
            }
            labelSum.Text = scan_total_num.ToString();
            if (RFID_15693.ScanSingleTag(ref id))
            {
                // The newest ID is put first, so the box lists the latest reads at the top.
                textBoxRes.Text = BitConverter.ToString(id, 0, id.Length).Replace("-","") + "\r\n" + textBoxRes.Text;
                // The success count is kept only in the label text; it is parsed, increased by one
                // and written back.
                labelSuccess.Text= Convert.ToString(Convert.ToInt64(labelSuccess.Text) + 1);
                CommonClass.PlaySound();
            }
            else
            {
                // A failure replaces the whole box with the failure message, which drops the IDs
                // shown before.
                textBoxRes.Text = langCom.GetInfo(LngRes.Note_SCAN_FAILE);
            }
        }


        private void linkLabel_more_Click(object sender, EventArgs e)
        {
            // Opens the menu 20 pixels above the link label.
            contextMenu1.Show(linkLabel_more, new System.Drawing.Point(0,-20));
        }

        private void checkBoxMul_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxMul.Checked)
            {
                // Continuous mode needs confirmation. Its interval is the spinner value (100 to
                // 1000 ms in steps of 100), and manual taps and interval changes are disabled
                // while it runs.
                if (System.Windows.Forms.MessageBox.Show(langCom.GetInfo(LngRes.OPEN_C_SCAN), langCom.GetInfo(LngRes.OPERATION_TIPS), System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK)
                {
                    pictureBox1.Enabled = false;
                    timerScan.Interval = (int)numericUpDown1.Value;
                    numericUpDown1.Enabled = false;
                    timerScan.Enabled = true;
                }
                else
                {
                    // Unchecking raises this event again, and the else branch then turns the timer
                    // off and re-enables the controls.
                    checkBoxMul.Checked = false;
                }
            }
            else
            {
                timerScan.Enabled = false;
                numericUpDown1.Enabled = true;
                pictureBox1.Enabled = true;
            }
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            ISO15693Test cform=new ISO15693Test();
            cform.ShowDialog();
        }

        private void timerScan_Tick(object sender, EventArgs e)
        {
            btnTest_Click(null, null);
        }

        private void FmIOS15693TestCard_KeyDown(object sender, KeyEventArgs e)
        {
            // The scan key or Enter starts one scan, and Escape closes the form.
            if (e.KeyValue == CommonClass.pda_SCAN_KEY || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                btnTest_Click(null, null);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }

        private void FmIOS15693TestCard_Closed(object sender, EventArgs e)
        {
            // The timer is stopped before the module is freed, so no tick scans after it is
            // released.
            timerScan.Enabled = false;
            RFID_15693.freeMode();
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            scan_total_num = 0;
            labelSum.Text = "0";
            labelSuccess.Text = "0";
            textBoxRes.Text = String.Empty;
        }

        private void linkLabel_help_Click(object sender, EventArgs e)
        {
            FmHelp fm = new FmHelp();
            fm.ShowDialog();
        }


    }
}
