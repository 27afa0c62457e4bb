/*
 * Reads and writes an ISO14443A tag through the static calls on ISO14443A.RFID_14443A. Each of the
 * three actions (read ID, read block, write block) first calls GetTagID, clears the ID box and, on
 * success, shows the tag UID as hex. Results are prepended to textBoxRes so the newest line is on
 * top. The block number is comboBox1's SelectedIndex, which equals the block value because the
 * items 0 to 15 are added in order. F6, F7, F8, the scan key and Escape reach the same handlers
 * through KeyDown.
 */
using System;
using System.Windows.Forms;
using ISO14443A = WincePda.EN.auto.ISO14443A;

namespace WincePda.EN.RFID14443A
{
	public partial class ultra_light:System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays null here; the Dispose override in the designer part checks for null before
		/// disposing it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public ultra_light()
		{
			InitializeComponent();
			//初始化窗体默认值
			this.initFormText();
		}
		
		/// <summary>
        /// 初始化窗体上组件默认值
        /// </summary>
        private void initFormText()
        {
            // Clearing first keeps the block list at exactly 16 entries if this runs more than
            // once.
            comboBox1.Items.Clear();
            for (int i = 0; i < 16 ; i++)
            {
                comboBox1.Items.Add(i);
            }
            // Index 4 holds the value 4, so block 4 is selected by default.
            comboBox1.SelectedIndex = 4;
        }
		
		private void ultra_light_Closed(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
        /// 读取超轻卡ID号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUltRead_Click(object sender, EventArgs e)
        {
			try
            {
            	// Passed by ref to GetTagID; the array it leaves behind is printed in full,
            	// whatever its length.
            	byte[] UID = new Byte[1];
                ISO14443A.RFID_14443A.tagType tagtyte = ISO14443A.RFID_14443A.tagType.Unknow;
                //先清除文本框
        		this.textUlt_Uid.Text = string.Empty;
        		//寻找M1卡或兼容卡
            	bool isTrue = ISO14443A.RFID_14443A.GetTagID(ref UID,ref tagtyte);
            	if (isTrue){
            		// Hex without separators, e.g. bytes 04 A1 become "04A1" after the dashes from
            		// BitConverter are removed.
            		this.textUlt_Uid.Text =  BitConverter.ToString(UID, 0, UID.Length).Replace("-", "");
            		this.textBoxRes.Text = "Tag Type:"+tagtyte.ToString()+"\r\n" + this.textBoxRes.Text;
            		CommonClass.PlaySound();
            	}else{
            		// Replaces the whole result log rather than prepending to it.
            		this.textBoxRes.Text = "Look for card failure" ;
            	}
            }
            catch (System.Exception)
            {
            	this.textBoxRes.Text = "Look for card failure";
            }
        }
        
        /// <summary>
        /// 写超轻卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUltWrite_Click(object sender, EventArgs e)
        {
        	// Whitespace-only input passes this check and becomes an empty string after Trim,
        	// which is then left to getUltData to reject.
        	if (string.IsNullOrEmpty(this.textBoxUltWrite.Text))
            {
                MessageBox.Show("Please enter the data to be written");
                return;
            }
            
        	byte[] UID = new Byte[1];
        	ISO14443A.RFID_14443A.tagType tagtyte = ISO14443A.RFID_14443A.tagType.Unknow;
        	//先清除文本框
        	this.textUlt_Uid.Text = string.Empty;
        	//寻找M1卡或兼容卡
        	bool isTrue = ISO14443A.RFID_14443A.GetTagID(ref UID,ref tagtyte);
        	// When no tag is found, the handler ends with the ID box cleared and no message.
        	if (isTrue){
        		this.textUlt_Uid.Text =  BitConverter.ToString(UID, 0, UID.Length).Replace("-", "");
        		int block = this.comboBox1.SelectedIndex;
            	string s = this.textBoxUltWrite.Text.Trim();

            	// Because it is an out argument, getUltData must assign it, so this initial 4-byte
            	// array is discarded.
            	byte[] hexByte = new byte[4];
            	if (ISO14443A.RFID_14443A.getUltData(s , out hexByte))
            	{
            		if (ISO14443A.RFID_14443A.data_ul_write(block,hexByte))
            		{
            			// Echoes the bytes as parsed by getUltData, not the raw text typed in.
            			this.textBoxRes.Text = BitConverter.ToString(hexByte, 0, hexByte.Length).Replace("-", "") + "Write success\r\n" + this.textBoxRes.Text;
            			CommonClass.PlaySound();
            		}else{
            			this.textBoxRes.Text = "Write was failed！\r\n" + this.textBoxRes.Text ;
            		}
            	}else{
            		this.textBoxRes.Text = "Please enter a hexadecimal number！\r\n" + this.textBoxRes.Text ;
            	}
        	}

        }
		
		private void ultra_light_Load(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
        /// 窗体Button按键事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultra_light_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
            {
                // The handlers never read sender or e, so passing null is harmless.
                this.btnRead_Click( null, null );
            }
            else if (e.KeyCode == Keys.F7)
            {
                this.buttonUltWrite_Click( null, null );
            }
            else if (e.KeyCode == Keys.F8)
            {
                this.buttonUltRead_Click( null, null );
            }

            // Checked separately from the F-key chain, comparing the integer KeyValue with the
            // device scan-key code.
            if (e.KeyValue == CommonClass.pda_SCAN_KEY)
            {
                this.buttonUltRead_Click( null, null );
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        
        private void btnRead_Click(object sender, EventArgs e)
        {
        	try
            {
            	byte[] UID = new Byte[1];
                ISO14443A.RFID_14443A.tagType tagtyte = ISO14443A.RFID_14443A.tagType.Unknow;
                //先清除文本框
        		this.textUlt_Uid.Text = string.Empty;
        		//寻找M1卡或兼容卡
            	bool isTrue = ISO14443A.RFID_14443A.GetTagID(ref UID,ref tagtyte);
            	if (isTrue){
            		this.textUlt_Uid.Text =  BitConverter.ToString(UID, 0, UID.Length).Replace("-", "");
            		byte[] readBytes = new Byte[1];
            		// Reads the block chosen in comboBox1; the returned array is printed at
            		// whatever length the call supplies.
            		bool results = ISO14443A.RFID_14443A.readUltData(this.comboBox1.SelectedIndex,ref readBytes);
            		if (results){
            			this.textBoxRes.Text = string.Format("BLOCK {0} Data:{1}\r\n",this.comboBox1.SelectedIndex,BitConverter.ToString(readBytes, 0, readBytes.Length).Replace("-", "")) + this.textBoxRes.Text;
            			CommonClass.PlaySound();
            		}else{
            			this.textBoxRes.Text = string.Format("BLOCK {0} read failure:\r\n",this.comboBox1.SelectedIndex) + this.textBoxRes.Text;
            		}
            	}
            }
            catch (System.Exception)
            {
            	// Unlike the ID read, an exception here is prepended to the log instead of
            	// replacing it.
            	this.textBoxRes.Text = "read failure:\r\n" + this.textBoxRes.Text;
            }
        }
	}
}
