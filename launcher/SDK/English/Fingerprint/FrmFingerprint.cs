using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using CeControlLib;
using System.Runtime.InteropServices;

namespace SDK.English.Fingerprint
{
	public class FrmFingerprint : System.Windows.Forms.Form
	{
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnMatch;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TextBox txt_index;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txt_input_name;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox txt_help;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button btn_insert_single;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Timer timerInput;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnLook;
		private System.Windows.Forms.ProgressBar pgb;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox3;
		/// <summary>
		/// Current collection worker; Runth aborts any earlier one before starting another, and the
		/// field is null until the first collection.
		/// </summary>
		private System.Threading.Thread th = null;
		private GroupPanel.GroupPanel groupPanel1;
		private TextBox textBoxId;
		private Label label2;
		private Label label3;
		private TextBox textBoxName;
		private GroupPanel.GroupPanel groupPanel2;
		private System.Windows.Forms.Timer timerStart;

		/// <summary>
		/// Slot passed to EMStorChar by SaveMode; zhiwenSave parses it from txt_index and refuses
		/// to start collection unless it lies in 0 to 999.
		/// </summary>
		private int PageID = 1;
		/// <summary>
		/// Image file beside the executing assembly; EMUpImage writes each captured image here and
		/// both picture boxes load their bitmaps from this path.
		/// </summary>
		string imgpath = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase), "tempImae.bmp");
		/// <summary>
		/// Backup folder for name_id.txt files; SaveMode writes into it and the import tab lists
		/// and reads the same folder.
		/// </summary>
		string zwRecorPath = "\\Flash Disk\\zwRecors";
		string picPath = "\\Flash Disk\\Finger_Image";
		/// <summary>
		/// Name and ID are copied from the text boxes on the UI thread before the worker starts, so
		/// SaveMode builds the backup file name and the clsXMl entry without reading controls from
		/// the worker thread.
		/// </summary>
		string txtname = string.Empty;
		string txtid = string.Empty;
		/// <summary>
		/// Position of the next list item for timerInput_Tick; button1_Click resets it to 0 before
		/// each import-all run.
		/// </summary>
		private int inputIndex = 0;

		public FrmFingerprint()
		{
			InitializeComponent();

			// Runs after InitializeComponent so the controls exist; it replaces the designer's
			// Chinese captions with English ones regardless of CommonClass.isEnglish.
			controlselect();
			publicClass.GetSystemVersion();
			// On C3000 devices the module is powered through a handle from GetHANDLE; if that
			// fails only a message is shown and construction continues.
			if (publicClass.pdaDeviceType == publicClass.PDADeviceType.C3000)
			{
				if (publicClass.GetHANDLE())
				{
					publicClass.PowerON();
				}	
				else
				{
					MessageBox.Show("MIO1 OPEN FAILD");
				}
			}
			//检查指纹记录文件是否存在。
			clsXMl.fileName = "\\windows\\userid.xml";
			// Sets the XML file that every later clsXMl call in this form uses, and creates it
			// when missing so saving and name lookup have a file to work on.
			if (!File.Exists(clsXMl.fileName))
			{
				clsXMl.CreateXmlConfigFile();
			}

			//判断指纹记录是否存在
			if (!Directory.Exists(zwRecorPath))
			{
				Directory.CreateDirectory(zwRecorPath);
			}

			if (!Directory.Exists(picPath))
			{
				Directory.CreateDirectory(picPath);
			}

            // Help text follows the language setting, while controlselect above always uses
            // English captions.
            if (CommonClass.isEnglish())
            {
                txt_help.Text = " Fingerprint collection introduction:\r\n First: template 1 collection;\r\n Second: template 2 collection;\r\n Third:Combine the templates;\r\n Forth:Save the information.For saving, please input the the user name and ID for the purpose of comparison.\r\n";
                txt_help.Text += "The naming rule of fingerprint:“User Name”+“_”+ID. For example,the saving ID of Mr A is 1, the file name then would be Mr A_1.txt.";
                txt_help.Text += "Value of ID is 0-999 \r\n";
                txt_help.Text += "   Note:it would take a longer time when we choose the option of 'Show Fingerprint Image' in the interface of 'Fingerprint Comparison' and 'Fingerprint Collection'";
            }
            else
            {
                txt_help.Text = "指纹采集操作说明：\r\n第一：采集模板1\r\n第二：采集模板2\r\n第三：合并模:板\r\n第四：保存信息。保存的时候，请输入要该用户的名称和要存储的ID号内容，便于比对。\r\n";
                txt_help.Text += "指纹记录的文件名规则：“用户名”+“_”+ID。例如：张三的指纹保存在序号1，文件名为:张三_1.txt\r\n";
                txt_help.Text += "指纹采集中,存储ID的范围为0-999 \r\n";
                txt_help.Text += "在 “指纹对比”和“指纹采集”界面勾选“显示指纹图片”将耗费更长操作时间";
           }

		}

        /// <summary>
        /// Sets English captions for the form, tabs, labels and buttons, and blanks both group
        /// panel titles so only their frames remain.
        /// </summary>
        private void controlselect()
        {
                this.Text             =   "Fingerprint Demo";
                tabPage1.Text         =   "Comparison";
                tabPage2.Text         =   "Collection";
                tabPage4.Text         =   "Data Import";
                tabPage3.Text         =   "Help";
                label2.Text =   label4.Text =    "User Name:";
                label3.Text =   label5.Text =    "Storage ID:";
                btnMatch.Text         =   "Verify";
                checkBox1.Text        =   checkBox2.Text       =    "Show Image ";
                btnUp.Text            =   "Save Info";
                checkBox3.Text        =   "Save Backup ";
                btn_insert_single.Text=   "Single Import";
                button1.Text          =   "All Import";
                btnClear.Text         =   "Clear";
                btnLook.Text          =   "Look";
                groupPanel1.Content = groupPanel2.Content = "";
        }

		private void btn_init_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// 获取第一个模板
		/// </summary>
		/// <returns></returns>
		private bool GetMode1()
		{
			//采集
			pgb.Invoke(new EventHandler(delegate { pgb.Value = 0; }));
			// Step 1 of collection on the worker thread: capture, then build template 1; progress
			// goes 0 to 1 of 4, and every control update goes through Invoke. Only the EMGenChar
			// result decides success.
			publicClass.EMGetImage();
			System.Threading.Thread.Sleep(10);
			if (publicClass.EMGenChar(1))
			{
				statusBar1.Invoke(new EventHandler(delegate { if (!CommonClass.isEnglish()) statusBar1.Text = "生成模板1成功"; else statusBar1.Text = "Template 1 creation succeeded!"; }));
				pgb.Invoke(new EventHandler(delegate { pgb.Value = 1; }));
				CommonClass.PlaySoundBeep();
				return true;
			}
			else
			{
				statusBar1.Invoke(new EventHandler(delegate { if (!CommonClass.isEnglish()) statusBar1.Text = "生成模板1失败"; else statusBar1.Text = "Template 1 creation failed!"; }));
				CommonClass.PlaySoundBeep1();
				return false;
			}
		}

		/// <summary>
		/// 获取第二个模板
		/// </summary>
		/// <returns></returns>
		private bool GetMode2()
		{
			// Step 2 reads the finger again and builds template 2 from the new image, giving a
			// second sample for the merge; progress reaches 2 of 4.
			publicClass.EMGetImage();
			System.Threading.Thread.Sleep(10);
			if (publicClass.EMGenChar(2))
			{
				statusBar1.Invoke(new EventHandler(delegate { if (!CommonClass.isEnglish()) statusBar1.Text = "生成模板2成功"; else statusBar1.Text = "Template 2 creation succeeded!"; }));
				pgb.Invoke(new EventHandler(delegate { pgb.Value = 2; }));
				CommonClass.PlaySoundBeep();
				return true;
			}
			else
			{
				statusBar1.Invoke(new EventHandler(delegate { if (!CommonClass.isEnglish()) statusBar1.Text = "生成模板2失败"; else statusBar1.Text = "Template 2 creation failed!"; }));
				CommonClass.PlaySoundBeep1();
				return false;
			}
		}


		/// <summary>
		/// 合并两个模板
		/// </summary>
		/// <returns></returns>
		private bool MergerMode()
		{
			// Step 3 combines the two templates through EMRegModel; progress reaches 3 of 4, and
			// the failure branch only sets the status text.
			if (publicClass.EMRegModel())
			{
				statusBar1.Invoke(new EventHandler(delegate { if (!CommonClass.isEnglish()) statusBar1.Text = "合并模板成功"; else statusBar1.Text = "Templates combination succeeded!"; }));
				pgb.Invoke(new EventHandler(delegate { pgb.Value = 3; }));
				CommonClass.PlaySoundBeep();
				return true;
			}
			else
			{
				statusBar1.Invoke(new EventHandler(delegate { if (!CommonClass.isEnglish()) statusBar1.Text = "合并模板失败"; else statusBar1.Text = "Templates combination failed!"; }));
				return false;
			}
		}

		/// <summary>
		/// 保存模板
		/// </summary>
		/// <returns></returns>
		private bool SaveMode()
		{
			// Step 4 stores the merged template at PageID; only when that succeeds are the backup
			// file and clsXMl entry written and progress set to 4 of 4.
			if (publicClass.EMStorChar(1, PageID))
			{
				CommonClass.PlaySoundBeep();
				byte[] data = new byte[512];
				// EMUpChar fills the 512-byte buffer with the template read back from the module;
				// if it fails, no backup file is written but the XML entry still is.
				if (publicClass.EMUpChar(1, data))
				{
					// checkBox3 is read through Invoke because this runs on the worker thread.
					// BitConverter.ToString gives hyphen-separated hex pairs, e.g. bytes 0x1A,
					// 0x0F become "1A-0F", so 512 bytes give the 512 fields that DownChar requires
					// on import.
					checkBox3.Invoke(new EventHandler(delegate { if (checkBox3.Checked) { string filestr = BitConverter.ToString(data, 0, data.Length); pcSqlite.myFile.Add_New_Note(zwRecorPath + "\\" + txtname + "_" + txtid + ".txt", filestr); } }));
				}

				//移除上次的记录
				clsXMl.removedItem(txtid);
				//添加新的记录
				clsXMl.AddXmlNode(txtname, txtid);
				statusBar1.Invoke(new EventHandler(delegate { if (!CommonClass.isEnglish()) statusBar1.Text = "保存指纹模版成功"; else statusBar1.Text = "Fingerprint templates saving succeeded!"; }));
				pgb.Invoke(new EventHandler(delegate { pgb.Value = 4; }));
				return true;
			}
			else
			{
				statusBar1.Invoke(new EventHandler(delegate { if (!CommonClass.isEnglish()) statusBar1.Text = "保存指纹模版失败"; else statusBar1.Text = "Fingerprint templates saving failed!"; }));
				CommonClass.PlaySoundBeep1();
				return false;
			}
		}
		/// <summary>
		/// 获取采集图片
		/// </summary>
		/// <returns></returns>
		private bool ShowImage()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// Takes a fresh capture just for display, separate from the two template captures,
				// then EMUpImage writes it to imgpath.
				bool br = publicClass.EMGetImage();
				Cursor.Current = Cursors.Default;
				if (br == false)
				{
					statusBar1.Invoke(new EventHandler(delegate { if (!CommonClass.isEnglish()) statusBar1.Text = "采集失败!请正确操作!"; else statusBar1.Text = "Collection failed, please operate it correctly!"; }));
					CommonClass.PlaySoundBeep1();
					return false;
				}
				int[] tref = new int[1];
				bool uploaded = publicClass.EMUpImage(1, imgpath, tref);
				// Disposing the previous Bitmap releases its hold on imgpath before a new one
				// loads from the same file; when the upload fails, the picture box is cleared.
				pictureBox1.Invoke(new EventHandler(delegate { if (pictureBox1.Image != null) pictureBox1.Image.Dispose(); pictureBox1.Image = uploaded ? new Bitmap(imgpath) : null; }));
				if (uploaded)
				{
					statusBar1.Invoke(new EventHandler(delegate { if (!CommonClass.isEnglish()) statusBar1.Text = "图片显示成功"; else statusBar1.Text = "Image showing succeeded!"; }));
					CommonClass.PlaySoundBeep();
					return true;
				}
				else
				{
					statusBar1.Invoke(new EventHandler(delegate { if (!CommonClass.isEnglish()) statusBar1.Text = "采集失败!请正确操作!"; else statusBar1.Text = "Collection failed, please operate it correctly!"; }));
					CommonClass.PlaySoundBeep1();
					return false;
				}
			}
			catch (Exception)
			{
				statusBar1.Invoke(new EventHandler(delegate { if (!CommonClass.isEnglish()) statusBar1.Text = "采集失败!"; else statusBar1.Text = "Collection failed, please operate it correctly!"; }));
				CommonClass.PlaySoundBeep1();
				return false;
			}
		}


		/// <summary>
		/// 指纹采集具体执行动作。
		/// </summary>
		private void GetMode()
		{
			// Runs the four steps in order; the first failing step ends the sequence, so nothing
			// is stored unless capture, both templates and the merge all succeed, and finally
			// re-enables btnUp.
			try
			{
				//1锁定输入按钮
				btnUp.Invoke(new EventHandler(delegate { btnUp.Enabled = false; }));
				bool br = false;
				//生成指纹模版1
				br = GetMode1();
				if (br == false) return;
				//生成指纹模版2
				br = GetMode2();
				if (br == false) return;
				//合并模板
				br = MergerMode();
				// A failed merge also skips the optional image display and the save.
				if (br == false)
				{
					return;
				}
				//显示指纹图片
				if (IsShowimg)
					ShowImage();
				//保存指纹
				SaveMode();
			}
			catch
			{
				statusBar1.Invoke(new EventHandler(delegate { if (!CommonClass.isEnglish()) statusBar1.Text = "采集失败!"; else statusBar1.Text = "Collection failed, please operate it correctly!"; }));
				CommonClass.PlaySoundBeep1();
			}
			finally
			{
				//解锁输入按钮
				btnUp.Invoke(new EventHandler(delegate { btnUp.Enabled = true; }));
			}

		}

		/// <summary>
		/// Any error from aborting the old worker is ignored; the new worker is a background
		/// thread, so it does not keep the process running after the foreground threads end.
		/// </summary>
		private void Runth()
		{
			try
			{
				//尝试关闭当前线程
				if (th != null)
				{
					th.Abort();
					th = null;
				}
			}
			catch (Exception exc)
			{
			}
			try
			{
				//打开新线程
				th = new System.Threading.Thread(new System.Threading.ThreadStart(GetMode));
				th.IsBackground = true;
				th.Start();
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message);
			}
		}


		private void btnReg_Click(object sender, System.EventArgs e)
		{

		}


        /// <summary>
        /// Written by checkBox2's handler on the UI thread and read by GetMode on the worker
        /// thread.
        /// </summary>
        private bool IsShowimg = false;

		/// <summary>
		/// 保存模板过程
		/// </summary>
		private void zhiwenSave()
		{
			//检查用户名称和存储ID是否已填写
			if (string.IsNullOrEmpty(txt_input_name.Text) || string.IsNullOrEmpty(txt_index.Text))
			{
                // Empty name or ID stops here with a message; no worker is started.
                if (!CommonClass.isEnglish())
				MessageBox.Show("请输入指纹的用户名称和存储ID");
                else
                MessageBox.Show("Please input the UserName and ID");
				CommonClass.PlaySoundBeep1();
			}
			else
			{
				try
				{
					//检查存储ID是否0~999
					PageID = Convert.ToInt32(txt_index.Text);
					// Example: "1000" or "-1" is rejected here, while "abc" makes Convert.ToInt32
					// throw and reaches the catch, which shows the same range message.
					if (PageID > 999 || PageID < 0)
					{
                        if (!CommonClass.isEnglish())
						MessageBox.Show("存储ID的值是0~999！");
                        else
                            MessageBox.Show("Value of ID is 0~999!");
						CommonClass.PlaySoundBeep1();
						return;
					}
					// Name and ID are trimmed and copied only after validation passes, just before
					// the worker starts.
					txtname = txt_input_name.Text.Trim();
					txtid = txt_index.Text.Trim();
					Runth();
					// Resets the progress bar on the UI thread right after the worker has been
					// started.
					pgb.Value = 0;
				}
				catch (Exception)
				{
                    if (!CommonClass.isEnglish())
					MessageBox.Show("存储ID的值是0~999！");
                    else
                        MessageBox.Show("Value of ID is 0~999!");
					CommonClass.PlaySoundBeep1();
				}
				finally
				{
				}
			}
		}


		private void btnUp_Click(object sender, System.EventArgs e)
		{
			zhiwenSave();
		}


		/// <summary>
		/// Runs on the UI thread and blocks it during capture and search; btnMatch is disabled
		/// meanwhile and re-enabled in finally, whatever the outcome.
		/// </summary>
		private void zhiwenverification()
		{
			try
			{
				btnMatch.Enabled = false;
				statusBar1.Text = "";
				textBoxId.Text = string.Empty;
				textBoxName.Text = string.Empty;
				bool br = publicClass.EMGetImage();
				System.Threading.Thread.Sleep(10);
				if (publicClass.EMGenChar(1))
				{
					int[] score = new int[1];
					int[] pageID = new int[1];
					score[0] = 0;
					pageID[0] = 0;
					// Searches with arguments 0 and 1000, matching the 0 to 999 slot range used
					// when saving; the matched slot and score come back through the one-element
					// arrays.
					if (publicClass.EMSearch(1, 0, 1000, pageID, score))
					{
						// The matched slot is shown and then used as the key for the name lookup
						// through clsXMl.
						textBoxId.Text = pageID[0].ToString();
						//获取指纹库的用户名
						textBoxName.Text = clsXMl.GetName(textBoxId.Text);
                        if (!CommonClass.isEnglish())
						statusBar1.Text = "比对成功。比对分数：" + score[0].ToString();
                        else
                        statusBar1.Text = "The comparison succeeded, scores:" + score[0].ToString();
						CommonClass.PlaySoundBeep();
					}
					else
					{
                        if (!CommonClass.isEnglish())
						statusBar1.Text = "比对结束，没有该用户指纹记录。";
                        else
                        statusBar1.Text = "Comparison ends, no record found!";
						CommonClass.PlaySoundBeep1();
						return;
					}


					// A second capture is taken only to show an image when checkBox1 is ticked;
					// the match result above is already displayed.
					if (publicClass.EMGetImage())
					{
						if (checkBox1.Checked)
						{
							int[] tref = new int[1];
							Cursor.Current = Cursors.WaitCursor;
							br = publicClass.EMUpImage(1, imgpath, tref);
							Cursor.Current = Cursors.Default;
							// Releases the previous bitmap and its hold on imgpath before loading
							// the new one from the same path.
							if (pictureBox2.Image != null) pictureBox2.Image.Dispose();
							pictureBox2.Image = new Bitmap(imgpath);
							CommonClass.PlaySoundBeep();
						}
					}
				}
				else
				{
                    if (!CommonClass.isEnglish())
					statusBar1.Text = "指纹采集失败，请正确操作";
                    else
                    statusBar1.Text = "Fingerprint collection failed, please operate it correctly!";
					CommonClass.PlaySoundBeep1();
				}
			}
			catch
			{
                if (!CommonClass.isEnglish())
				statusBar1.Text = "比对失败";
                else
                statusBar1.Text = "Comparison failed!";
				CommonClass.PlaySoundBeep1();
			}
			finally
			{
				btnMatch.Enabled = true;
			}
		}


		private void btnMatch_Click(object sender, System.EventArgs e)
		{
			zhiwenverification();
		}


		/// <summary>
		/// Imports one backup file. The content must split on '-' into exactly 512 fields, and the
		/// file name must split on '_' into exactly two parts, the second ending in an integer 0 to
		/// 999 before the last '.'. Example: "Mr A_12.txt" gives name "Mr A" and slot 12;
		/// "a_b_3.txt" has three parts and is rejected.
		/// </summary>
		private bool DownChar(string filePath)
		{
			#region 下载字符串[512]
			byte[] tempzm = new byte[512];
			//1.判断是否格式正确
			string str1 = pcSqlite.myFile.ReadFile(filePath);
			string[] strings = str1.Split('-');
			if (strings.Length != 512)
			{
				return false;
			}

			//3.下载入指纹模块
			string tempstr = filePath.Substring(filePath.LastIndexOf("\\") + 1);
			try
			{
				string[] strnames = tempstr.Split('_');
				if (strnames.Length != 2)
				{
					return false;
				}

				//4.判断文件名称是否是序号
				int xlh = int.Parse((strnames[1].Substring(0, strnames[1].LastIndexOf("."))));
				if (xlh < 0 || xlh > 999)
				{
					return false;
				}

				//5.指纹写入
				for (int i = 0; i < strings.Length; i++)
				{
					tempzm[i] = Convert.ToByte(strings[i], 16);
				}
				// Loads the 512 bytes into the module with argument 1, then stores them at the
				// slot taken from the file name and replaces the clsXMl entry for that slot.
				if (publicClass.EMDownChar(1, tempzm))
				{
					//6.指纹保存
					publicClass.EMStorChar(1, xlh);
					//7.创建记录，以方便搜索。
					//移除上次的记录
					clsXMl.removedItem(xlh.ToString());
					//添加新的记录
					clsXMl.AddXmlNode(strnames[0], xlh.ToString());
					return true;
				}
				else
					return false;
			}
			catch (Exception)
			{
				return false;
			}
			#endregion
		}






		#region 定时器
		private void FrmFingerprint_Load(object sender, System.EventArgs e)
		{
			// Module setup waits for timerStart's first tick, 500 ms after load, rather than
			// running inside Load.
			timerStart.Enabled = true;
		}

		private void FrmFingerprint_Closed(object sender, System.EventArgs e)
		{
			// Pairs with EMFingerInit in timerStart_Tick.
			publicClass.EMFingerFree();
		}

		#region
		private void btn_insert_single_Click(object sender, System.EventArgs e)
		{
			try
			{
                if (!CommonClass.isEnglish())
				statusBar1.Text = "正在导入，请不要进行其他操作。";
                else
                statusBar1.Text = "Importing, please do not do other operations";
				// With nothing selected, SelectedItem is null and ToString throws; the catch only
				// clears the status bar, so no message is shown.
				string filename = zwRecorPath + "\\" + this.listBox1.SelectedItem.ToString();
				if (DownChar(filename))
				{
                if (!CommonClass.isEnglish())
				MessageBox.Show("导入成功");
                else
                    MessageBox.Show("Import succeeded!");
				CommonClass.PlaySoundBeep();
				}
				else
				{
                if (!CommonClass.isEnglish())
				MessageBox.Show("导入失败");
                else
                    MessageBox.Show("Import failed!");
				CommonClass.PlaySoundBeep1();
				}
				statusBar1.Text = "";
			}
			catch (Exception)
			{
				statusBar1.Text = "";
			}

		}


		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			statusBar1.Text = string.Empty;
			try
			{
				//查询页面
				if (tabControl1.SelectedIndex == 2)
				{
					listBox1.Items.Clear();
					// This literal names the same folder as zwRecorPath.
					string[] str1 = Directory.GetFiles(@"\Flash Disk\zwRecors\");
					for (int i = 0; i < str1.Length; i++)
					{
						string filename = Path.GetFileName(str1[i]);
						//判断数据是否正确，放的数据是否正确。
						try
						{
							string[] strings = filename.Split('_');
							if (strings.Length != 2)
							{
								continue;
							}
							int xlh = int.Parse((strings[1].Substring(0, strings[1].LastIndexOf("."))));
							if (xlh < 0 || xlh > 999)
							{
								continue;
							}
							listBox1.Items.Add(filename);
						}
						catch (Exception)
						{
						}
					}
				}
				else if (tabControl1.SelectedIndex == 0 || tabControl1.SelectedIndex == 1)
				{
				}
			}
			catch (Exception)
			{
			}
		}


		/// <summary>
		/// Starts a timer-driven import of every listed file, one per tick; the import buttons are
		/// disabled until the last tick restores them.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if (listBox1.Items.Count == 0)
			{
                if (!CommonClass.isEnglish())
				MessageBox.Show("没有记录！请将文件存放到“我的设备\\Flash Disk\\zwRecors”中，并确认文件命名符合规范。");
                else
                    MessageBox.Show("No record, please save to file to 'My Device/Flash Disk/zwRecords' and ensure that the file designation is correct");
				CommonClass.PlaySoundBeep1();
				return;
			}
			//运行过程中不准选择项目
            if (!CommonClass.isEnglish())
            statusBar1.Text = "正在导入，请不要进行其他操作。";
            else
                statusBar1.Text = "Importing, please do not do other operations";
			btn_insert_single.Enabled = false;
			btnClear.Enabled = false;
			btnLook.Enabled = false;
			button1.Enabled = false;
			inputIndex = 0;
			timerInput.Enabled = true;
		}

		private void timerInput_Tick(object sender, System.EventArgs e)
		{
			// One file per tick lets the UI thread handle events between imports; e.g. with 3
			// files, ticks 1 to 3 import, and tick 4 stops the timer and restores the buttons.
			if (inputIndex < listBox1.Items.Count)
			{
				string filename = zwRecorPath + "\\" + this.listBox1.Items[inputIndex].ToString();
				bool imported = DownChar(filename);
                if (!CommonClass.isEnglish())
				statusBar1.Text = listBox1.Items[inputIndex].ToString() + (imported ? "导入完成" : "导入失败");
                else
                statusBar1.Text = listBox1.Items[inputIndex].ToString() + (imported ? "Import succeeded!" : "Import failed!");
				if (imported) CommonClass.PlaySoundBeep(); else CommonClass.PlaySoundBeep1();
				inputIndex++;
			}
			else
			{
				timerInput.Enabled = false;
                if (!CommonClass.isEnglish())
				MessageBox.Show("导入完成！");
                else
                    MessageBox.Show("Import succeeded!");
				CommonClass.PlaySoundBeep();
				statusBar1.Text = "";
				//恢复其他按钮
				button1.Enabled = true;
				btn_insert_single.Enabled = true;
				btnClear.Enabled = true;
				btnLook.Enabled = true;
			}
		}




		/// <summary>
		/// Clears the module's stored templates only after OK; neither the XML file nor the backup
		/// files are touched here, so backups can still be imported again.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
            if (!CommonClass.isEnglish())
            {
                if (MessageBox.Show("此操作会清空指纹模块中已记录的所有指纹系信息，如果要进行比对，需重新录入指纹。确定要清空吗？", "注意", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK)
                {
                    if (publicClass.EMEmpty())
                    {
                        MessageBox.Show("已经清空指纹库！");
                        CommonClass.PlaySoundBeep();
                    }
                    else
                    {
                        MessageBox.Show("操作失败");
                        CommonClass.PlaySoundBeep1();
                    }
                }

            }
            else
            {
                if (MessageBox.Show("The operation would clear all the fingerprint templates, \r\n                                           and re-collect would be needed for comparison, are you sure to clear?", "Note", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK)
                {
                    if (publicClass.EMEmpty())
                    {
                        MessageBox.Show("Fingerprint library cleared!");
                        CommonClass.PlaySoundBeep();
                    }
                    else
                    {
                        MessageBox.Show("Operation failed");
                        CommonClass.PlaySoundBeep1();
                    }
                }
            }
		}

		private void btnLook_Click(object sender, System.EventArgs e)
		{
			int[] iref = new int[1];
			iref[0] = 0;
			// The count comes back through the one-element array, which starts at 0 and is shown
			// as 0 if the call leaves it unchanged.
			publicClass.EMValidTempleteNum(iref);
            if (!CommonClass.isEnglish())
			MessageBox.Show("已经存储的指纹数量：" + iref[0]);
            else
                MessageBox.Show("Numbers of the saved templates  " + iref[0]);
		}


		private void button2_Click(object sender, System.EventArgs e)
		{
			if (publicClass.EMGenChar(1))
			{
                if (!CommonClass.isEnglish())
				statusBar1.Text = "生成模板1成功";
                else
                statusBar1.Text = " Template 1 creation succeeded!";
				CommonClass.PlaySoundBeep();
			}
			else
			{
                if (!CommonClass.isEnglish())
				statusBar1.Text = "生成模板1失败";
                else
                    statusBar1.Text = "Template 1 creation failed";
				CommonClass.PlaySoundBeep1();
			}
		}

		/// <summary>
		/// Only checkBox2 controls IsShowimg for collection; checkBox1 is read directly during
		/// verification.
		/// </summary>
		private void checkBox2_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (checkBox2.Checked == true)
			{
				IsShowimg = true;
                if (!CommonClass.isEnglish())
				MessageBox.Show("勾选此项显示图片将耗费更长时间", "提示");
                else
                    MessageBox.Show("It would take a longer time when we choose the option of 'Show Fingerprint Image'", "Note");
			}
			else
				IsShowimg = false;

		}
		#endregion

		#region 键盘输入
		/// <summary>
		/// KeyPreview is on, so Enter anywhere on the form runs verification on tab 0 or collection
		/// on tab 1; other tabs and keys do nothing.
		/// </summary>
		private void FrmFingerprint_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter && tabControl1.SelectedIndex == 0)
			{
				zhiwenverification();
			}
			else if (e.KeyCode == Keys.Enter && tabControl1.SelectedIndex == 1)
			{
				zhiwenSave();
			}
			else
			{
			}
		}
		#endregion

		#region 窗口初始化
		/// <summary>
		/// Runs once because the timer disables itself first; btnMatch, disabled in the designer,
		/// is enabled only when EMFingerInit succeeds.
		/// </summary>
		private void timerStart_Tick(object sender, System.EventArgs e)
		{
			timerStart.Enabled = false;
			if (publicClass.EMFingerInit(4, 57600))
			{
                if (!CommonClass.isEnglish())
                    statusBar1.Text = "初始化成功";
                else
                    statusBar1.Text = "Init succeeded!";
                    btnMatch.Enabled = true;
			}
			else
			{
                if (!CommonClass.isEnglish())
                    statusBar1.Text = "初始化失败";
                else
                    statusBar1.Text = "Init failed";
			}

		}
		#endregion
		#endregion

		#region 控件
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region C# Desinger
		/// <summary>
		/// Designer layout with Chinese captions, which controlselect overwrites afterwards;
		/// pgb.Maximum is 4, matching the four collection steps, and timerInput keeps the default
		/// interval.
		/// </summary>
		private void InitializeComponent()
		{
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnMatch = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupPanel1 = new GroupPanel.GroupPanel();
			this.textBoxId = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupPanel2 = new GroupPanel.GroupPanel();
			this.txt_input_name = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txt_index = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pgb = new System.Windows.Forms.ProgressBar();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.btnLook = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.btn_insert_single = new System.Windows.Forms.Button();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.txt_help = new System.Windows.Forms.TextBox();
			this.timerInput = new System.Windows.Forms.Timer();
			this.timerStart = new System.Windows.Forms.Timer();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupPanel1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupPanel2.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 246);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(238, 24);
			// 
			// btnUp
			// 
			this.btnUp.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.btnUp.Location = new System.Drawing.Point(114, 105);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(97, 40);
			this.btnUp.TabIndex = 4;
			this.btnUp.Text = "保存信息";
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnMatch
			// 
			this.btnMatch.Enabled = false;
			this.btnMatch.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.btnMatch.Location = new System.Drawing.Point(104, 133);
			this.btnMatch.Name = "btnMatch";
			this.btnMatch.Size = new System.Drawing.Size(97, 40);
			this.btnMatch.TabIndex = 5;
			this.btnMatch.Text = "指纹认证";
			this.btnMatch.Click += new System.EventHandler(this.btnMatch_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(238, 246);
			this.tabControl1.TabIndex = 7;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupPanel1);
			this.tabPage1.Controls.Add(this.checkBox1);
			this.tabPage1.Controls.Add(this.pictureBox2);
			this.tabPage1.Controls.Add(this.btnMatch);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(230, 217);
			this.tabPage1.Text = "指纹比对";
			// 
			// groupPanel1
			// 
			this.groupPanel1.Content = "指纹采集";
			this.groupPanel1.Controls.Add(this.textBoxId);
			this.groupPanel1.Controls.Add(this.label2);
			this.groupPanel1.Controls.Add(this.label3);
			this.groupPanel1.Controls.Add(this.textBoxName);
			this.groupPanel1.FontType = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular);
			this.groupPanel1.LineColor = System.Drawing.Color.Black;
			this.groupPanel1.Location = new System.Drawing.Point(4, 5);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new System.Drawing.Size(224, 92);
			this.groupPanel1.TextAlign = GroupPanel.GroupPanel.aligntype.TopCenter;
			// 
			// textBoxId
			// 
			this.textBoxId.Location = new System.Drawing.Point(104, 56);
			this.textBoxId.Name = "textBoxId";
			this.textBoxId.ReadOnly = true;
			this.textBoxId.Size = new System.Drawing.Size(100, 23);
			this.textBoxId.TabIndex = 17;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(20, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(78, 20);
			this.label2.Text = "用户名称:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(36, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(62, 15);
			this.label3.Text = "存储ID:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(104, 25);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.ReadOnly = true;
			this.textBoxName.Size = new System.Drawing.Size(100, 23);
			this.textBoxName.TabIndex = 16;
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(0, 195);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(130, 20);
			this.checkBox1.TabIndex = 13;
			this.checkBox1.Text = "显示指纹图片";
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.Blue;
			this.pictureBox2.Location = new System.Drawing.Point(3, 106);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(81, 81);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupPanel2);
			this.tabPage2.Controls.Add(this.checkBox3);
			this.tabPage2.Controls.Add(this.checkBox2);
			this.tabPage2.Controls.Add(this.pictureBox1);
			this.tabPage2.Controls.Add(this.pgb);
			this.tabPage2.Controls.Add(this.btnUp);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(230, 217);
			this.tabPage2.Text = "指纹采集";
			// 
			// groupPanel2
			// 
			this.groupPanel2.Content = "信息";
			this.groupPanel2.Controls.Add(this.txt_input_name);
			this.groupPanel2.Controls.Add(this.label5);
			this.groupPanel2.Controls.Add(this.txt_index);
			this.groupPanel2.Controls.Add(this.label4);
			this.groupPanel2.Controls.Add(this.label6);
			this.groupPanel2.FontType = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular);
			this.groupPanel2.LineColor = System.Drawing.Color.Black;
			this.groupPanel2.Location = new System.Drawing.Point(4, 5);
			this.groupPanel2.Name = "groupPanel2";
			this.groupPanel2.Size = new System.Drawing.Size(224, 92);
			this.groupPanel2.TextAlign = GroupPanel.GroupPanel.aligntype.TopLeft;
			// 
			// txt_input_name
			// 
			this.txt_input_name.Location = new System.Drawing.Point(110, 26);
			this.txt_input_name.Name = "txt_input_name";
			this.txt_input_name.Size = new System.Drawing.Size(99, 23);
			this.txt_input_name.TabIndex = 7;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(35, 58);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(74, 20);
			this.label5.Text = "存储ID:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txt_index
			// 
			this.txt_index.Location = new System.Drawing.Point(110, 55);
			this.txt_index.Name = "txt_index";
			this.txt_index.Size = new System.Drawing.Size(51, 23);
			this.txt_index.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(35, 29);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(74, 20);
			this.label4.Text = "用户名称:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(162, 57);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 20);
			this.label6.Text = "(0~999)";
			// 
			// checkBox3
			// 
			this.checkBox3.Checked = true;
			this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox3.Location = new System.Drawing.Point(90, 149);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(121, 17);
			this.checkBox3.TabIndex = 14;
			this.checkBox3.Text = "保存指纹备份";
			// 
			// checkBox2
			// 
			this.checkBox2.Location = new System.Drawing.Point(90, 173);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(121, 17);
			this.checkBox2.TabIndex = 14;
			this.checkBox2.Text = "显示指纹图片";
			this.checkBox2.CheckStateChanged += new System.EventHandler(this.checkBox2_CheckStateChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Blue;
			this.pictureBox1.Location = new System.Drawing.Point(3, 106);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(81, 81);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pgb
			// 
			this.pgb.Location = new System.Drawing.Point(0, 193);
			this.pgb.Maximum = 4;
			this.pgb.Name = "pgb";
			this.pgb.Size = new System.Drawing.Size(227, 20);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.btnLook);
			this.tabPage4.Controls.Add(this.btnClear);
			this.tabPage4.Controls.Add(this.button1);
			this.tabPage4.Controls.Add(this.btn_insert_single);
			this.tabPage4.Controls.Add(this.listBox1);
			this.tabPage4.Location = new System.Drawing.Point(4, 25);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(230, 217);
			this.tabPage4.Text = "数据导入";
			// 
			// btnLook
			// 
			this.btnLook.Location = new System.Drawing.Point(115, 180);
			this.btnLook.Name = "btnLook";
			this.btnLook.Size = new System.Drawing.Size(109, 29);
			this.btnLook.TabIndex = 4;
			this.btnLook.Text = "查看已用数量";
			this.btnLook.Click += new System.EventHandler(this.btnLook_Click);
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(6, 179);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(90, 29);
			this.btnClear.TabIndex = 3;
			this.btnClear.Text = "清空指纹库";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(115, 140);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(109, 29);
			this.button1.TabIndex = 2;
			this.button1.Text = "全部导入";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// btn_insert_single
			// 
			this.btn_insert_single.Location = new System.Drawing.Point(7, 140);
			this.btn_insert_single.Name = "btn_insert_single";
			this.btn_insert_single.Size = new System.Drawing.Size(90, 29);
			this.btn_insert_single.TabIndex = 1;
			this.btn_insert_single.Text = "单文件导入";
			this.btn_insert_single.Click += new System.EventHandler(this.btn_insert_single_Click);
			// 
			// listBox1
			// 
			this.listBox1.Location = new System.Drawing.Point(3, 2);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(224, 130);
			this.listBox1.TabIndex = 0;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.txt_help);
			this.tabPage3.Location = new System.Drawing.Point(4, 25);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(230, 217);
			this.tabPage3.Text = "帮助";
			// 
			// txt_help
			// 
			this.txt_help.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txt_help.Location = new System.Drawing.Point(0, 0);
			this.txt_help.Multiline = true;
			this.txt_help.Name = "txt_help";
			this.txt_help.ReadOnly = true;
			this.txt_help.Size = new System.Drawing.Size(230, 217);
			this.txt_help.TabIndex = 0;
			// 
			// timerInput
			// 
			this.timerInput.Tick += new System.EventHandler(this.timerInput_Tick);
			// 
			// timerStart
			// 
			this.timerStart.Interval = 500;
			this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
			// 
			// FrmFingerprint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(238, 270);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.statusBar1);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmFingerprint";
            this.Text = "指纹DEMO采集";
			this.Load += new System.EventHandler(this.FrmFingerprint_Load);
			this.Closed += new System.EventHandler(this.FrmFingerprint_Closed);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmFingerprint_KeyUp);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupPanel1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupPanel2.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion




	}
}
