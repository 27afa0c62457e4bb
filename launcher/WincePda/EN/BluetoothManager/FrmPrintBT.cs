/*
 * Lets a user connect to one Bluetooth device by its name and address, type or load text, and send
 * that text as GB2312 bytes over a serial-port service socket. Connection builds the endpoint and
 * retries the connect inside an AsyncExecuteForm progress dialog. It then sets the buttons and
 * status label from the resulting client state. btnPrint_Click, CloseConnection and the power
 * handler all read or reset that same client field. Power notifications subscribed on Load drop
 * the connection on one status value and reconnect on a background thread on another, and Closing
 * unsubscribes and releases the client.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using InTheHand.Net;
using DorvaTor.ControlLib;
using InTheHand.Net.Sockets;
using InTheHand.Net.Bluetooth;
using System.IO;

using InTheHand.Net.Ports;
namespace WincePda.EN.BluetoothManager
{
    /// <summary>
    /// 蓝牙打印
    /// </summary>
    public partial class FrmPrintBT : Form
    {
        private BluetoothEndPoint endPoint;
        private string strName = string.Empty;
        private string strAddress = string.Empty;
        /// <summary>
        /// Background thread started by StartConnection. Non-null means a reconnect was already
        /// launched, and only CloseConnection clears it so that another one can start.
        /// </summary>
        private Thread thConnection = null;
        /// <summary>
        /// Shared connection state. Connection creates it on each attempt, btnPrint_Click sends
        /// through it, and CloseConnection closes, disposes and nulls it. A null or unconnected
        /// client means the UI should show Not connected.
        /// </summary>
        private BluetoothClient client = null;
        private SerialPort port = null;
        private BluetoothSerialPort bluetoothSerialPort = null;
        private bool connectPrint = false;
        private string portName = string.Empty;
        /// <summary>
        /// Tracks which power notification is expected next, so each branch in ManageConnection
        /// runs once per transition rather than on repeated identical notifications.
        /// </summary>
        private bool IsOpenBluetooth = true;

        public FrmPrintBT()
        {
            InitializeComponent();
            FormLanguage();
        }

        /// <summary>
        /// 构造函数
        /// <param name="strName">蓝牙名称</param>
        /// <param name="strAddress">蓝牙地址</param>
        /// </summary>
        public FrmPrintBT(string strName, string strAddress)
            : this()
        {
            // Chaining to the parameterless constructor runs FormLanguage first, so the label
            // texts below overwrite its generic captions with this device's name and address.
            this.strName = strName;
            this.strAddress = strAddress;
            this.lblName.Text = (Common.IsChinese ? "设备名称:" : "DevicesName:") + strName;
            this.lblAddress.Text = (Common.IsChinese ? "蓝牙地址:" : "BluetoothAddress:") + strAddress;
            this.lblStatus2.Text = Common.IsChinese ? "未连接" : "Not connected";
            this.lblStatus2.ForeColor = Color.Red;
            // Printing stays off until Connection sees a connected client.
            this.btnPrint.Enabled = false;
        }
        /// <summary>
        /// 蓝牙连接按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConn_Click(object sender, EventArgs e)
        {
            // Already on the UI thread here, so the Invoke inside Connection runs its block
            // synchronously.
            Connection();
        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Both buttons are disabled during the send to block a second click, and the
                // finally block restores them.
                this.btnPrint.Enabled = false;
                this.btnOpenFile.Enabled = false;
                if (client.Connected)
                {
                    // Three CR LF pairs follow the text, so input "ABC" becomes "ABC\r\n\r\n\r\n",
                    // which is 9 characters.
                    string strMsg = this.txtContent.Text + "\r\n\r\n\r\n";
                    // GB2312 uses two bytes per Chinese character and one per ASCII character, so
                    // "商品" plus the six trailer characters gives 4 + 6 = 10 bytes.
                    byte[] buffer = Encoding.GetEncoding("GB2312").GetBytes(strMsg);
                    int byteCount = buffer.Length;
                    // The whole buffer goes out in one Send on the client's underlying socket, and
                    // a dropped link surfaces here as a SocketException.
                    client.Client.Send(buffer, 0, buffer.Length, System.Net.Sockets.SocketFlags.None);

                }
                else
                {
                    MessageBox.Show((Common.IsChinese ? "请先连接!" : "Please connect"));
                }

            }
            catch (System.Net.Sockets.SocketException ex)
            {
                //连接关闭后会报错
                MessageBox.Show("请重新连接!");
                // A socket failure is treated as a lost link: the UI returns to Not connected and
                // the client is closed but left in the field. Because Connected is then false, the
                // next Connection call builds a new client.
                this.lblStatus2.Text = Common.IsChinese ? "未连接" : "Not connected";
                this.lblStatus2.ForeColor = Color.Red;
                this.btnConn.Enabled = true;
                this.btnPrint.Enabled = false;
                if (client != null) client.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show((Common.IsChinese ? "打印失败！" : "print failed！") + ex.Message);
            }
            finally
            {
                // Print is re-enabled only while Connect is disabled, which marks the connected
                // state. After the socket branch above enables btnConn, Print stays off.
                this.btnPrint.Enabled = !this.btnConn.Enabled;
                this.btnOpenFile.Enabled = true;
            }
        }


        /// <summary>
        /// 打开文件按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            // The dialog starts at the device root and lists only .txt files, and the chosen file
            // replaces the text box contents entirely.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.InitialDirectory = "\\";
            openFileDialog1.Filter = "text files (*.txt)|*.txt";
            openFileDialog1.FilterIndex = 1;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Encoding.Default is the device's system code page, so the file must be in that
                // encoding to display correctly.
                StreamReader sr = new StreamReader(openFileDialog1.FileName, System.Text.Encoding.Default);

                string content = sr.ReadToEnd();
                sr.Close();
                this.txtContent.Text = content;



            }
        }

        /// <summary>
        /// Unsubscribing and stopping notifications before closing the client keeps
        /// ManageConnection from reconnecting while the form goes away.
        /// </summary>
        private void FrmPrintBT_Closing(object sender, CancelEventArgs e)
        {
            WorkingHandler workAction = null;
            try
            {

                AsyncExecuteForm instance = AsyncExecuteForm.Instance;
                string title = Common.IsChinese ? "系统提示" : "System prompted";
                string msg = string.Empty;

                //定义一个操作功能
                workAction = delegate(AsyncExecuteForm exe)
                    {
                        //修改操作描述
                        exe.ChangeMessage(Common.IsChinese ? "正在释放设备资源,请稍候..." : "devices resources are being released, please wait ...");
                        PowerNotifications.Instance.EventNotification -= new PowerNotifications.NotificationHandler(ManageConnection);
                        PowerNotifications.Instance.Stop();
                        try
                        {
                            CloseConnection();
                        }
                        catch (Exception ex)
                        {
                        };
                        Thread.Sleep(1000);
                    };

                //调用窗体类
                instance.ShowMessage(title, msg, workAction, null, true);
            }
            catch (Exception)
            {
                // This path runs only when showing the progress dialog fails. It closes just the
                // client and leaves the power notification subscription as it is.
                try
                {
                    //强制退出打开的端口连接
                    CloseConnection();
                }
                catch
                { }
            }



        }

        /// <summary>
        /// Starts the shared PowerNotifications listener, then subscribes. Closing undoes both in
        /// the reverse order.
        /// </summary>
        private void FrmPrintBT_Load(object sender, EventArgs e)
        {
            PowerNotifications.Instance.Start();
            PowerNotifications.Instance.EventNotification += new PowerNotifications.NotificationHandler(ManageConnection);
        }

        /// <summary>
        /// 监听电源状态
        /// </summary>
        /// <param name="PowerStatus"></param>
        private void ManageConnection(uint PowerStatus)
        {

            try
            {
                // The flag pairs the two status values: 0x200000 is acted on only while
                // IsOpenBluetooth is true, and 0x10000 only while it is false. A sequence
                // 0x200000, 0x200000, 0x10000 therefore closes once and reconnects once, and any
                // other value is ignored.
                if (IsOpenBluetooth && PowerStatus == 0x200000)
                {
                    IsOpenBluetooth = false;

                    // Invoke runs the close and the control updates on the form's UI thread.
                    this.Invoke((EventHandler)delegate
                    {
                        //端口一定要关闭
                        CloseConnection();
                        this.lblStatus2.Text = Common.IsChinese ? "未连接" : "Not connected";
                        this.lblStatus2.ForeColor = Color.Red;
                        this.btnConn.Enabled = true;
                        this.btnPrint.Enabled = false;
                    });
                }
                else if (!IsOpenBluetooth && PowerStatus == 0x10000)
                {
                    IsOpenBluetooth = true;
                    // StartConnection does nothing while thConnection is set, but the close branch
                    // above cleared it through CloseConnection.
                    StartConnection();

                }
            }
            catch
            {
            }
        }

        private void txtContent_GotFocus(object sender, EventArgs e)
        {
            // Clears only the exact Chinese prompt that FormLanguage places in the box, so real
            // content survives focus changes.
            if (this.txtContent.Text == "请在此文本框输入打印内容!")
            {
                this.txtContent.Text = "";
            }
        }

        /// <summary>
        /// 设置国际化语言
        /// </summary>
        private void FormLanguage()
        {
            // Only the Chinese branch writes a prompt into the text box; the English branch leaves
            // it empty.
            if (Common.IsChinese)
            {
                this.lblPrompted.Text = "设备是打印机时,才能看到打印效果";
                this.Text = "蓝牙打印";
                this.lblName.Text = "设备名称";
                this.lblAddress.Text = "蓝牙地址";
                this.btnConn.Text = "连接";
                this.btnOpenFile.Text = "打印文件";
                this.btnPrint.Text = "打印";
                this.lblStatus.Text = "连接状态:";
                this.txtContent.Text = "请在此文本框输入打印内容!";
            }
            else
            {
                this.lblStatus.Text = "ConnStatus:";
                this.Text = "BluetoothPrint";
                this.lblName.Text = "DevicesName";
                this.lblAddress.Text = "BluetoothAddress";
                this.btnConn.Text = "Connection";
                this.btnOpenFile.Text = "PrintFile";
                this.btnPrint.Text = "Print";
                this.lblPrompted.Text = "Device is a printer, in order to see the printing effects";

            }
        }

        private void StartConnection()
        {
            if (thConnection == null)
            {
                // The thread body is Connection, which immediately marshals back to the UI thread
                // with Invoke. Being a background thread, it does not keep the process alive.
                thConnection = new Thread(Connection);
                thConnection.IsBackground = true;
                thConnection.Priority = ThreadPriority.Highest;
                thConnection.Start();
            }
        }

        private void CloseConnection()
        {
            //关闭蓝牙端口
            try
            {
                if (client != null)
                {
                    // The client is closed, disposed and nulled, so Connection's null check
                    // creates a fresh client on the next attempt.
                    client.Close();
                    client.Dispose();
                    client = null;
                }
                // Only the reference is dropped and a running thread keeps going, but
                // StartConnection can now launch another.
                if (thConnection != null)
                    thConnection = null;
            }
            catch
            { }
        }
        /// <summary>
        /// 蓝牙连接
        /// </summary>
        private void Connection()
        {
            // Wrapping everything in Invoke makes it run on the UI thread whether it is called
            // from the Connect button or from the reconnect thread.
            this.Invoke((EventHandler)delegate
            {
                try
                {
                    this.btnConn.Enabled = false;
                    this.btnOpenFile.Focus();
                    // An already connected client skips the dialog and goes straight to the
                    // finally block, which marks the UI as connected again.
                    if (client == null || !client.Connected)
                    {
                        AsyncExecuteForm instance = AsyncExecuteForm.Instance;
                        string title = Common.IsChinese ? "系统提示" : "System prompted";
                        string msg = string.Empty;

                        //定义一个操作功能
                        WorkingHandler workAction = delegate(AsyncExecuteForm exe)
                        {
                            //修改操作描述
                            exe.ChangeMessage(Common.IsChinese ? "正在连接蓝牙,请稍候..." : "Are connecting to Bluetooth,Please wait...");
                            // There is a two-second wait before the first try, then up to ten
                            // attempts with one second after each failure. If all attempts fail,
                            // that adds up to 12 seconds of sleeping plus each Connect's own time.
                            Thread.Sleep(2000);
                            //循环打开10次
                            for (int i = 0; i < 10; i++)
                            {
                                try
                                {
                                    // strAddress is parsed as a hex string into raw address bytes.
                                    // A new client is built for every attempt because a failed one
                                    // is closed in the catch.
                                    byte[] rawAddress = ByteHexConvertUtility.StringToByteArray(strAddress, 0, strAddress.Length, true);
                                    BluetoothAddress baddress = new BluetoothAddress(rawAddress);
                                    endPoint = new BluetoothEndPoint(baddress, BluetoothService.SerialPort);
                                    client = new BluetoothClient();
                                    client.Connect(endPoint);

                                }
                                catch (Exception e)
                                {
                                    if (client != null) client.Close();
                                }
                                if (client.Connected)
                                {
                                    // A successful connect records the name and address through
                                    // XmlUtility before leaving the loop.
                                    XmlUtility.AddCurrentRecord(strName, strAddress);
                                    break;
                                }
                                Thread.Sleep(1000);
                            }
                        };
                        //调用窗体类
                        instance.ShowMessage(title, msg, workAction, null, true);
                    }
                }
                catch
                {
                }
                finally
                {
                    // The UI state comes from client after ShowMessage returns. A connected client
                    // enables Print and disables Connect, and anything else does the reverse and
                    // shows Not connected in red.
                    if (client != null && client.Connected)
                    {
                        this.btnPrint.Enabled = true;
                        this.btnConn.Enabled = false;
                        this.lblStatus2.Text = Common.IsChinese ? "已连接" : "Connected";
                        this.lblStatus2.ForeColor = Color.Green;
                    }
                    else
                    {
                        this.btnConn.Enabled = true;
                        this.btnPrint.Enabled = false;
                        this.lblStatus2.Text = Common.IsChinese ? "未连接" : "Not connected";
                        this.lblStatus2.ForeColor = Color.Red;
                    }

                }
            });
        }

        private void cbxTemplate_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The selected index picks a template; -1 or index 2 fall outside the switch and clear
            // the text box.
            int index = this.cbxTemplate.SelectedIndex;
            this.txtContent.Text = GetTemplateString(index);
        }

        private string GetTemplateString(int index)
        {
            // Width of the star separator lines, so each one is 32 asterisks.
            int maxCharPerLine = 32;

            string result = string.Empty;
            switch (index)
            {
                case 0: //超市小票
                    {

                        #region  超市小票
                        StringBuilder sb = new StringBuilder();
                        sb.Append("            超市小票            \n");
                        sb.Append(string.Format("工号:{0} 终端号:{1}", "00001", "12345") + "\n");
                        // The trailing 010 in the format string is not a DateTime specifier and is
                        // copied literally, so the order number is S, then the 14-digit local
                        // timestamp, then 010.
                        sb.Append(string.Format("单号:S{0}\n", DateTime.Now.ToString("yyyyMMddHHmmss010")) + "\n");
                        sb.Append("商品\t数量\t单价\t金额\n");

                        sb.Append(new string('*', maxCharPerLine));
                        sb.Append("白糖\t1\t1.0\t1.0\n");
                        sb.Append("红糖\t2\t2.5\t5.0\n");
                        sb.Append("方便面\t2\t3.0\t6.0\n");
                        sb.Append(new string('*', maxCharPerLine));
                        // The totals are fixed sample values, and string.Format renders 12.0 as 12
                        // and 6.5 using the current culture.
                        sb.Append(string.Format("合计:   数量:{0}\t金额:{1}\n", 6.5, 12.0));
                        sb.Append(string.Format("时间:{0}\n", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")));
                        sb.Append("          请保留好小票!        ");
                        result = sb.ToString();
                        #endregion

                        break;
                    }
                case 1: //汽车票
                    {

                        #region 汽车票
                        StringBuilder sb = new StringBuilder();
                        sb.Append("              车票              \n");
                        sb.Append(string.Format("车票代码:{0}\n", "244031118472"));
                        sb.Append(string.Format("线路:{0}\t至\t{1}\n", "宝安", "南宁"));
                        sb.Append(string.Format("乘车站:{0}\t到达站:{1}\n", "宝安", "南宁"));
                        sb.Append(string.Format("乘车时间:{0}\n", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                        sb.Append(string.Format("车型:{0}\t座号:{1}\n", "全票", 10));
                        sb.Append(string.Format("票价:{0}元\t检票口:{1}\n", "350.00", 10));
                        sb.Append(string.Format("售票点:{0}站\t班次:{1}\n", "宝安", "T2012"));
                        sb.Append("       当次有效,凭票乘车!       ");
                        result = sb.ToString();
                        #endregion

                        break;
                    }
            }
            // Any index without a case returns string.Empty.
            return result;
        }

    }
}
