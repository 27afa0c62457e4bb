/*
 * Lets the user choose which barcode symbologies the soft decoder accepts, using the 17 tagged
 * check boxes in the scrolling panel. On load, lines read from the file at CommonClass.Path tick
 * the boxes whose Tag matches. On OK, each box whose state differs from that list sends a six-byte
 * on/off command to the decoder, and the file is rewritten with the boxes now ticked. The
 * select-all box and the per-box handlers keep the select-all state in line with the panel, and
 * both ask for confirmation before Composite CC-A/B is enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using System.Threading;  //使用Thread类
using System.IO; //使用目录及文件操作类
using System.Collections;

namespace WincePda.EN.barcode_2D_soft
{
    public partial class CodeTypeForm : Form
    {
        public CodeTypeForm()
        {
            // The designer must run first, because the caption lookups below overwrite the Text of
            // controls it creates.
            InitializeComponent();
            UIInfo.GetControlName("_2D_soft", "CodeTypeForm");///初始化控件名称
            InitializationControlsName();   //加载控件
        }

        private CheckBox checkAll;
        private CheckBox chk_Codabar;
        private CheckBox chk_Chinese2of5;
        private CheckBox chk_Code11;
        private CheckBox chk_Code93;
        private CheckBox chk_CompositeCC_C;
        private CheckBox chk_CompositeTLC_39;
        private CheckBox chk_Code128Emulation;
        private CheckBox chk_Discrete2of5;
        private CheckBox chk_ISSNEAN;
        private CheckBox chk;
        private CheckBox chk_MSI;
        private Panel panel1;
        private CheckBox chk_UPUFICSPostal;
        private CheckBox chk_USPS;
        private CheckBox chk_UPCE1;
        private CheckBox chk_MicroPDF417;
        private CheckBox chk_Matrix2of5;

        private UIInfo.ControlName controlName = new UIInfo.ControlName();  ///声明一个类来设置多语言切换

        /// <summary>
        /// Holds only the return value of the last decoder call made in btnOK_Click.
        /// </summary>
        bool result = false;
        /// <summary>
        /// Saved entries, each in the form "Text,Tag,1", as written by btnOK_Click.
        /// </summary>
        List<String> listCodeType = new List<String>();
        /// <summary>
        /// Number of symbology check boxes in panel1; select-all counts as complete only when this
        /// many are ticked.
        /// </summary>
        int DataCount = 17;
        int count = 0;

        private void CodeTypeForm_Load(object sender, EventArgs e)
        {
            try
            {
                CommonClass.ReadFile(CommonClass.Path, ref listCodeType);
                for (int i = 0; i < listCodeType.Count; i++)
                {

                    foreach (Control c in panel1.Controls)
                    {
                        if (c is CheckBox)
                        {
                            CheckBox b = (CheckBox)c;
                            // Matching uses the second comma field (the Tag). A line with no comma
                            // throws here, and the empty catch then leaves the remaining boxes
                            // unticked.
                            if (b.Name != "checkAll" && listCodeType[i].Split(',')[1] == b.Tag.ToString())
                            {
                                b.Checked = true;
                            }
                        }
                    }
                }
                // If all 17 saved lines match boxes, the select-all box starts ticked.
                if (listCodeType.Count == DataCount)
                    checkAll.Checked = true;
            }
            catch (Exception)
            {
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<String> listCodeType2 = new List<string>();
            Hashtable ht = new Hashtable();
            bool wasEnabled = false;
            foreach (Control c in panel1.Controls)
            {
                if (c is CheckBox)
                {
                    CheckBox b = (CheckBox)c;
                    // Reset for each box, then set when any saved line's first field equals the
                    // box text.
                    wasEnabled = false;
                    for (int i = 0; i < listCodeType.Count; i++)
                    {
                        if (b.Text == listCodeType[i].Split(',')[0])
                        {
                            wasEnabled = true;
                            break;
                        }
                    }
                    if (b.Checked)
                    {
                        if (!wasEnabled)
                        {
                            // Only changes are sent. A newly ticked box queues "1", and a
                            // previously saved box that is now unticked queues "0"; unchanged
                            // boxes send nothing.
                            ht.Add(b.Tag.ToString().Trim(), "1");  ///勾选
                        }
                        // Every ticked box is written back, whether or not it changed.
                        listCodeType2.Add(b.Text + "," + b.Tag.ToString() + ",1");
                    }
                    else
                    {
                        if (wasEnabled)//主控制器已经记录该条码类型
                        {
                            ht.Add(b.Tag.ToString().Trim(), "0");  ///去除
                        }
                    }
                }
            }
            // Command layout: bytes 0–3 hold the Tag parsed as an int in the platform byte order,
            // byte 4 is 1, and byte 5 is the low byte of 1 (enable) or 0 (disable).
            byte[] buff = new byte[6];
            foreach (DictionaryEntry d in ht)
            {
                byte[] keyBytes = BitConverter.GetBytes(int.Parse(d.Key.ToString()));
                for (int j = 0; j < 4; j++)
                {
                    buff[j] = keyBytes[j];
                }
                buff[4] = 1;
                buff[5] = BitConverter.GetBytes(int.Parse(d.Value.ToString()))[0];
                result = Barcode_soft.SoftDecoding_BarcodeType_OnOff(buff, buff.Length);
                // Waits 10 ms between successive decoder commands.
                Thread.Sleep(10);
            }
            // Because the old file is deleted first, ticking nothing leaves no file at all.
            CommonClass.deleteFile(CommonClass.Path);
            if (listCodeType2.Count > 0)
            {
                CommonClass.SaveFile(CommonClass.Path, listCodeType2);
            }
            this.Close();
        }

        private void checkAll_Click(object sender, EventArgs e)
        {
            if (checkAll.Checked)
            {
                foreach (Control c in panel1.Controls)
                {
                    if (c is CheckBox)
                    {
                        CheckBox b = (CheckBox)c;
                        // Even under select-all, Composite CC-A/B is ticked only if the user
                        // answers Yes. The default button is No.
                        if (b.Text == "Composite CC-A/B")
                        {
                            if (MessageBox.Show(controlName["MSG1", "CodeTypeForm"], "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                b.Checked = true;
                            }
                            else
                            {
                                b.Checked = false;
                            }
                        }
                        else
                            b.Checked = true;
                    }
                }
            }
            else
            {
                foreach (Control c in panel1.Controls)
                {
                    if (c is CheckBox)
                    {
                        CheckBox b = (CheckBox)c;
                        b.Checked = false;
                    }
                }
            }
            // Recounts after the change. For example, if the user declines CC-A/B, only 16 of 17
            // boxes are ticked, so select-all is cleared again.
            count = 0;
            foreach (Control c in panel1.Controls)
            {
                if (c is CheckBox)
                {
                    CheckBox b = (CheckBox)c;
                    if (b.Checked)
                    {
                        count++;
                    }
                }
            }
            if (count < DataCount)
                checkAll.Checked = false;
        }

        private void chk_Code_Click(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                if (((CheckBox)sender).Text == "Composite CC-A/B")
                {
                    // Declining reverts the tick and returns before the count, so select-all is
                    // left unchanged.
                    if (MessageBox.Show(controlName["MSG1", "CodeTypeForm"], "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        ((CheckBox)sender).Checked = false;
                        return;
                    }
                }
                count = 0;
                foreach (Control c in panel1.Controls)
                {
                    if (c is CheckBox)
                    {
                        CheckBox b = (CheckBox)c;
                        if (b.Checked)
                        {
                            count++;
                        }
                    }
                }
                // Ticking the last remaining box (count reaches 17) sets select-all.
                if (count == DataCount)
                    checkAll.Checked = true;
            }
            else
            {
                // Any untick clears select-all right away, without a recount.
                checkAll.Checked = false;
            }
        }

        /// <summary>
        /// 控件名称多语言初始化
        /// </summary>
        /// 
        #region 加载控件
        public void InitializationControlsName()
        {
            // Replaces the designer captions with strings looked up by key under "CodeTypeForm".
            this.Text = controlName["FormText", "CodeTypeForm"];
            this.btnCancel.Text = controlName["btnCancel", "CodeTypeForm"];
            this.btnOK.Text = controlName["btnOK", "CodeTypeForm"];
            this.checkAll.Text = controlName["checkAll", "CodeTypeForm"];
        }
        #endregion
    }
}
