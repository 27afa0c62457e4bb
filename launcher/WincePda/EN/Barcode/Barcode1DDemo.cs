/*
 * Keeps a tally of scanned one-dimensional barcodes in two parallel lists, where index i of
 * BarcodeContent holds a barcode and index i of numBarcode holds its count as text. showBarcode
 * rebuilds the list view from those lists. Scans come either one at a time, from the button, Enter
 * or the device scan key, or from a background thread that scans in a loop and sleeps iTime
 * milliseconds between tries while isThread is set. The lists can be saved to and reloaded from a
 * text file with one "barcode,count" line each. Timer ticks send them to the web service one
 * barcode per tick, or fetch them back one batch of rows per tick. The scanner is set up on Load
 * and freed on Closed, and all visible text comes from two-entry arrays indexed by language.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using WincePda.Chinese;

namespace WincePda.EN.Barcode
{
    public partial class Barcode1DDemo : Form
    {
        private const bool barcode1DMode = true;
        //用于标识要记录的数据
        bool isThread = false;
        //扫描间隔时间
        int iTime = 100;
        //用于存储条码内容
        List<string> BarcodeContent = new List<string>();
        //用于存储条码数目
        List<string> numBarcode = new List<string>();
        /// <summary>
        /// Each text array below holds the Chinese entry at index 0 and the English entry at index
        /// 1; language picks between them and is set to 1 only when the system language is EN.
        /// </summary>
        string[] ScanSuccess = new string[] { "扫描成功。", "Scan Success" };
        string[] ScanFailure = new string[] { "扫描失败。", "Scan failure" };
        string[] barcodeName = new string[] { "一维条码程序", "Barcode1D" };
        string[] btnScanText = new string[] { "扫描", "Scan" };
        string[] BarcodeListText = new string[] { "条码", "Content" };//listview 第一列显示的内容是：条码
        string[] numberListText = new string[] { "数量", "sum" };//第二列显示的内容是：数量
        string[] menuReadDataText = new string[] { "读取数据", "Read Data" };
        string[] menuSaveDataText = new string[] { "保存数据", "Save Data" };
        string[] menuClearText = new string[] { "清空数据", "Clear" };
        string[] menuItemDataText = new string[] { "数据操作", "Data" };
        string[] labelIntervalText = new string[] { "时间间隔:", "Time interval:" };
        string[] labeltimeText = new string[] { "毫秒", "ms" };
        string[] menuModeText = new string[] { "扫描模式", "Mode" };
        string[] menuSingleText = new string[] { "单步扫描", "Single scan" };
        string[] menuConText = new string[] { "连续扫描", "continuously" };
        string[] menuCloud = new string[] { "云服务", "Cloud" };
        string[] menuCloudUp = new string[] { "上传数据到云端", "Upload" };
        string[] menuCloudDown = new string[] { "下载云端数据", "Download" };
        string[] menuCloudHelp = new string[] { "云端服务说明", "CloudHelp" };
        string[] scanSingle = new string[] { "模式：单步扫描", "Mode：Single Scan" };
        string[] scanCont = new string[] { "模式：连续扫描", "Mode：Scanned continuously" };
        string[] whereScanText = new string[] { "是否开始连续扫描条码？\n确认时间间隔。", "Whether to start scanned continuously barcode?\nConfirm time interval。" };
        string[] noteMsg = new string[] { "提示", "Note" };
        string[] noData = new string[] { "还没扫描数据，数据为空", "NO Data" };
        string[] stopScan = new string[] { "停止扫描", "Stop" };
        string[] sendText = new string[] { "数据上传", "Send Data" };
        string[] helpText = new string[] { "帮助", "help" };
        string[] helpTextConStr = new string[] { "1.重复扫描条码会以累加的形式计算\r\n2.导出的TXT文档可保存在任意路径下面\r\n3.条码数量可双击修改\r\n4.可在联网环境下将本地数据同步到云端，也可以用云端下载历史扫描纪录\r\n\r\n云端服务说明:\r\n(1)如果在一天以内，一个条码内容多次上传时，云端只记录最后一次。\r\n(2)如果要下载云端数据，会按上传的日期进行版本区分，每一天为独立的备份版本。\r\n(3)免费用户，只可以下载最近30天以内的备份数据。\r\n", "1.Repeat the bar code will accumulation\r\n2.The exported TXT documents stored in the device any where\r\n3.Can double-click modified bar code number\r\n4.Under the condition of the network, the data can be stored in the cloud, can be uploaded and downloaded, read may be retained in accordance with the date\r\n" };
        int language = 0;

        /// <summary>
        /// The cloud handlers share these fields: cloud_num_now is the index of the next barcode
        /// timer1 uploads, cloudid_now is the cloud ID used for upload or download, and down_num is
        /// passed to getLogByID on each timer2 tick and then replaced with the ID of the last row
        /// received.
        /// </summary>
        baseWebSer mySer = new baseWebSer();
        //当前记录号
        int cloud_num_now = 0;
        //带上传的数据云端ID
        string cloudid_now = "";
        //已经下载的记录数
        string down_num = "0";
        public Barcode1DDemo()
        {
            InitializeComponent();
            // The language is read once, here; for any language type other than EN, language stays
            // 0.
            SystemHelper.GetLanguageType();
            if (SystemHelper.languaeType == LanguageType.EN)
                language = 1;
        }

        private void Barcode1DDemo_Load(object sender, EventArgs e)
        {
            initForm();
            // Init is paired with the Free call in Barcode1DDemo_Closed.
            CLR_Barcode_1D.Init();
            btnScan.Focus();
        }
        private void Barcode1DDemo_Closed(object sender, EventArgs e)
        {
            // A running scan thread is aborted before Free, so its loop does not call Scan after
            // the scanner is released.
            if (isThread)
            {
                scanThread.Abort();
                isThread = false;
            }
            CLR_Barcode_1D.Free();
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // While continuous scanning runs, the button shows the stop text, and pressing it
            // switches back to single mode, which ends the thread.
            if (isThread)
            {
                menuSingle_Click(sender, e);
            }
            else
            {
                // A null or empty result counts as a failure and leaves the lists unchanged.
                string str = CLR_Barcode_1D.Scan();

                if (!string.IsNullOrEmpty(str))
                {
                    addBarcode(str);
                    showBarcode();
                    statusBar.Text = ScanSuccess[language];
                    CommonClass.PlaySound();
                }
                else
                {
                    statusBar.Text = ScanFailure[language];
                }
            }
        }

        /// <summary>
        /// 将Barcode的结果添加到BarcodeContent中，并且统计数量
        /// </summary>
        /// <param name="str"></param>
        private void addBarcode(string str)
        {
            // A repeated barcode raises its stored count. For example, scanning A, B, A gives
            // BarcodeContent [A, B] and numBarcode ["2", "1"]. Because counts are stored as text,
            // int.Parse throws if a count loaded from a file or edited in the list is not a whole
            // number.
            if (BarcodeContent.Contains(str))
            {
                int i = BarcodeContent.IndexOf(str);
                int count = int.Parse(numBarcode.ElementAt(i));
                // Removing and then inserting at the same index replaces the count in place, so
                // both lists stay aligned by index.
                numBarcode.RemoveAt(i);
                numBarcode.Insert(i, Convert.ToString(count + 1));
            }
            else
            {
                BarcodeContent.Add(str);
                numBarcode.Add(Convert.ToString(1));
            }
        }

        private void initForm()
        {
            this.Text = barcodeName[language];
            btnScan.Text = btnScanText[language];
            listViewData.Columns[0].Text = BarcodeListText[language];
            listViewData.Columns[1].Text = numberListText[language];
            menuReadData.Text = menuReadDataText[language];
            menuSaveData.Text = menuSaveDataText[language];
            menuClear.Text = menuClearText[language];
            menuItemData.Text = menuItemDataText[language];
            labelInterval.Text = labelIntervalText[language];
            labeltime.Text = labeltimeText[language];
            menuMode.Text = menuModeText[language];
            menuSingle.Text = menuSingleText[language];
            menuCon.Text = menuConText[language];
            menuHelp.Text = helpText[language];
            menuItemCloud.Text = menuCloud[language];
            menuItemUpload.Text = menuCloudUp[language];
            menuItemDownload.Text = menuCloudDown[language];
            menuItemCloudHelp.Text = menuCloudHelp[language];
            // The status bar shows whichever mode is currently checked.
            if (menuSingle.Checked)
                statusBar.Text = scanSingle[language];
            else
                statusBar.Text = scanCont[language];
        }

        private void showBarcode()
        {
            // The view is cleared and refilled from the two lists, so after each call it matches
            // them exactly; the loop runs over BarcodeContent and reads numBarcode at the same
            // index.
            listViewData.Items.Clear();
            for (int i = 0; i < BarcodeContent.Count; i++)
            {
                ListViewItem item = new ListViewItem();
                item.SubItems[0].Text = BarcodeContent[i];
                item.SubItems.Add(numBarcode[i]);
                listViewData.Items.Add(item);
            }

        }

        /// <summary>
        /// 点击保存按键，保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuSaveData_Click(object sender, EventArgs e)
        {
            if (BarcodeContent.Count == 0)
            {
                MessageBox.Show(noData[language]);
            }
            else
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "text(*.txt)|*.txt";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    bool saved;
                    // If the chosen name has no dot, ".txt" is appended. A path containing any
                    // dot, including one in a folder name, is used as given.
                    if (dlg.FileName.Contains("."))
                        saved = saveFile(dlg.FileName);
                    else
                        saved = saveFile(dlg.FileName + ".txt");
                    MessageBox.Show(saved ? "Save file sucess" : "Save file failed");
                }
            }
        }

        /// <summary>
        /// 将扫描结果保存到文件
        /// </summary>
        /// <param name="filePath"></param>
        bool saveFile(string filePath)
        {
            string result = string.Empty;
            for (int i = 0; i < numBarcode.Count; i++)
            {
                // For example, [A, B] with ["2", "1"] produces "A,2\r\nB,1\r\n", which is the same
                // format menuReadData_Click parses back.
                result += BarcodeContent[i] + "," + numBarcode[i] + "\r\n";
            }
            return CLR_Barcode_1D.SaveFile(filePath, result);
        }

        private void menuReadData_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "text(*.txt)|*.txt";

            if (openFileDialog.ShowDialog() != DialogResult.OK) return;
            if (openFileDialog.FileName.Trim() == "")
            {
                return;
            }
            // The current data is dropped before the file is opened, so if reading fails the lists
            // end up empty rather than restored.
            BarcodeContent.Clear();
            numBarcode.Clear();

            try
            {

                using (StreamReader read = new StreamReader(openFileDialog.FileName, Encoding.Default))
                {
                    while (!read.EndOfStream)
                    {
                        try
                        {
                            string line = read.ReadLine();
                            // Only the first two comma-separated fields are used, trimmed. A line
                            // with no comma throws inside the inner try and is skipped, and a
                            // barcode that contains a comma is cut at that comma.
                            string barcode = line.Split(new char[] { ',' })[0].Trim();
                            string count = line.Split(new char[] { ',' })[1].Trim();
                            BarcodeContent.Add(barcode);
                            numBarcode.Add(count);

                        }
                        catch (Exception ex)
                        {

                        }

                    }
                    read.Close();
                    read.Dispose();
                }
                showBarcode();
            }
            catch (Exception ex)
            {
                // If opening or reading fails, anything loaded so far is discarded, so the lists
                // never hold a partial file.
                BarcodeContent.Clear();
                numBarcode.Clear();
                MessageBox.Show("读取内容失败");
            }
        }
        private void menuClear_Click(object sender, EventArgs e)
        {
            // The view and both lists are emptied together, which keeps them in step.
            listViewData.Items.Clear();
            BarcodeContent.Clear();
            numBarcode.Clear();
        }


        private void Barcode_KeyUp(object sender, KeyEventArgs e)
        {
            if (btnScan.Focused)
            {
            }
        }


        #region "连续扫描方式--开始"

        /// <summary>
        /// 开始 线程 连续扫描
        /// </summary>
        private void continuouslyScan()
        {
            //扫描间隔时间，这个可以根据情况，自己调整
            if (isThread) return;   // 已在连续扫描
            // isThread is set before the thread starts, so the loop condition already holds on its
            // first check; a second call returns early while a thread runs.
            isThread = true;
            iTime = (int)numericUpDown1.Value;
            scanThread = new Thread(new ThreadStart(ScanBarcode));
            // As a background thread, it does not keep the process alive once the form's thread
            // ends.
            scanThread.IsBackground = true;
            scanThread.Start();
        }


        /// <summary>
        /// 开始扫描条码(子线程执行)
        /// </summary>
        private void ScanBarcode()
        {
            while (isThread)
            {
                // The loop keeps calling Scan and sleeping until isThread is cleared or the thread
                // is aborted.
                string str = CLR_Barcode_1D.Scan();
                if (!string.IsNullOrEmpty(str))
                {
                    // the lists are changed on the form's thread only, where they are also read
                    base.Invoke(new myThread(delegate { addBarcode(str); }));
                    // This loop runs off the form's thread, so InvokeRequired is true and the view
                    // is rebuilt through Invoke after each barcode.
                    if (listViewData.InvokeRequired)
                    {
                        base.Invoke(new myThread(showBarcode));

                    }
                    CommonClass.PlaySound();
                }
                // The thread sleeps after every attempt, hit or miss, and reads iTime again on
                // each pass, so a new value from the spin box takes effect at the next wait.
                Thread.Sleep(iTime);
            }
        }

        /// <summary>
        /// This is the parameterless delegate type that the scan thread passes to Invoke.
        /// </summary>
        delegate void myThread();

        /// <summary>
        /// 选择单步扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuSingle_Click(object sender, EventArgs e)
        {
            menuSingle.Checked = true;
            menuCon.Checked = false;
            if (isThread)
            {
                // Aborting the thread and clearing isThread together let continuouslyScan start a
                // fresh thread later.
                scanThread.Abort();
                isThread = false;
            }
            btnScan.Text = btnScanText[language];
            btnScan.Focus();
        }


        /// <summary>
        /// 选择连续扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuCon_Click(object sender, EventArgs e)
        {
            menuCon.Checked = true;
            menuSingle.Checked = false;

            // The checks change before the prompt appears. OK starts the thread and relabels the
            // button as stop; Cancel puts the checks back to single mode.
            if (MessageBox.Show(whereScanText[language], noteMsg[language], MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                statusBar.Text = scanCont[language];
                btnScan.Text = stopScan[language];
                continuouslyScan();
            }
            else
            {
                menuSingle.Checked = true;
                menuCon.Checked = false;
            }
        }

        #endregion


        /// <summary>
        /// 按键相应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Barcode_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter scans from anywhere except the button itself. If the list has focus, focus
            // first moves to the button and the method returns after scanning.
            if (e.KeyCode == Keys.Enter)
            {
                if (listViewData.Focused)
                {
                    btnScan.Focus();
                    btnScan_Click(null, null);
                    return;
                }
                if (!btnScan.Focused)
                {
                    btnScan_Click(null, null);
                }
            }
            // The device scan key always triggers a scan unless Enter already returned above.
            if (e.KeyValue == CommonClass.pda_SCAN_KEY)
            {
                btnScan_Click(null, null);
            }
        }

        private void listViewData_ItemActivate(object sender, EventArgs e)
        {
            // Fm_Numcs receives the focused row. After OK, that row's second cell is copied back
            // into numBarcode at the barcode's index, so the saved data matches the view.
            if (listViewData.FocusedItem != null)
            {
                ListViewItem itemOri = listViewData.FocusedItem;
                Fm_Numcs FmNumc = new Fm_Numcs(itemOri);
                string itemid = listViewData.FocusedItem.SubItems[0].Text.Trim();
                if (FmNumc.ShowDialog() == DialogResult.OK)
                {
                    // The lookup uses the trimmed text of the first cell, which matches the
                    // barcode as it was stored.
                    int iConPos = BarcodeContent.IndexOf(itemid);
                    int count = int.Parse(numBarcode.ElementAt(iConPos));
                    numBarcode.RemoveAt(iConPos);
                    numBarcode.Insert(iConPos, itemOri.SubItems[1].Text);
                    listViewData.Refresh();
                }
            }
        }

        private void menuHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show(helpTextConStr[language]);
        }

        //菜单按钮 数据上传
        private void menuItemUpload_Click(object sender, EventArgs e)
        {
            // There is nothing to upload when no barcodes are held.
            if (BarcodeContent.Count == 0)
            {
                MessageBox.Show("Please scan barcode");
                return;
            }
            if (CheckNet.checkNet())
            {
                Fm_tel telFm = new Fm_tel();
                telFm.ShowDialog();
                if (telFm.isOk)
                {
                    try
                    {
                        // An empty cloud ID stops here. Otherwise the index is reset and timer1
                        // sends one barcode per tick, starting from the first.
                        cloudid_now = mySer.getCloudId(telFm.nID);
                        if (string.IsNullOrEmpty(cloudid_now))
                        {
                            MessageBox.Show("Server no response");
                            return;
                        }
                        cloud_num_now = 0;
                        statusBar.Text = "Uploading";
                        timer1.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("please check net");
                        return;
                    }
                }
                else
                    return;
            }
            else
            {
                MessageBox.Show("net error");
            }
        }

        //菜单按钮 数据下载
        private void menuItemDownload_Click(object sender, EventArgs e)
        {
            if (CheckNet.checkNet())
            {
                Fm_tel telFm = new Fm_tel();
                telFm.ShowDialog();
                if (telFm.isOk)
                {
                    try
                    {
                        DataTable dt = mySer.get_dt_cloudid(telFm.nID);
                        // With no rows the method stops; with one row its ID is used directly;
                        // with several rows the user picks one in Fm_dt, and cancelling stops.
                        if (dt.Rows.Count == 0)
                        {
                            MessageBox.Show("This ID no cloud record");
                            return;
                        }
                        if (dt.Rows.Count == 1)
                        {
                            cloudid_now = dt.Rows[0]["ID"].ToString();
                        }
                        else            //有多个云端数据，需要选择具体哪一条数据
                        {
                            Fm_dt dtFm = new Fm_dt(dt);
                            dtFm.ShowDialog();
                            if (dtFm.isOK)
                            {
                                cloudid_now = dtFm.nCloundid;
                            }
                            else
                            {
                                return;
                            }
                        }


                        //将listview数据清空
                        listViewData.Items.Clear();
                        // Local data is replaced rather than merged: the lists are emptied and
                        // down_num restarts at "0" before timer2 begins pulling rows.
                        BarcodeContent.Clear();
                        numBarcode.Clear();
                        down_num = "0";
                        timer2.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("net error");
                        return;
                    }
                }
                else
                    return;
            }
            else
            {
                MessageBox.Show("net error");
                return;
            }
        }

        private void menuItemCloudHelp_Click(object sender, EventArgs e)
        {
            Fm_Helps fmHelp = new Fm_Helps();
            fmHelp.ShowDialog();
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            // Emptied lists or a missing cloud ID stop the timer and reset the index; once the
            // index reaches the count, the upload is reported as done.
            if (BarcodeContent.Count == 0)
            {
                timer1.Enabled = false;
                cloud_num_now = 0;
            }
            else if (cloud_num_now < BarcodeContent.Count)
            {
                statusBar.Text = BarcodeContent[cloud_num_now] + "Uploading...";
                if (string.IsNullOrEmpty(cloudid_now))
                {
                    timer1.Enabled = false;
                    cloud_num_now = 0;
                }
                else
                {
                    bool bUpload = false;

                    // Each barcode is tried up to three times. If all three fail, a line is
                    // appended to a log file and the index still moves on, so one failure never
                    // stalls the rest.
                    for (int i = 0; i < 3; i++)
                    {
                        bUpload = mySer.add_cloud_log(cloudid_now, BarcodeContent[cloud_num_now], Int32.Parse(numBarcode[cloud_num_now]));
                        if (bUpload)
                        {
                            break;
                        }
                    }

                    if (!bUpload)
                    {
                        //存储错误文件
                        CLR_Barcode_1D.SaveFile("\\Flash Disk\\barcore_cloud.txt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + BarcodeContent[cloud_num_now] + " 上传失败了\r\n");
                    }
                    // The index advances after every attempt, so an upload of N barcodes finishes
                    // on tick N + 1.
                    cloud_num_now++;
                }
            }
            else
            {
                statusBar.Text = "Upload success！";
                timer1.Enabled = false;
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick requests rows after down_num and keeps the last row's ID as the next
                // starting point; for example, rows with IDs 5 and 9 set down_num to "9". An empty
                // batch stops the timer.
                DataTable dt = mySer.getLogByID(down_num, cloudid_now);
                if (dt.Rows.Count > 0)
                    down_num = dt.Rows[dt.Rows.Count - 1]["ID"].ToString();
                else
                {
                    timer2.Enabled = false;
                    MessageBox.Show("Download success");
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows are appended as they arrive, without merging duplicates, and the view
                    // is extended directly instead of being rebuilt through showBarcode.
                    BarcodeContent.Add(dt.Rows[i]["barcode"].ToString());
                    numBarcode.Add(dt.Rows[i]["num"].ToString());
                    listViewData.Items.Add(new ListViewItem(new string[] { dt.Rows[i]["barcode"].ToString(), dt.Rows[i]["num"].ToString() }));
                }
            }
            catch (Exception ex)
            {
                // Any error stops the timer, so a failed request is not retried on later ticks.
                timer2.Enabled = false;
                MessageBox.Show("net error");
                return;
            }
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The spin box limits the value to 100–5000 in steps of 100, so the cast to int
                // keeps it whole; the running scan thread picks it up at its next sleep.
                iTime = (int)numericUpDown1.Value;
            }
            catch (Exception ex)
            {

            }

        }
    }
}
