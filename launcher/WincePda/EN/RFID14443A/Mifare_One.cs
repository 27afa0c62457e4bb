/*
 * The sector and block choices drive every card call. The constructor lists sectors 0-15 and
 * selects Key A, and each sector change rebuilds the block list. Find card reads the tag and
 * widens the list to 40 sectors for an S70. Auth checks the key text before calling the reader,
 * and Read and Write pass the selected sector and block indexes to RFID_14443A. Each outcome is
 * prepended to textBoxRes, so the newest line is at the top.
 */
using System;
using System.Windows.Forms;
using WincePda.EN.auto.ISO14443A;

namespace WincePda.EN.RFID14443A
{
    /// <summary>
    /// Mifare One(S50/S70)卡：寻卡、验证扇区密钥、读写数据块
    /// </summary>
    public partial class Mifare_One : Form
    {
        public Mifare_One()
        {
            InitializeComponent();
            //初始化窗体默认值
            setSectors(16);
            comboBoxKeyType.SelectedIndex = 0;
        }

        /// <summary>
        /// 扇区列表：S50为0-15，S70为0-39
        /// </summary>
        private void setSectors(int count)
        {
            comboBoxSector.Items.Clear();
            for (int i = 0; i < count; i++)
            {
                comboBoxSector.Items.Add(i);
            }
            // Setting the index to 0 raises SelectedIndexChanged, which refills the block list for
            // sector 0. Callers pass either 16 or 40, so index 0 always exists.
            comboBoxSector.SelectedIndex = 0;
        }

        /// <summary>
        /// 块列表：32-39扇区每扇区16块，其余扇区4块
        /// </summary>
        private void comboBoxSector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item index equals the sector number, so sectors 32-39 get blocks 0-15 and lower
            // sectors get blocks 0-3. For sector 35 the list runs from 0 to 15.
            int count = comboBoxSector.SelectedIndex > 31 ? 16 : 4;
            comboBoxBlock.Items.Clear();
            for (int i = 0; i < count; i++)
            {
                comboBoxBlock.Items.Add(i);
            }
            comboBoxBlock.SelectedIndex = 0;
        }

        /// <summary>
        /// 寻卡，显示卡号和卡类型
        /// </summary>
        private void buttonFind_Click(object sender, EventArgs e)
        {
            byte[] UID = new Byte[1];
            RFID_14443A.tagType tagtype = RFID_14443A.tagType.Unknow;
            this.textM1_Uid.Text = string.Empty;
            if (RFID_14443A.GetTagID(ref UID, ref tagtype))
            {
                // UID.Length sets how many bytes are shown, so whatever array GetTagID leaves in
                // UID is printed whole.
                this.textM1_Uid.Text = BitConverter.ToString(UID, 0, UID.Length).Replace("-", "");
                this.textBoxRes.Text = "Tag Type:" + tagtype.ToString() + "\r\n" + this.textBoxRes.Text;
                // Any type other than S70 gets 16 sectors. This call also resets the sector and
                // block selections to 0.
                setSectors(tagtype == RFID_14443A.tagType.S70 ? 40 : 16);
                CommonClass.PlaySound();
            }
            else
            {
                this.textBoxRes.Text = "Look for card failure\r\n" + this.textBoxRes.Text;
            }
        }

        /// <summary>
        /// 用A或B密钥验证所选扇区
        /// </summary>
        private void buttonAuth_Click(object sender, EventArgs e)
        {
            string key = this.textBoxKey.Text.Trim();
            // After Trim, the key must be exactly 12 digits (six bytes), such as the default
            // FFFFFFFFFFFF, and CLR_Regex.isHex must accept it. Otherwise the reader is not
            // called.
            if (key.Length != 12 || !CLR_Regex.isHex(key))
            {
                MessageBox.Show("The key should be 12 hexadecimal digits");
                return;
            }
            // Only index 1 selects key B; any other index uses key A.
            RFID_14443A.KeyType keyType = comboBoxKeyType.SelectedIndex == 1 ? RFID_14443A.KeyType.TypeB : RFID_14443A.KeyType.TypeA;
            int sector = comboBoxSector.SelectedIndex;
            if (RFID_14443A.VerifySector(sector, key, keyType))
            {
                this.textBoxRes.Text = string.Format("Sector {0} key authentication is successful\r\n", sector) + this.textBoxRes.Text;
                CommonClass.PlaySound();
            }
            else
            {
                this.textBoxRes.Text = string.Format("Sector {0} key validation fails\r\n", sector) + this.textBoxRes.Text;
            }
        }

        /// <summary>
        /// 读所选块(扇区须已验证)
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            int sector = comboBoxSector.SelectedIndex;
            int block = comboBoxBlock.SelectedIndex;
            byte[] data = new Byte[1];
            if (RFID_14443A.M1_ReadData(sector, block, ref data))
            {
                this.textBoxRes.Text = string.Format("Sector {0} Block {1} Data:{2}\r\n", sector, block, BitConverter.ToString(data, 0, data.Length).Replace("-", "")) + this.textBoxRes.Text;
                CommonClass.PlaySound();
            }
            else
            {
                this.textBoxRes.Text = string.Format("Sector {0} Block {1} read failure\r\n", sector, block) + this.textBoxRes.Text;
            }
        }

        /// <summary>
        /// 写所选块(扇区须已验证)
        /// </summary>
        private void buttonWrite_Click(object sender, EventArgs e)
        {
            string s = this.textBoxData.Text.Trim();
            if (string.IsNullOrEmpty(s))
            {
                MessageBox.Show("Please enter the data to be written");
                return;
            }
            byte[] data;
            // M1_GetBlockData decides whether the text is usable block data. If it returns false,
            // the card is not written.
            if (!RFID_14443A.M1_GetBlockData(s, out data))
            {
                this.textBoxRes.Text = "Please enter a hexadecimal number!\r\n" + this.textBoxRes.Text;
                return;
            }
            int sector = comboBoxSector.SelectedIndex;
            int block = comboBoxBlock.SelectedIndex;
            // block is the index within the chosen sector (0-3 or 0-15), exactly as listed in
            // comboBoxBlock.
            if (RFID_14443A.M1_WriteData(sector, block, data))
            {
                this.textBoxRes.Text = string.Format("Sector {0} Block {1} Write success:{2}\r\n", sector, block, BitConverter.ToString(data, 0, data.Length).Replace("-", "")) + this.textBoxRes.Text;
                CommonClass.PlaySound();
            }
            else
            {
                this.textBoxRes.Text = string.Format("Sector {0} Block {1} Write was failed!\r\n", sector, block) + this.textBoxRes.Text;
            }
        }

        /// <summary>
        /// 扫描键寻卡，Esc关闭
        /// </summary>
        private void Mifare_One_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form sees these keys even while a text box
            // or combo box has focus.
            if (e.KeyValue == CommonClass.pda_SCAN_KEY)
            {
                this.buttonFind_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
