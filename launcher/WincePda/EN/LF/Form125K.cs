/*
 * Scans 125 kHz tags of the type picked in the combo box through RFID_LF, opening the module on
 * Load and freeing it on Closed. The Scan button, the scan key or Return, and the timer in
 * continuous mode all go through btnScan_Click. It counts each attempt, puts each result at the
 * top of the list, and replaces the list with a message when a read fails. The Clear menu item
 * resets both counters and the text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WincePda.EN.LF
{
    /// <summary>
    /// 125K低频读卡: ID卡(EM), 动物标签FDX/HDX, HiTag
    /// </summary>
    public partial class Form125K : Form
    {
        /// <summary>
        /// Counts every scan attempt, successful or not; the success count lives only in
        /// labelSuccess's text.
        /// </summary>
        private long scan_total_num = 0;

        public Form125K()
        {
            InitializeComponent();
        }

        private void Form125K_Load(object sender, EventArgs e)
        {
            RFID_LF.InitModule();
            comboBoxType.SelectedIndex = 0;
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            string res = null;
            scan_total_num++;
            // On attempts 100, 200 and so on the list is emptied before this scan's result is
            // added, which keeps the text from growing without limit.
            if (scan_total_num % 100 == 0)
            {
                textBoxRes.Text = "";
            }
            labelSum.Text = scan_total_num.ToString();
            // Indices 1 and 2 are the FDX and HDX animal tags, which fill a struct; indices 0 and
            // 3 return raw ID bytes.
            if (comboBoxType.SelectedIndex == 1 || comboBoxType.SelectedIndex == 2)
            {
                RFID_LF.animalCard card = new RFID_LF.animalCard();
                bool ok = comboBoxType.SelectedIndex == 1 ? RFID_LF.readAnimalTags_FDX(ref card) : RFID_LF.readAnimalTags_HDX(ref card);
                if (ok)
                {
                    res = "Country ID:" + card.CountryID + "\r\nNational ID:" + card.NationalID + "\r\nReserved:" + card.Reserved;
                }
            }
            else
            {
                byte[] id = new byte[1];
                // Index 3 reads a HiTag and any other index here reads an ID card.
                if (comboBoxType.SelectedIndex == 3 ? RFID_LF.ReadHiTag(ref id) : RFID_LF.ReadIDCard(ref id))
                {
                    res = BitConverter.ToString(id, 0, id.Length).Replace("-", "");
                }
            }
            if (res != null)
            {
                textBoxRes.Text = res + "\r\n" + textBoxRes.Text;
                // The success count is parsed back from the label text and written again, one
                // higher.
                labelSuccess.Text = Convert.ToString(Convert.ToInt64(labelSuccess.Text) + 1);
                CommonClass.PlaySound();
            }
            else
            {
                // A failed read replaces the whole result list, not just its top line.
                textBoxRes.Text = "Scan failed, please put the tag near the reader";
            }
        }

        private void linkLabel_more_Click(object sender, EventArgs e)
        {
            contextMenu1.Show(linkLabel_more, new System.Drawing.Point(0, -20));
        }

        private void checkBoxMul_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBoxMul.Checked)
            {
                if (System.Windows.Forms.MessageBox.Show("Start continuous scan?", "Operation tips", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK)
                {
                    btnScan.Enabled = false;
                    // The interval is read once when continuous mode starts, and the spinner (100
                    // to 1000 ms) is locked so it cannot change during the run.
                    timerScan.Interval = (int)numericUpDown1.Value;
                    numericUpDown1.Enabled = false;
                    timerScan.Enabled = true;
                }
                else
                {
                    // Unchecking raises this handler again, and its else branch only stops the
                    // timer and re-enables the controls.
                    checkBoxMul.Checked = false;
                }
            }
            else
            {
                timerScan.Enabled = false;
                numericUpDown1.Enabled = true;
                btnScan.Enabled = true;
            }
        }

        private void timerScan_Tick(object sender, EventArgs e)
        {
            // Null arguments are passed, which works because btnScan_Click uses neither of them.
            btnScan_Click(null, null);
        }

        private void Form125K_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == CommonClass.pda_SCAN_KEY || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                btnScan_Click(null, null);
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }

        private void Form125K_Closed(object sender, EventArgs e)
        {
            // The timer is stopped first so that no tick calls a read after the module is freed.
            timerScan.Enabled = false;
            RFID_LF.freeMode();
        }

        private void menuItemClear_Click(object sender, EventArgs e)
        {
            scan_total_num = 0;
            labelSum.Text = "0";
            labelSuccess.Text = "0";
            textBoxRes.Text = String.Empty;
        }
    }
}
