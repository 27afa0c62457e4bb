/*
 * Lets the user connect to one Bluetooth device, given by name and address, send bytes typed as
 * hex, and see the bytes it returns as hex. Two modes share one set of fields: a virtual COM port
 * bound to the device and opened through SerialPort, or a BluetoothClient socket read by a
 * background thread. Connection does its work inside an AsyncExecuteForm progress message and also
 * disconnects when isConnect is already set. Power notifications close the link on one status
 * value and reconnect through StartConnect on another. Closing releases the ports and the socket.
 */
using System;
using System.Text;
using System.Windows.Forms;
using InTheHand.Net.Bluetooth;
using DorvaTor.ControlLib;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Net.Sockets;

namespace WincePda.EN.BluetoothManager
{
    public class frmSendBT : Form
    {
        /// <summary>
        /// Built in Connection from strAddress with the SerialPort service; both the virtual-port
        /// path and the socket path connect to this same endpoint.
        /// </summary>
        private InTheHand.Net.BluetoothEndPoint endPoint;
        private Label label1;
        private TextBox txtSend;
        private Label label2;
        private TextBox txtRe;
        private Panel panel1;
        private ComboBox cmbbd;
        private TextBox txtCom;
        private Label labbd;
        private Label labport;
        private ComboBox cmbparity;
        private ComboBox cmbstopbit;
        private Label labjy;
        private ComboBox cmbdatabits;
        private Label labstop;
        private Label labdata;
        private Panel panel2;
        private RadioButton rbsocket;
        private RadioButton rbport;
        private Label labsendtype;
        private Button btnconn;
        private Button btnsend;
        private Label labName;
        private string strName = string.Empty;
        /// <summary>
        /// The constructor stores this address text; Connection parses it as hex bytes into a
        /// BluetoothAddress on every connect.
        /// </summary>
        private string strAddress = string.Empty;
        /// <summary>
        /// StartConnect starts a thread only while this is null, and CloseConnection clears it, so
        /// a later power-on reconnect can create a new thread.
        /// </summary>
        private System.Threading.Thread thConnection = null;
        /// <summary>
        /// One SerialPort instance is reused for every connection; PortName and the line settings
        /// are assigned again before each Open.
        /// </summary>
        System.IO.Ports.SerialPort serialPort = new System.IO.Ports.SerialPort();
        System.Windows.Forms.Timer receiveTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Virtual COM binding to the device; its PortName is copied into portName, which
        /// serialPort then opens.
        /// </summary>
        private InTheHand.Net.Ports.BluetoothSerialPort bluetoothSerialPort = null;
        private InTheHand.Net.Sockets.BluetoothClient client = null;
        private bool connectPrint = false;
        /// <summary>
        /// Keeps the last name assigned by Connection; CloseConnection does not clear it.
        /// </summary>
        private string portName = string.Empty;
        /// <summary>
        /// Tracks the power state so each of the two notification values takes effect only when the
        /// flag says the other one came last.
        /// </summary>
        private bool IsOpenBluetooth = true;
        /// <summary>
        /// True for serial-port mode (rbport is checked by default), false for socket mode;
        /// Connection and btnsend_Click branch on it.
        /// </summary>
        private bool IsSelectPort = true;
        /// <summary>
        /// Gate read by serialPort_DataReceived, ReceiveProc and btnsend_Click; Connection sets it
        /// from the real port or socket state.
        /// </summary>
        private bool isConnect = false;
        private System.Threading.Thread thrReceive = null;
        /// <summary>
        /// ReceiveProc keeps looping while this is true; only the socket path sets it.
        /// </summary>
        private bool isRun = false;
        System.IO.Ports.Parity tempParity = System.IO.Ports.Parity.None;
        System.IO.Ports.StopBits tempStopBits = System.IO.Ports.StopBits.One;
        /// <summary>
        /// Start values match the defaults chosen in frmSendBT_Load (baud index 2, data bits index
        /// 3); GetPortSettings overwrites them before each open.
        /// </summary>
        int tempbaudrate = 38400;
        int tempdatabits = 8;
        /// <summary>
        /// ReceiveProc reads at most 256 bytes per call into this shared buffer.
        /// </summary>
        byte[] receiveBuffer = new byte[256];
        private static WorkCompleteHandler aw;
        System.IO.Stream clientStream = null;
        int bytesRead = 0;
        string gpsinfo = string.Empty;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmSendBT(string strName, string strAddress)
        {
            InitializeComponent();
            ControlInit();
            serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(serialPort_DataReceived);
            // Mono never raises DataReceived: a timer hands what the port received to the same handler
            receiveTimer.Tick += delegate { if (serialPort.IsOpen && serialPort.BytesToRead > 0) serialPort_DataReceived(serialPort, null); };
            // A Forms timer raises Tick on the UI thread, so handler calls made from here run
            // there, including the 200 ms pause inside the handler.
            receiveTimer.Enabled = true;
            this.strName = strName;
            this.strAddress = strAddress;
            // Shows the device as "name|address" across the top of the form.
            labName.Text = strName + "|" + strAddress;
        }
        #region
        /// <summary>
        /// Chooses Chinese or English text from Common.IsChinese; rbsocket keeps its designer text
        /// and the title is set in frmSendBT_Load.
        /// </summary>
        private void ControlInit()
        {
            label1.Text = Common.IsChinese ? "发送" : "Send";
            label2.Text = Common.IsChinese ? "接收" : "Receive";
            labport.Text = Common.IsChinese ? "端口号:" : "ComPort";
            labbd.Text = Common.IsChinese ? "波特率:" : "BaudRate";
            labjy.Text = Common.IsChinese ? "校验位:" : "Parity";
            labdata.Text = Common.IsChinese ? "数据位:" : "DataBits";
            labstop.Text = Common.IsChinese ? "停止位:" : "StopBits";
            labsendtype.Text = Common.IsChinese ? "发送方式:" : "Send Type";
            rbport.Text = Common.IsChinese ? "串口" : "SerailPort";
            btnconn.Text = Common.IsChinese ? "连接" : "Connection";
            btnsend.Text = Common.IsChinese ? "发送" : "Send";
        }
        #endregion
        #region 获取界面参数
        /// <summary>
        /// Converts the combo box indexes into port settings. It runs on the connection worker
        /// thread, so each read goes through Invoke to the UI thread. The index order matches the
        /// designer item order, for example baud index 3 gives 57600. An index outside the listed
        /// ones, such as -1 with nothing selected, falls to the last branch: Space, Two, 115200 and
        /// 8. Any exception is swallowed, so the fields keep their earlier values.
        /// </summary>
        private void GetPortSettings()
        {
            try
            {
                cmbparity.Invoke(new EventHandler(delegate
                {
                    if (cmbparity.SelectedIndex == 0)
                        tempParity = System.IO.Ports.Parity.None;
                    else if (cmbparity.SelectedIndex == 1)
                        tempParity = System.IO.Ports.Parity.Odd;
                    else if (cmbparity.SelectedIndex == 2)
                        tempParity = System.IO.Ports.Parity.Even;
                    else if (cmbparity.SelectedIndex == 3)
                        tempParity = System.IO.Ports.Parity.Mark;
                    else
                        tempParity = System.IO.Ports.Parity.Space;
                }));
                cmbstopbit.Invoke(new EventHandler(delegate
                {
                    if (cmbstopbit.SelectedIndex == 0)
                        tempStopBits = System.IO.Ports.StopBits.One;
                    else if (cmbstopbit.SelectedIndex == 1)
                        tempStopBits = System.IO.Ports.StopBits.OnePointFive;
                    else
                        tempStopBits = System.IO.Ports.StopBits.Two;
                }));
                cmbbd.Invoke(new EventHandler(delegate
                {
                    if (cmbbd.SelectedIndex == 0)
                        tempbaudrate = 9600;
                    else if (cmbbd.SelectedIndex == 1)
                        tempbaudrate = 19200;
                    else if (cmbbd.SelectedIndex == 2)
                        tempbaudrate = 38400;
                    else if (cmbbd.SelectedIndex == 3)
                        tempbaudrate = 57600;
                    else
                        tempbaudrate = 115200;
                }));
                cmbdatabits.Invoke(new EventHandler(delegate
                {
                    if (cmbdatabits.SelectedIndex == 0)
                        tempdatabits = 5;
                    else if (cmbdatabits.SelectedIndex == 1)
                        tempdatabits = 6;
                    else if (cmbdatabits.SelectedIndex == 2)
                        tempdatabits = 7;
                    else
                        tempdatabits = 8;
                }));
            }
            catch { }
        }
        #endregion
        /// <summary>
        /// Waits 200 ms so that more of a reply can arrive, then reads every buffered byte and
        /// replaces the receive box with spaceless hex. For bytes 0x01 and 0xAB,
        /// ByteArrayToHexString gives "01 AB " and the box shows "01AB". Each call replaces the
        /// text rather than appending to it.
        /// </summary>
        private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // Data is ignored until Connection has set isConnect.
            if (!isConnect) return;
            if (!serialPort.IsOpen) { return; }
            try
            {
                System.Threading.Thread.Sleep(200);
                int n = serialPort.BytesToRead;
                byte[] buffer = new byte[n];
                if (n == 0) return;
                serialPort.Read(buffer, 0, n);
                // The port event arrives off the UI thread, so the text box is updated through
                // Invoke.
                txtRe.Invoke(new EventHandler(delegate
                {
                    txtRe.Text = ByteArrayToHexString(buffer).Replace(" ", "");
                }));
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Socket-mode reader on a background thread. Read blocks until data arrives. A return of 0
        /// means the stream has ended and the thread exits. Any exception, including the one from
        /// Abort in CloseConnection, also ends the loop silently.
        /// </summary>
        private void ReceiveProc()
        {
            try
            {
                while (isRun)
                {
                    if (isConnect)
                    {
                        clientStream = client.GetStream();
                        bytesRead = clientStream.Read(receiveBuffer, 0, 256);
                        if (bytesRead == 0) return;
                        byte[] tempdata = new byte[bytesRead];
                        // Copies into an array of the exact size, because receiveBuffer is reused
                        // by the next Read while Invoke still needs this data.
                        Array.Copy(receiveBuffer, tempdata, bytesRead);
                        txtRe.Invoke(new EventHandler(delegate
                        {
                            txtRe.Text = ByteArrayToHexString(tempdata).Replace(" ", "");
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Windows CE CoreDll import; the close paths call it with bluetoothSerialPort.Handle
        /// between Close and Dispose.
        /// </summary>
        [DllImport("CoreDll.dll")]
        private static extern bool DeregisterDevice(IntPtr handle);
        /// <summary>
        /// Sets the title and default settings of 38400 baud, no parity, 8 data bits and one stop
        /// bit, then starts power notifications and routes them to ManageConnection.
        /// </summary>
        private void frmSendBT_Load(object sender, EventArgs e)
        {
            this.Text = Common.IsChinese ? "指令发送" : "Send Command";
            cmbbd.SelectedIndex = 2;
            cmbparity.SelectedIndex = 0;
            cmbdatabits.SelectedIndex = 3;
            cmbstopbit.SelectedIndex = 0;
            PowerNotifications.Instance.Start();
            PowerNotifications.Instance.EventNotification += new PowerNotifications.NotificationHandler(ManageConnection);
        }

        /// <summary>
        /// Reacts to two status values and ignores all others. The first one closes the link on the
        /// UI thread only while IsOpenBluetooth is true. The second one reconnects through
        /// StartConnect only while it is false. Flipping the flag makes repeated identical
        /// notifications do nothing.
        /// </summary>
        private void ManageConnection(uint PowerStatus)
        {
            try
            {
                if (IsOpenBluetooth && PowerStatus == 0x200000u)
                {
                    IsOpenBluetooth = false;
                    this.Invoke(new EventHandler(delegate
                    {
                        CloseConnection();
                    }));
                }
                else if (!IsOpenBluetooth && PowerStatus == 0x10000u)
                {
                    IsOpenBluetooth = true;
                    StartConnect();
                }
            }
            catch { }
        }
        /// <summary>
        /// Runs the cleanup inside a progress message. It unsubscribes from notifications and stops
        /// them, closes the serial port, deregisters and disposes the virtual port, and closes the
        /// socket. Any error is ignored, and the 500 ms pause keeps the message visible. Removing a
        /// new delegate instance still works, because delegate equality compares the target and the
        /// method.
        /// </summary>
        private void frmSendBT_Closing(object sender, CancelEventArgs e)
        {
            AsyncExecuteForm.Instance.ShowMessage(Common.IsChinese ? "系统提示" : "System prompted", string.Empty, new WorkingHandler(delegate(AsyncExecuteForm exe)
            {
                exe.ChangeMessage(Common.IsChinese ? "正在释放设备资源,请稍候..." : "devices resources are being released, please wait ...");
                PowerNotifications.Instance.EventNotification -= new PowerNotifications.NotificationHandler(ManageConnection);
                PowerNotifications.Instance.Stop();
                try
                {
                    if (serialPort != null)
                    {
                        if (serialPort.IsOpen)
                        {
                            serialPort.Close();
                        }
                    }
                    if (bluetoothSerialPort != null)
                    {
                        bluetoothSerialPort.Close();
                        DeregisterDevice(bluetoothSerialPort.Handle);
                        bluetoothSerialPort.Dispose();
                        bluetoothSerialPort = null;
                    }
                    if (client != null)
                    {
                        client.Close();
                        client.Dispose();
                        client = null;
                    }
                }
                catch (Exception ex)
                {

                }
                System.Threading.Thread.Sleep(500);
            }), null, true);
        }

        /// <summary>
        /// Marshals to the UI thread and then acts as a toggle. When not connected, it runs the
        /// connect work in a progress message; otherwise it calls CloseConnection. Only the
        /// resources for the currently selected mode are released first, followed by pauses of 1 s
        /// and 3 s before the endpoint is built.
        /// </summary>
        private void Connection()
        {
            this.Invoke(new EventHandler(delegate
            {
                if (!isConnect)
                {
                    AsyncExecuteForm.Instance.ShowMessage(Common.IsChinese ? "系统提示" : "System prompted", string.Empty, new WorkingHandler(delegate(AsyncExecuteForm exe)
                    {
                        exe.ChangeMessage(Common.IsChinese ? "正在初始化……" : "Loading...");
                        try
                        {
                            if (IsSelectPort)
                            {
                                if (serialPort != null)
                                {
                                    if (serialPort.IsOpen)
                                    {
                                        serialPort.Close();
                                    }
                                }
                                if (bluetoothSerialPort != null)
                                {
                                    bluetoothSerialPort.Close();
                                    bluetoothSerialPort.Dispose();
                                    bluetoothSerialPort = null;
                                }
                            }
                            else
                            {
                                if (client != null)
                                {
                                    client.Close();
                                    client.Dispose();
                                    client = null;
                                }
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                        System.Threading.Thread.Sleep(1000);
                        exe.ChangeMessage(Common.IsChinese ? "正在连接蓝牙,请稍候..." : "Are connecting to Bluetooth,Please wait...");
                        try
                        {
                            System.Threading.Thread.Sleep(3000);
                            // A malformed address throws here and reaches the outer catch, which
                            // shows the restart message for 3 s and leaves isConnect unchanged.
                            byte[] address = ByteHexConvertUtility.StringToByteArray(strAddress, 0, strAddress.Length, true);
                            InTheHand.Net.BluetoothAddress blueaddress = new InTheHand.Net.BluetoothAddress(address);
                            endPoint = new InTheHand.Net.BluetoothEndPoint(blueaddress, InTheHand.Net.Bluetooth.BluetoothService.SerialPort);
                            if (IsSelectPort)
                            {
                                try
                                {
                                    // Lets the library choose the COM name. If that throws, the
                                    // catch below tries COM0 through COM9 in turn and keeps the
                                    // first name that binds.
                                    bluetoothSerialPort = InTheHand.Net.Ports.BluetoothSerialPort.CreateClient(endPoint);
                                    portName = bluetoothSerialPort.PortName;
                                }
                                catch (Exception ex)
                                {
                                    string s = ex.Message;
                                    exe.ChangeMessage(Common.IsChinese ? "内部错误，重新初始化……" : "Error!Loading……");
                                    string comName = string.Empty;
                                    for (int i = 0; i <= 9; i++)
                                    {
                                        comName = string.Format("COM{0}", i);
                                        try
                                        {
                                            bluetoothSerialPort = InTheHand.Net.Ports.BluetoothSerialPort.CreateClient(comName, endPoint);
                                            portName = comName;
                                            break;
                                        }
                                        catch { }
                                    }
                                    // If no name bound and none is stored from before, COM9 is
                                    // used anyway so that the open below still has a name.
                                    if (string.IsNullOrEmpty(portName))
                                    {
                                        portName = "COM9";
                                    }
                                    System.Threading.Thread.Sleep(1500);
                                }
                                // Applies the UI settings with a 2 s write timeout. If Open
                                // throws, COM0 through COM9 are each tried with the same settings,
                                // and txtCom is filled only on the first-try path.
                                try
                                {
                                    GetPortSettings();
                                    serialPort.PortName = portName;
                                    serialPort.BaudRate = tempbaudrate;
                                    serialPort.Parity = tempParity;
                                    serialPort.DataBits = tempdatabits;
                                    serialPort.StopBits = tempStopBits;
                                    serialPort.WriteTimeout = 2000;
                                    serialPort.Open();
                                    txtCom.Invoke(new EventHandler(delegate
                                    {
                                        txtCom.Text = serialPort.PortName;
                                    }));
                                }
                                catch (Exception ex)
                                {
                                    exe.ChangeMessage(Common.IsChinese ? "串口初始化出错,正在尝试重新连接..." : "Port initialization failed, reconnecting now");
                                    string comName = string.Empty;
                                    for (int i = 0; i <= 9; i++)
                                    {
                                        comName = string.Format("COM{0}", i);
                                        try
                                        {
                                            GetPortSettings();
                                            serialPort.PortName = comName;
                                            serialPort.BaudRate = tempbaudrate;
                                            serialPort.Parity = tempParity;
                                            serialPort.DataBits = tempdatabits;
                                            serialPort.StopBits = tempStopBits;
                                            serialPort.WriteTimeout = 2000;
                                            serialPort.Open();
                                            break;
                                        }
                                        catch { }
                                    }
                                    System.Threading.Thread.Sleep(1500);
                                }
                            }
                            else
                            {
                                // Socket mode: Connect throws on failure, which skips the flag and
                                // thread setup and reaches the outer catch.
                                client = new InTheHand.Net.Sockets.BluetoothClient();
                                client.Connect(endPoint);
                                if (client.Connected)
                                {
                                    isConnect = true;
                                    isRun = true;
                                    // A new background reader is created only when none is stored;
                                    // CloseConnection nulls the field, so after a normal
                                    // disconnect this branch makes a fresh thread.
                                    if (thrReceive == null)
                                    {
                                        thrReceive = new System.Threading.Thread(new System.Threading.ThreadStart(ReceiveProc));
                                        thrReceive.IsBackground = true;
                                        thrReceive.Start();
                                    }
                                    else
                                    {
                                        thrReceive.Start();
                                    }
                                }
                            }
                            // Recomputed from real state: in serial mode, a fallback loop where no
                            // port opened leaves isConnect false and the button still reads
                            // Connect.
                            isConnect = IsSelectPort ? serialPort.IsOpen : client.Connected;
                            if (isConnect)
                            btnconn.Invoke(new EventHandler(delegate
                                       {
                                           btnconn.Text = Common.IsChinese ? "断开" : "Disconnection";
                                       }));
                        }
                        catch (System.Exception ex)
                        {
                            exe.ChangeMessage((Common.IsChinese ? "请重启程序或设备后重试! " : "Restart your device and  connection") + ex.Message);
                            System.Threading.Thread.Sleep(3000);
                        }
                    }), new WorkCompleteHandler(delegate()
                    {
                    }), true);
                }
                else
                {
                    CloseConnection();
                }
            }));
        }
        /// <summary>
        /// Runs Connection on a highest-priority background thread. Connection at once Invokes onto
        /// the UI thread, so this thread mostly posts the work. A second call is ignored until
        /// CloseConnection clears thConnection.
        /// </summary>
        private void StartConnect()
        {
            if (thConnection == null)
            {
                thConnection = new System.Threading.Thread(new System.Threading.ThreadStart(Connection));
                thConnection.IsBackground = true;
                thConnection.Priority = System.Threading.ThreadPriority.Highest;
                thConnection.Start();
            }
        }

        /// <summary>
        /// Tears down both modes regardless of IsSelectPort. isConnect is cleared before the client
        /// closes and the reader is aborted, so the other handlers stop using the connection. The
        /// button and txtCom are reset through Invoke, which works from either thread. An exception
        /// anywhere skips the remaining steps, including those resets.
        /// </summary>
        private void CloseConnection()
        {
            try
            {
                // In serial mode isConnect stays true until the end of this method, but the closed
                // port makes serialPort_DataReceived return at its IsOpen check.
                if (serialPort.IsOpen || bluetoothSerialPort != null)
                {
                    if (serialPort != null)
                    {
                        if (serialPort.IsOpen)
                        {
                            serialPort.Close();
                        }
                    }
                    if (bluetoothSerialPort != null)
                    {
                        bluetoothSerialPort.Close();
                        DeregisterDevice(bluetoothSerialPort.Handle);
                        bluetoothSerialPort.Dispose();
                        bluetoothSerialPort = null;
                    }
                }
                if (client != null || thrReceive != null)
                {
                    isConnect = false;
                    if (client != null)
                    {
                        client.Close();
                        client.Dispose();
                        client = null;
                    }
                    if (thrReceive != null)
                    {
                        thrReceive.Abort();
                        thrReceive = null;
                    }
                }
                if (thConnection != null) thConnection = null;
                btnconn.Invoke(new EventHandler(delegate
                     {
                         btnconn.Text = Common.IsChinese ? "连接" : "Connection";
                     }));
                txtCom.Invoke(new EventHandler(delegate
                      {
                          txtCom.Text = "";
                      }));
                isConnect = false;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Removes spaces and turns each pair of hex digits into a byte, so "01 ab" gives {0x01,
        /// 0xAB} and an empty string gives an empty array. A non-hex digit throws FormatException.
        /// An odd count such as "ABC" makes the final Substring(2, 2) run past the end and throw.
        /// btnsend_Click shows either exception as a message.
        /// </summary>
        public static byte[] HexStringToByteArray(string s)
        {
            s = s.Replace(" ", "");
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }
        /// <summary>
        /// Writes each byte as lowercase hex padded to two digits, adds a trailing space, then
        /// upper-cases the whole string. For example, 0x0A becomes "a", then "0a", then "0a ", and
        /// finally "0A ". The callers strip the spaces.
        /// </summary>
        private string ByteArrayToHexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0').PadRight(3, ' '));
            return sb.ToString().ToUpper();
        }
        /// <summary>
        /// Calls Connection directly on the UI thread, so a button connect or disconnect bypasses
        /// StartConnect and thConnection.
        /// </summary>
        private void btnconn_Click(object sender, EventArgs e)
        {
            Connection();
        }

        /// <summary>
        /// Needs isConnect and reads IsSelectPort at each press, so changing the mode while
        /// connected changes which path is used. Serial mode skips empty text and waits 1 s on the
        /// UI thread before writing, subject to the 2 s write timeout. Socket mode has no empty
        /// check and sends through the client's underlying Socket. Any error is shown in a message
        /// box.
        /// </summary>
        private void btnsend_Click(object sender, EventArgs e)
        {
            if (!isConnect)
            {
                MessageBox.Show("设备未连接");
                return;
            }
            if (IsSelectPort)
            {
                if (txtSend.Text.Trim() == "")
                    return;
                System.Threading.Thread.Sleep(1000);
                try
                {
                    byte[] buffer = HexStringToByteArray(txtSend.Text.Trim());
                    serialPort.Write(buffer, 0, buffer.Length);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                try
                {
                    byte[] buffer = HexStringToByteArray(txtSend.Text.Trim());
                    int bufflength = buffer.Length;
                    client.Client.Send(buffer, 0, buffer.Length, System.Net.Sockets.SocketFlags.None);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Together with rbsocket_CheckedChanged, keeps IsSelectPort in step with whichever radio
        /// button is checked.
        /// </summary>
        private void rbport_CheckedChanged(object sender, EventArgs e)
        {
            if (rbport.Checked)
                IsSelectPort = true;
            else
                IsSelectPort = false;
        }

        private void rbsocket_CheckedChanged(object sender, EventArgs e)
        {
            if (rbsocket.Checked)
                IsSelectPort = false;
            else
                IsSelectPort = true;
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null because InitializeComponent never assigns it; the ports and
            // the socket are released in frmSendBT_Closing, not here.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtSend = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRe = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbparity = new System.Windows.Forms.ComboBox();
            this.cmbstopbit = new System.Windows.Forms.ComboBox();
            this.labjy = new System.Windows.Forms.Label();
            this.cmbdatabits = new System.Windows.Forms.ComboBox();
            this.labstop = new System.Windows.Forms.Label();
            this.cmbbd = new System.Windows.Forms.ComboBox();
            this.labdata = new System.Windows.Forms.Label();
            this.txtCom = new System.Windows.Forms.TextBox();
            this.labbd = new System.Windows.Forms.Label();
            this.labport = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbsocket = new System.Windows.Forms.RadioButton();
            this.rbport = new System.Windows.Forms.RadioButton();
            this.labsendtype = new System.Windows.Forms.Label();
            this.btnconn = new System.Windows.Forms.Button();
            this.btnsend = new System.Windows.Forms.Button();
            this.labName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 14);
            this.label1.Text = "发送:";
            // 
            // txtSend
            // 
            this.txtSend.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtSend.Location = new System.Drawing.Point(39, 30);
            this.txtSend.Multiline = true;
            this.txtSend.Name = "txtSend";
            this.txtSend.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSend.Size = new System.Drawing.Size(195, 45);
            this.txtSend.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 14);
            this.label2.Text = "接收:";
            // 
            // txtRe
            // 
            this.txtRe.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtRe.Location = new System.Drawing.Point(39, 76);
            this.txtRe.Multiline = true;
            this.txtRe.Name = "txtRe";
            this.txtRe.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRe.Size = new System.Drawing.Size(194, 46);
            this.txtRe.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbparity);
            this.panel1.Controls.Add(this.cmbstopbit);
            this.panel1.Controls.Add(this.labjy);
            this.panel1.Controls.Add(this.cmbdatabits);
            this.panel1.Controls.Add(this.labstop);
            this.panel1.Controls.Add(this.cmbbd);
            this.panel1.Controls.Add(this.labdata);
            this.panel1.Controls.Add(this.txtCom);
            this.panel1.Controls.Add(this.labbd);
            this.panel1.Controls.Add(this.labport);
            this.panel1.Location = new System.Drawing.Point(0, 125);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(238, 74);
            // 
            // cmbparity
            // 
            this.cmbparity.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cmbparity.Items.Add("None");
            this.cmbparity.Items.Add("Odd");
            this.cmbparity.Items.Add("Even");
            this.cmbparity.Items.Add("Mark");
            this.cmbparity.Items.Add("Space");
            this.cmbparity.Location = new System.Drawing.Point(49, 48);
            this.cmbparity.Name = "cmbparity";
            this.cmbparity.Size = new System.Drawing.Size(69, 21);
            this.cmbparity.TabIndex = 3;
            // 
            // cmbstopbit
            // 
            this.cmbstopbit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cmbstopbit.Items.Add("1");
            this.cmbstopbit.Items.Add("1.5");
            this.cmbstopbit.Items.Add("2");
            this.cmbstopbit.Location = new System.Drawing.Point(167, 24);
            this.cmbstopbit.Name = "cmbstopbit";
            this.cmbstopbit.Size = new System.Drawing.Size(69, 21);
            this.cmbstopbit.TabIndex = 3;
            // 
            // labjy
            // 
            this.labjy.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.labjy.Location = new System.Drawing.Point(3, 51);
            this.labjy.Name = "labjy";
            this.labjy.Size = new System.Drawing.Size(67, 14);
            this.labjy.Text = "校验位:";
            // 
            // cmbdatabits
            // 
            this.cmbdatabits.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cmbdatabits.Items.Add("5");
            this.cmbdatabits.Items.Add("6");
            this.cmbdatabits.Items.Add("7");
            this.cmbdatabits.Items.Add("8");
            this.cmbdatabits.Location = new System.Drawing.Point(167, 0);
            this.cmbdatabits.Name = "cmbdatabits";
            this.cmbdatabits.Size = new System.Drawing.Size(69, 21);
            this.cmbdatabits.TabIndex = 3;
            // 
            // labstop
            // 
            this.labstop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.labstop.Location = new System.Drawing.Point(118, 27);
            this.labstop.Name = "labstop";
            this.labstop.Size = new System.Drawing.Size(67, 14);
            this.labstop.Text = "停止位:";
            // 
            // cmbbd
            // 
            this.cmbbd.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cmbbd.Items.Add("9600");
            this.cmbbd.Items.Add("19200");
            this.cmbbd.Items.Add("38400");
            this.cmbbd.Items.Add("57600");
            this.cmbbd.Items.Add("115200");
            this.cmbbd.Location = new System.Drawing.Point(49, 24);
            this.cmbbd.Name = "cmbbd";
            this.cmbbd.Size = new System.Drawing.Size(69, 21);
            this.cmbbd.TabIndex = 3;
            // 
            // labdata
            // 
            this.labdata.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.labdata.Location = new System.Drawing.Point(118, 3);
            this.labdata.Name = "labdata";
            this.labdata.Size = new System.Drawing.Size(67, 14);
            this.labdata.Text = "数据位:";
            // 
            // txtCom
            // 
            this.txtCom.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.txtCom.Location = new System.Drawing.Point(49, 1);
            this.txtCom.Name = "txtCom";
            this.txtCom.ReadOnly = true;
            this.txtCom.Size = new System.Drawing.Size(69, 21);
            this.txtCom.TabIndex = 1;
            // 
            // labbd
            // 
            this.labbd.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.labbd.Location = new System.Drawing.Point(1, 27);
            this.labbd.Name = "labbd";
            this.labbd.Size = new System.Drawing.Size(67, 14);
            this.labbd.Text = "波特率:";
            // 
            // labport
            // 
            this.labport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.labport.Location = new System.Drawing.Point(1, 4);
            this.labport.Name = "labport";
            this.labport.Size = new System.Drawing.Size(67, 14);
            this.labport.Text = "端口号:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbsocket);
            this.panel2.Controls.Add(this.rbport);
            this.panel2.Controls.Add(this.labsendtype);
            this.panel2.Location = new System.Drawing.Point(0, 200);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(238, 27);
            // 
            // rbsocket
            // 
            this.rbsocket.Location = new System.Drawing.Point(161, 3);
            this.rbsocket.Name = "rbsocket";
            this.rbsocket.Size = new System.Drawing.Size(73, 20);
            this.rbsocket.TabIndex = 0;
            this.rbsocket.TabStop = false;
            this.rbsocket.Text = "SOCKET";
            this.rbsocket.CheckedChanged += new System.EventHandler(this.rbsocket_CheckedChanged);
            // 
            // rbport
            // 
            this.rbport.Checked = true;
            this.rbport.Location = new System.Drawing.Point(71, 3);
            this.rbport.Name = "rbport";
            this.rbport.Size = new System.Drawing.Size(93, 20);
            this.rbport.TabIndex = 0;
            this.rbport.Text = "串口";
            this.rbport.CheckedChanged += new System.EventHandler(this.rbport_CheckedChanged);
            // 
            // labsendtype
            // 
            this.labsendtype.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.labsendtype.Location = new System.Drawing.Point(2, 4);
            this.labsendtype.Name = "labsendtype";
            this.labsendtype.Size = new System.Drawing.Size(67, 14);
            this.labsendtype.Text = "发送方式:";
            // 
            // btnconn
            // 
            this.btnconn.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnconn.Location = new System.Drawing.Point(12, 232);
            this.btnconn.Name = "btnconn";
            this.btnconn.Size = new System.Drawing.Size(102, 38);
            this.btnconn.TabIndex = 5;
            this.btnconn.Text = "连接";
            this.btnconn.Click += new System.EventHandler(this.btnconn_Click);
            // 
            // btnsend
            // 
            this.btnsend.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnsend.Location = new System.Drawing.Point(125, 232);
            this.btnsend.Name = "btnsend";
            this.btnsend.Size = new System.Drawing.Size(102, 38);
            this.btnsend.TabIndex = 5;
            this.btnsend.Text = "发送";
            this.btnsend.Click += new System.EventHandler(this.btnsend_Click);
            // 
            // labName
            // 
            this.labName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labName.Location = new System.Drawing.Point(1, 5);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(237, 20);
            this.labName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmSendBT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 275);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.btnsend);
            this.Controls.Add(this.btnconn);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtRe);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSend);
            this.Controls.Add(this.label1);
            this.Name = "frmSendBT";
            this.Text = "frmSendBT";
            this.Load += new System.EventHandler(this.frmSendBT_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSendBT_Closing);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
