/*
 * Tag read/write of the 15693 tile, opened from FmIOS15693TestCard's More menu: finds the tag in
 * the field (its UID), reads block n and writes block n from 8 hex digits, through RFID_15693.
 * The parent form holds the module while this form is open, so it neither inits nor frees it.
 */
using System;
using System.Windows.Forms;

namespace WincePda.EN.ISO15693
{
    public partial class ISO15693Test : Form
    {
        public ISO15693Test()
        {
            InitializeComponent();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            byte[] id = new byte[1];
            if (RFID_15693.ScanSingleTag(ref id))
            {
                textBoxUID.Text = BitConverter.ToString(id).Replace("-", "");
            }
            else
            {
                textBoxUID.Text = "";
                MessageBox.Show("No tag found!");
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[1];
            if (RFID_15693.ReadBlock((int)numericUpDownBlock.Value, ref data))
            {
                textBoxData.Text = BitConverter.ToString(data).Replace("-", "");
            }
            else
            {
                MessageBox.Show("Read failed!");
            }
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            // 一块4字节,须输入8位十六进制数
            string hex = textBoxData.Text.Trim();
            if (hex.Length != RFID_15693.BLOCK_SIZE * 2 || !CLR_Regex.isHex(hex))
            {
                MessageBox.Show("Enter 8 hex digits!");
                return;
            }
            byte[] data = GprsSet.ByteHexConvertUtility.StringToByteArray(hex, 0, hex.Length, false);
            MessageBox.Show(RFID_15693.WriteBlock((int)numericUpDownBlock.Value, data) ? "Write succeeded" : "Write failed!");
        }
    }
}
