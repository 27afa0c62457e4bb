/*
 * Shows a screen for finding Bluetooth devices and sending work to a chosen one. A search fills a
 * dictionary of device addresses and names, then a list view, followed by rows from
 * XmlUtility.DevicesRecord under a coloured header row. Selecting a row stores its name and
 * address in targetName and targetAddress, which the file-send, print and data-send actions all
 * read. File sending makes an OBEX request through ObexWebRequest, while printing and data sending
 * open other forms. Load opens Bluetooth and lists the saved records; Closing closes Bluetooth and
 * saves the records, and a timer rotates usage tips in the status label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;

using InTheHand.Net.Sockets;
using InTheHand.Net;

using DorvaTor.ControlLib;
using WincePda.EN;


namespace WincePda.EN.BluetoothManager
{
    /// <summary>
    /// 蓝牙设备主界面
    /// </summary>
    public class FrmMainBT : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnSendFile;
        private System.Windows.Forms.OpenFileDialog ofg;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuFile;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuPrint;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuDelete;
        private System.Windows.Forms.ListView lstDevices;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button btnSendData;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Result of the last search that opened Bluetooth; its Length, not the list row count, is
        /// the number reported after a search, so history rows are never counted.
        /// </summary>
        private BluetoothDeviceInfo[] BluetoothDevice = null;
        /// <summary>
        /// Keyed by device address, with the name as value; a search clears and refills it, and
        /// deletion removes entries by address.
        /// </summary>
        private Dictionary<string, string> DevicesNameAddress = new Dictionary<string, string>();
        private bool canSearch = false;
        /// <summary>
        /// Name and address of the last selected list row; they are not cleared when the selection
        /// goes away, and they can hold the history header's label with an address of " ".
        /// </summary>
        private string targetName = string.Empty;
        private string targetAddress = string.Empty;

        #region 界面初始化
        public FrmMainBT()
        {
            InitializeComponent();

            // Runs before Load, where every caption and message is chosen by Common.IsChinese.
            Common.GetLanguageType();
        }

        #endregion


        /// <summary>
        /// 蓝牙打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // Empty strings mean no row has been selected since the form opened.
            if (string.IsNullOrEmpty(targetAddress) || string.IsNullOrEmpty(targetName))
            {
                MessageBoxEx.Instance.ShowWarning(Common.IsChinese ? "请先选择一个设备!" : "Please select a device!");
                return;
            }

            // The history header row sets targetAddress to " ", which is not empty, so only this
            // name comparison keeps the header from being treated as a device.
            if (targetName == (Common.IsChinese ? "历史记录" : "HistoryRecord"))
            {
                MessageBoxEx.Instance.ShowWarning(Common.IsChinese ? "请先选择一个设备!" : "Please select a device!");
                return;
            }

            try
            {
                FrmPrintBT f = new FrmPrintBT(targetName, targetAddress);
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Instance.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 搜索设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            // The result is checked before anything else; with no Bluetooth the handler stops
            // after writing the message, and no search form is shown.
            canSearch = Win32Bluetooth.ExistBluetooth();
            if (canSearch == false)
            {
                lblMsg.Text = Common.IsChinese ? "本设备没有蓝牙,请确认!" : "The device does not have Bluetooth,Please confirm!";
                return;
            }

            lblMsg.Text = Common.IsChinese ? "正在搜索蓝牙设备,请稍候..." : "Searching for a Bluetooth device, please wait ...";
            // The first delegate opens Bluetooth and runs the search, reporting progress through
            // exe; the second rebuilds the list from the gathered data.
            AsyncExecuteForm.Instance.ShowMessage(Common.IsChinese ? "系统提示" : "System prompted", string.Empty,
                 delegate(AsyncExecuteForm exe)
                 {
                     exe.ChangeMessage(Common.IsChinese ? "正在启动蓝牙,请稍候..." : "Starting the Bluetooth, please wait ...");

                     // When Open fails, neither BluetoothDevice nor DevicesNameAddress is touched,
                     // so the list is rebuilt from the previous search's devices.
                     if (Win32Bluetooth.Open())
                     {
                         exe.ChangeMessage(Common.IsChinese ? "正在搜索蓝牙设备,请稍候..." : "Searching for a Bluetooth device, please wait ...");
                         BluetoothDevice = Win32Bluetooth.SearchBluetooth();

                         DevicesNameAddress.Clear();

                         if (BluetoothDevice != null)
                         {
                             foreach (BluetoothDeviceInfo d in BluetoothDevice)
                             {
                                 string n = d.DeviceName;
                                 string a = d.DeviceAddress.ToString();
                                 // Dictionary.Add throws if the same address is added twice, so
                                 // each address makes exactly one row.
                                 DevicesNameAddress.Add(a, n);
                             }
                         }
                     }
                 }

            , delegate
            {
                // Found devices come first, then the saved records; the list is fully cleared each
                // time, so repeated searches do not pile up rows.
                lstDevices.Items.Clear();
                string[] items = new string[2];
                foreach (KeyValuePair<string, string> d in DevicesNameAddress)
                {
                    items[0] = d.Value;
                    items[1] = d.Key;

                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(items);
                    lstDevices.Items.Add(item);

                }

                int j = 0;
                foreach (KeyValuePair<string, string> d in XmlUtility.DevicesRecord)
                {
                    // The header row is added only before the first record, so with no saved
                    // records no header appears. Example: two records give one header plus two
                    // rows.
                    if (j == 0)
                    {
                        items[0] = Common.IsChinese ? "历史记录" : "HistoryRecord";
                        items[1] = " ";
                        System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(items);
                        item.BackColor = Color.BurlyWood;
                        lstDevices.Items.Add(item);
                        j++;
                    }
                    items[0] = d.Value;
                    items[1] = d.Key;

                    System.Windows.Forms.ListViewItem item2 = new System.Windows.Forms.ListViewItem(items);
                    lstDevices.Items.Add(item2);
                }

                lblMsg.Text = string.Format(Common.IsChinese ? "本次搜索共发现设备{0}个" : "The search found  {0} pieces of devices", BluetoothDevice == null ? 0 : BluetoothDevice.Length);
            }, true);

        }

        /// <summary>
        /// 选择设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstDevices_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // All three actions start disabled and are only re-enabled for a real device row, so
            // clicking the header or clearing the selection leaves them off.
            btnSendFile.Enabled = false;
            btnPrint.Enabled = false;
            btnSendData.Enabled = false;
            try
            {
                if (lstDevices.FocusedItem != null)
                {
                    if (lstDevices.FocusedItem.Selected)
                    {
                        targetName = lstDevices.FocusedItem.SubItems[0].Text;
                        targetAddress = lstDevices.FocusedItem.SubItems[1].Text;
                        // Returns before the buttons are enabled, but targetName and targetAddress
                        // already hold the header's values; this is why each action repeats the
                        // header check.
                        if (targetName == (Common.IsChinese ? "历史记录" : "HistoryRecord"))
                            return;
                        lblMsg.Text = string.Format(Common.IsChinese ? "设备:{0}  地址:{1}" : "Devices:{0}  Address:{1}", targetName, targetAddress);
                        btnSendFile.Enabled = btnPrint.Enabled =  btnSendData.Enabled = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 发送文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendFile_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(targetAddress) || string.IsNullOrEmpty(targetName))
            {
                MessageBoxEx.Instance.ShowWarning(Common.IsChinese ? "请先选择一个设备!" : "Please select a device!");
                return;
            }
            if (targetName == (Common.IsChinese ? "历史记录" : "HistoryRecord"))
            {
                MessageBoxEx.Instance.ShowWarning(Common.IsChinese ? "请先选择一个设备!" : "Please select a device!");
                return;
            }


            //选择要上传的文件
            if (ofg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Copies are taken so the confirmation text and the saved record use the same
                // values even if the selection changes while the dialogs are open.
                string tName = targetName;
                string tAddr = targetAddress;
                string tFile = System.IO.Path.GetFileName(ofg.FileName);
                if (DialogResult.Yes == MessageBox.Show(string.Format(Common.IsChinese ? "确认将文件\r\n{0}\r\n发送给设备\r\n{1}\r\n？" : "Are you Confirmation you file \r\n{0}\r\n sent to the device \r\n{1}\r\n？", tFile, string.Format("{0}({1})", tName, tAddr))
                                                                , Common.IsChinese ? "系统提示" : "System prompted",
                                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                                MessageBoxDefaultButton.Button1))
                {
                    // The record is stored once the user confirms, before the transfer, so it is
                    // kept even when sending fails.
                    XmlUtility.AddCurrentRecord(tName, tAddr);

                    Cursor.Current = Cursors.WaitCursor;
                    Uri uri = new Uri("obex://" + tAddr + "/" + System.IO.Path.GetFileName(tFile));
                    try
                    {
                        ObexWebRequest request = new ObexWebRequest(uri);
                        // Loads the chosen file's full path as the request body; GetResponse then
                        // performs the transfer and its status code is shown as text.
                        request.ReadFile(ofg.FileName);

                        using (ObexWebResponse response = (ObexWebResponse)request.GetResponse())
                        {
                            Cursor.Current = Cursors.Default;
                            MessageBoxEx.Instance.Show(response.StatusCode.ToString());
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure in building, sending or reading the response lands here, and
                        // the message includes the target URI.
                        Cursor.Current = Cursors.Default;
                        MessageBoxEx.Instance.ShowError((Common.IsChinese ? "发送文件失败! " : "File send failed! ") + uri);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMainBT_Load(object sender, System.EventArgs e)
        {
            // Captions and columns are set before the list is filled, because FormLanguage clears
            // and re-adds the list's columns.
            FormLanguage();

            this.Focus();
            lblMsg.Text = Common.IsChinese ? "单击'搜索设备'开始搜索设备!" : "click 'SearchDevices',Start searching for devices!";
            // Starts the tip rotation; the first tick comes one interval later, so the same
            // starting tip stays shown until then.
            timer2.Enabled = true;

            int j = 0;
            Cursor.Current = Cursors.WaitCursor;
            Win32Bluetooth.Open();
            // Called before DevicesRecord is enumerated below; the list is built the same way as
            // after a search, minus the found devices.
            XmlUtility.InitializeConfig();
            lstDevices.Items.Clear();
            string[] items = new string[2];
            foreach (KeyValuePair<string, string> d in XmlUtility.DevicesRecord)
            {
                if (j == 0)
                {
                    items[0] = Common.IsChinese ? "历史记录" : "HistoryRecord";
                    items[1] = " ";
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(items);
                    item.BackColor = Color.BurlyWood;
                    lstDevices.Items.Add(item);
                    j++;
                }

                items[0] = d.Value;
                items[1] = d.Key;

                System.Windows.Forms.ListViewItem item2 = new System.Windows.Forms.ListViewItem(items);
                lstDevices.Items.Add(item2);
            }
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// 快捷菜单处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstDevices_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are ignored with an empty list or no selection, so neither the menu nor
            // deletion can run without a selected row.
            if (lstDevices.Items.Count <= 0 || lstDevices.SelectedIndices.Count <= 0)
                return;
            switch (e.KeyValue)
            {
                case (int)Keys.Enter:
                    {
                        int px = btnSendFile.Location.X;
                        // Places the menu relative to the list at the send-file button's X and
                        // half the list's height below that button's Y. Example: button at (7, 32)
                        // and list height 181 give (7, 122), since 181 / 2 is 90.
                        int py = btnSendFile.Location.Y + lstDevices.Size.Height / 2;
                        contextMenu1.Show(lstDevices, new System.Drawing.Point(px, py));
                        break;
                    }
                case (int)Keys.Back:
                    {
                        // Backspace reuses the menu's delete handler; null arguments are fine
                        // because that handler never reads them.
                        menuDelete_Click(null, null);
                        break;
                    }
            }
        }

        /// <summary>
        /// 发送文件菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuFile_Click(object sender, System.EventArgs e)
        {
            // Routes through the button handler so the menu applies the same selection and header
            // checks.
            btnSendFile_Click(null, null);
        }

        private void menuPrint_Click(object sender, System.EventArgs e)
        {
            btnPrint_Click(null, null);
        }

        /// <summary>
        /// 删除影响
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuDelete_Click(object sender, System.EventArgs e)
        {
            // Besides a stored target, a row must be selected and focused, because the row removed
            // below is the focused one.
            if (string.IsNullOrEmpty(targetAddress) ||
                string.IsNullOrEmpty(targetName) ||
                lstDevices.SelectedIndices.Count <= 0)
                return;


            if (lstDevices.FocusedItem == null)
                return;
            if (!lstDevices.FocusedItem.Selected)
                return;


            // No is the default button here, so an accidental Enter does not delete.
            if (DialogResult.Yes == MessageBox.Show(string.Format(Common.IsChinese ? "确认删除设备{0}({1}) ?" : "Confirm the device {0}({1})  removal?", targetName, targetAddress)
                                                            , Common.IsChinese ? "删除设备" : "Remove the device",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                            MessageBoxDefaultButton.Button2))
            {
                // Removal is by address from both the search results and the saved records; the
                // saved records only reach storage when the form closes.
                DevicesNameAddress.Remove(targetAddress);
                XmlUtility.DevicesRecord.Remove(targetAddress);

                lstDevices.Items.Remove(lstDevices.FocusedItem);
            }

        }

        private void FrmMainBT_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The timer stops first so no tip tick runs while closing.
            timer2.Enabled = false;
            AsyncExecuteForm.Instance.ShowMessage(Common.IsChinese ? "系统提示" : "System prompted", string.Empty,
             delegate(AsyncExecuteForm exe)
             {
                 exe.ChangeMessage(Common.IsChinese ? "正在关闭蓝牙,请稍候..." : "Closing bluetooth,Please wait...");
                 Win32Bluetooth.Close();
                 exe.ChangeMessage(Common.IsChinese ? "正在保存系统设置,请稍候..." : "Saving the System Settings,Please wait...");
                // Saving follows the Bluetooth close inside the same progress form, and the pause
                // keeps the last message visible for a second; no completion delegate is given.
                XmlUtility.SaveDeviecs();
                Thread.Sleep(1000);
             }, null, true);
        }

        /// <summary>
        /// Index of the next tip to show; it goes 0, 1, 2 and then wraps to 0.
        /// </summary>
        private int tipIndex = 0;
        /// <summary>
        /// Runs every 3500 ms, as set in InitializeComponent, so each of the three tips stays shown
        /// for one interval before the next.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            switch (tipIndex)
            {
                case 0:
                    lblMsg.Text = Common.IsChinese ? "单击'搜索设备'开始搜索设备!" : "click 'SearchDevices',Start searching for devices!";
                    tipIndex++;
                    break;
                case 1:
                    lblMsg.Text = Common.IsChinese ? "按回车键弹出快捷菜单!" : "Press the Enter key to pop-up shortcut menu!";
                    tipIndex++;
                    break;
                case 2:
                    lblMsg.Text = Common.IsChinese ? "按退格键删除选中设备!" : "Press the Backspace key to delete the selected device!";
                    tipIndex = 0;
                    break;
            }
            if (tipIndex > 2)
                tipIndex = 2;
        }

        #region Function Extend
        /// <summary>
        /// Form language form
        /// </summary>
        private void FormLanguage()
        {
            if (Common.IsChinese)
            {
                this.Text = "蓝牙管理器";
                this.btnSearch.Text = "搜索设备";
                this.btnSendFile.Text = "传送文件";
                this.btnPrint.Text = "蓝牙打印";
                this.btnSendData.Text = "数据传输";

                // The designer's columns are cleared and re-created with the same widths, 88 and
                // 140, so only the header text changes with language.
                lstDevices.Columns.Clear();
                lstDevices.Columns.Add("设备名称", 88, HorizontalAlignment.Left);
                lstDevices.Columns.Add("蓝牙地址", 140, HorizontalAlignment.Left);
            }
            else
            {
                this.Text = "BluetoothManager";
                this.btnSearch.Text = "ScanDevices";
                this.btnSendFile.Text = "SendFile";
                this.btnPrint.Text = "BTPrint";
                this.btnSendData.Text = "Data Send";

                lstDevices.Columns.Clear();
                lstDevices.Columns.Add("DevicesName", 88, HorizontalAlignment.Left);
                lstDevices.Columns.Add("BluetoothAddress", 140, HorizontalAlignment.Left);
            }
        }
        #endregion
        private static WorkingHandler bk;
        /// <summary>
        /// Form Send data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendData_Click(object sender, EventArgs e)
        {
            // Same two checks as printing and file sending: a device must be chosen and it must
            // not be the history header.
            if (string.IsNullOrEmpty(targetAddress) || string.IsNullOrEmpty(targetName))
            {
                MessageBoxEx.Instance.ShowWarning(Common.IsChinese ? "请先选择一个设备!" : "Please select a device!");
                return;
            }

            if (targetName == (Common.IsChinese ? "历史记录" : "HistoryRecord"))
            {
                MessageBoxEx.Instance.ShowWarning(Common.IsChinese ? "请先选择一个设备!" : "Please select a device!");
                return;
            }

            try
            {
                // The form gets the name and address as they stand now; exceptions from creating
                // or showing it are shown in a plain message box.
                frmSendBT f = new frmSendBT(targetName, targetAddress);
                f.ShowDialog();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on explicit disposal, then lets the
            // base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout for a small screen. The context menu captions are English only and
        /// FormLanguage does not change them, while the other captions shown here are replaced in
        /// Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnSendFile = new System.Windows.Forms.Button();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuFile = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuPrint = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuDelete = new System.Windows.Forms.MenuItem();
            this.ofg = new System.Windows.Forms.OpenFileDialog();
            this.btnPrint = new System.Windows.Forms.Button();
            this.lstDevices = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.timer2 = new System.Windows.Forms.Timer();
            this.btnSendData = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(7, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(107, 27);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "搜索设备";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(2, 241);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(237, 30);
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnSendFile
            // 
            this.btnSendFile.Enabled = false;
            this.btnSendFile.Location = new System.Drawing.Point(7, 32);
            this.btnSendFile.Name = "btnSendFile";
            this.btnSendFile.Size = new System.Drawing.Size(107, 27);
            this.btnSendFile.TabIndex = 5;
            this.btnSendFile.Text = "传送文件";
            this.btnSendFile.Click += new System.EventHandler(this.btnSendFile_Click);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.menuFile);
            this.contextMenu1.MenuItems.Add(this.menuItem2);
            this.contextMenu1.MenuItems.Add(this.menuPrint);
            this.contextMenu1.MenuItems.Add(this.menuItem1);
            this.contextMenu1.MenuItems.Add(this.menuDelete);
            // 
            // menuFile
            // 
            this.menuFile.Text = "Send Files";
            this.menuFile.Click += new System.EventHandler(this.menuFile_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "-";
            // 
            // menuPrint
            // 
            this.menuPrint.Text = "Print";
            this.menuPrint.Click += new System.EventHandler(this.menuPrint_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "-";
            // 
            // menuDelete
            // 
            this.menuDelete.Text = "Delete";
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // ofg
            // 
            this.ofg.FileName = "openFileDialog1";
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new System.Drawing.Point(120, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(107, 27);
            this.btnPrint.TabIndex = 9;
            this.btnPrint.Text = "蓝牙打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lstDevices
            // 
            this.lstDevices.Columns.Add(this.columnHeader1);
            this.lstDevices.Columns.Add(this.columnHeader2);
            this.lstDevices.ContextMenu = this.contextMenu1;
            this.lstDevices.FullRowSelect = true;
            this.lstDevices.Location = new System.Drawing.Point(3, 61);
            this.lstDevices.Name = "lstDevices";
            this.lstDevices.Size = new System.Drawing.Size(230, 181);
            this.lstDevices.TabIndex = 11;
            this.lstDevices.View = System.Windows.Forms.View.Details;
            this.lstDevices.SelectedIndexChanged += new System.EventHandler(this.lstDevices_SelectedIndexChanged);
            this.lstDevices.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstDevices_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "设备名称";
            this.columnHeader1.Width = 88;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "蓝牙地址";
            this.columnHeader2.Width = 140;
            // 
            // timer2
            // 
            this.timer2.Interval = 3500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // btnSendData
            // 
            this.btnSendData.Enabled = false;
            this.btnSendData.Location = new System.Drawing.Point(120, 32);
            this.btnSendData.Name = "btnSendData";
            this.btnSendData.Size = new System.Drawing.Size(107, 27);
            this.btnSendData.TabIndex = 9;
            this.btnSendData.Text = "数据传递";
            this.btnSendData.Click += new System.EventHandler(this.btnSendData_Click);
            // 
            // FrmMainBT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(239, 275);
            this.Controls.Add(this.lstDevices);
            this.Controls.Add(this.btnSendData);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSendFile);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnSearch);
            this.MaximizeBox = false;
            this.Name = "FrmMainBT";
            this.Text = "蓝牙管理器";
            this.Load += new System.EventHandler(this.FrmMainBT_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMainBT_Closing);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
