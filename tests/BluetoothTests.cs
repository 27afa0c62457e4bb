/*
 * Drives the Bluetooth manager form and its dialogs end to end, using a device list file and a
 * loopback TCP listener that plays the printer. The constructor writes the two devices in range
 * and clears the saved history for each test. Dispose stops the listener and restores the working
 * directory. Drive runs an action while a 50 ms timer answers each modal form that appears:
 * message box texts are recorded in boxes, and other dialogs go to the test's callback. Those
 * callbacks do their work on the UI thread inside the timer tick, accepting the form's TCP
 * connection from peer and reading or writing bytes on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DorvaTor.ControlLib;
using WincePda.EN.BluetoothManager;
using Xunit;

namespace Tests
{
    public class BluetoothTests : IDisposable
    {
        /// <summary>
        /// Device addresses as twelve hex digits; the search lists them in the second column.
        /// </summary>
        const string Printer = "00126F0A1B2C", Phone = "0019B3C4D5E6";
        static readonly string Dir = Environment.GetEnvironmentVariable("PDA_DEVICE_DIR");
        /// <summary>
        /// Port 0 lets the system choose a free port, and the constructor writes the chosen one
        /// into the printer's line so the form connects here.
        /// </summary>
        readonly TcpListener peer = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Texts of the message boxes Drive answered, in the order they appeared.
        /// </summary>
        readonly List<string> boxes = new List<string>();
        readonly string cwd = Environment.CurrentDirectory;

        /// <summary>
        /// Two devices in range, the printer listening on a loopback port; no history yet. The working
        /// directory is / as in a run (the program's folder is found as file:/...).
        /// </summary>
        public BluetoothTests()
        {
            Environment.CurrentDirectory = "/";
            peer.Start();
            // Each line is address, name, then a number: the listener's port for the printer, 1
            // for the phone.
            File.WriteAllText(Path.Combine(Dir, "bluetooth.txt"), string.Format(
                "{0},BT-Printer,{1}\n{2},Phone,1\n", Printer, ((IPEndPoint)peer.LocalEndpoint).Port, Phone));
            // Deleting the saved history keeps one test's print from showing up as a history row
            // in another.
            File.Delete(Path.Combine(WincePda.CommonClass.getCurPath(), "BluetoothDevices.xml"));
        }

        public void Dispose()
        {
            peer.Stop();
            // Puts back the directory the constructor changed, so other test classes resolve paths
            // as before.
            Environment.CurrentDirectory = cwd;
        }

        /// <summary>
        /// Runs the action; message boxes (MessageBox, MessageBoxEx) are recorded in boxes and answered
        /// Yes/OK, the wait form closes itself, any other modal form goes to onDialog.
        /// </summary>
        void Drive(Action action, Action<Form> onDialog = null)
        {
            // Forms already answered. A form leaves the set once it is hidden or modeless, so a
            // later showing of the same instance is answered again.
            var handled = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, also inside the message loop of a
            // ShowDialog that action is blocked in. That is how dialogs get answered while action
            // has not returned.
            var timer = new Timer { Interval = 50 };
            // Each tick answers new modal forms; a dialog with no callback is cancelled so the
            // action cannot wait on it for good.
            timer.Tick += delegate
            {
                // A snapshot, since answering a dialog closes it and changes OpenForms during the
                // loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || !f.Modal) { handled.Remove(f); continue; }
                    // The wait form is left to close itself, and a form already in handled is
                    // skipped, so onDialog runs once per showing.
                    if (f is AsyncExecuteForm || !handled.Add(f)) continue;
                    // The plain message box form is matched by its type name, and its text is read
                    // from the private msgbox_text field by reflection.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        boxes.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.DialogResult = DialogResult.Yes;
                    }
                    else if (f is MessageBoxEx)
                    {
                        boxes.Add(Ui.Text(f, "lblMsg"));
                        f.DialogResult = DialogResult.OK;
                    }
                    else if (onDialog != null) onDialog(f);
                    else f.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            // Stopping the timer in finally keeps it from answering dialogs of later steps, even
            // when action throws.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>
        /// Each row as name then address, the first two subitems of the device list.
        /// </summary>
        static string[][] Rows(Form f)
        {
            return Ui.Get<ListView>(f, "lstDevices").Items.Cast<ListViewItem>()
                .Select(i => new[] { i.SubItems[0].Text, i.SubItems[1].Text }).ToArray();
        }

        /// <summary>
        /// Focus and selection are both set, then the selection handler is run directly. Select is
        /// not wrapped in Drive, so a dialog raised here would not be answered.
        /// </summary>
        static void Select(Form f, int row)
        {
            ListViewItem item = Ui.Get<ListView>(f, "lstDevices").Items[row];
            item.Focused = item.Selected = true;
            Ui.Click(f, "lstDevices_SelectedIndexChanged");
        }

        /// <summary>Opens the manager and searches.</summary>
        Form OpenAndSearch()
        {
            Form f = new FrmMainBT();
            f.Show();
            // The search runs under Drive so its wait form and messages are dealt with.
            Drive(() => Ui.Click(f, "btnSearch_Click"));
            return f;
        }

        void Close(Form f)
        {
            // Closing also runs under Drive, in case closing raises a message box.
            Drive(f.Close);
            f.Dispose();
        }

        [Fact]
        public void Search_lists_the_devices_in_range()
        {
            Form f = OpenAndSearch();
            try
            {
                // Rows keep the order of the devices file: printer first, then phone.
                Assert.Equal(new[] { new[] { "BT-Printer", Printer }, new[] { "Phone", Phone } }, Rows(f));
                // The expected text includes the form's double space.
                Assert.Equal("The search found  2 pieces of devices", Ui.Text(f, "lblMsg"));
            }
            finally { Close(f); }
        }

        [Theory]
        [InlineData("btnSendFile_Click")]
        [InlineData("btnPrint_Click")]
        [InlineData("btnSendData_Click")]
        public void Without_a_selected_device_asks_for_one(string handler)
        {
            Form f = OpenAndSearch();
            try
            {
                Drive(() => Ui.Click(f, handler));
                // Exactly one message, the same for all three handlers.
                Assert.Equal(new[] { "Please select a device!" }, boxes);
            }
            finally { Close(f); }
        }

        [Fact]
        public void Send_file_arrives_at_the_selected_device()
        {
            string file = Path.Combine(Dir, "note.txt");
            File.WriteAllText(file, "hello device");
            Form f = OpenAndSearch();
            try
            {
                // Row 1 is the phone, so the file must arrive under the phone's address.
                Select(f, 1);
                OpenFileDialog ofg = Ui.Get<OpenFileDialog>(f, "ofg");
                // Starting the dialog in the device folder lets the bare file name below resolve
                // to note.txt there.
                ofg.InitialDirectory = Dir;
                // The dialog passed to this callback is the file dialog's window, and its controls
                // are reached through ofg.
                Drive(() => Ui.Click(f, "btnSendFile_Click"), d =>
                {
                    // typed and confirmed until the dialog takes it (Mono's dialog may still be loading)
                    var retry = new Timer { Interval = 300 };
                    retry.Tick += delegate
                    {
                        // Once the window is hidden the name was taken, and the timer disposes
                        // itself instead of clicking a closed dialog.
                        if (!d.Visible) { retry.Dispose(); return; }
                        Ui.Get<ComboBox>(ofg, "fileNameComboBox").Text = "note.txt";
                        Ui.Get<Button>(ofg, "openSaveButton").PerformClick();
                    };
                    retry.Start();
                });
                // A sent file is expected in the bluetooth/<address> subfolder of the device
                // folder.
                Assert.Equal("hello device", File.ReadAllText(Path.Combine(Dir, "bluetooth", Phone, "note.txt")));
                // The last box is the send result.
                Assert.Equal("OK", boxes.Last());
            }
            finally { Close(f); }
        }

        [Fact]
        public void Print_reaches_the_printer_which_stays_in_the_history_until_deleted()
        {
            Form f = OpenAndSearch();
            string printed = null;
            // Row 0 is the printer, whose line carries the listener's port; the print dialog p is
            // handled inside Drive's tick.
            Drive(() => { Select(f, 0); Ui.Click(f, "btnPrint_Click"); }, p =>
            {
                Ui.Click(p, "btnConn_Click");
                Ui.Get<TextBox>(p, "txtContent").Text = "合计 Total 12.00";
                Ui.Click(p, "btnPrint_Click");
                // Whatever connection the form opened waits in the listener's queue until it is
                // accepted here, after the print click.
                using (TcpClient c = peer.AcceptTcpClient())
                {
                    // A read that gets nothing for 5 s throws instead of blocking the UI thread
                    // for good.
                    c.ReceiveTimeout = 5000;
                    byte[] b = new byte[64];
                    var sb = new StringBuilder();
                    var all = new System.IO.MemoryStream();
                    // All bytes so far are decoded again after each read, so a GB2312 character
                    // split across two 64-byte reads is not garbled. The loop ends at the three
                    // CRLFs expected after the text.
                    while (!sb.ToString().EndsWith("\r\n\r\n\r\n"))
                    {
                        all.Write(b, 0, c.GetStream().Read(b, 0, b.Length));
                        sb.Clear().Append(Encoding.GetEncoding("GB2312").GetString(all.ToArray()));
                    }
                    printed = sb.ToString();
                }
                // Closing p ends its modal showing, which lets the Drive around the print click
                // finish.
                p.Close();
            });
            Close(f);
            Assert.Equal("合计 Total 12.00\r\n\r\n\r\n", printed);

            // A new form reads the saved history: a "HistoryRecord" row with a blank address heads
            // the printer that was used.
            f = new FrmMainBT();
            f.Show();
            Assert.Equal(new[] { new[] { "HistoryRecord", " " }, new[] { "BT-Printer", Printer } }, Rows(f));
            Select(f, 1);
            // Deleting the printer's row leaves only the heading row.
            Drive(() => Ui.Click(f, "menuDelete_Click"));
            Assert.Equal(new[] { "HistoryRecord", " " }, Rows(f).Single());
            Close(f);

            // With the history emptied, a fresh form shows not even the heading.
            f = new FrmMainBT();
            f.Show();
            Assert.Empty(Rows(f));
            Close(f);
        }

        /// <summary>
        /// Both connection types end up at the same loopback listener, since each case accepts a
        /// TCP client from it.
        /// </summary>
        [Theory]
        [InlineData("rbsocket")]
        [InlineData("rbport")]
        public void Send_data_sends_hex_and_shows_the_reply(string connection)
        {
            Form f = OpenAndSearch();
            string received = null, shown = null;
            Drive(() => { Select(f, 0); Ui.Click(f, "btnSendData_Click"); }, s =>
            {
                Ui.Get<RadioButton>(s, connection).Checked = true;
                Ui.Click(s, "btnconn_Click");
                using (TcpClient c = peer.AcceptTcpClient())
                {
                    // The text is hex bytes separated by a space. Bytes A1 and B2 reach the peer,
                    // and BitConverter.ToString writes them as "A1-B2".
                    Ui.Get<TextBox>(s, "txtSend").Text = "A1 B2";
                    Ui.Click(s, "btnsend_Click");
                    byte[] b = new byte[2];
                    c.GetStream().Read(b, 0, 2);
                    received = BitConverter.ToString(b);
                    // The reply 01 FF must appear in txtRe as "01FF", without separators.
                    c.GetStream().Write(new byte[] { 0x01, 0xFF }, 0, 2);
                    // The reply arrives apart from any click, so the text is polled for up to 5 s.
                    Ui.Until(() => Ui.Text(s, "txtRe") != "", 5000);
                    shown = Ui.Text(s, "txtRe");
                }
                s.Close();
            });
            Close(f);
            Assert.Equal("A1-B2", received);
            Assert.Equal("01FF", shown);
        }

        /// <summary>
        /// Connected by socket, the user ticks the serial port and disconnects: the socket is what
        /// is closed, and a socket connection afterwards works again.
        /// </summary>
        [Fact]
        public void Disconnect_after_changing_the_send_type_closes_the_socket_and_it_connects_again()
        {
            Form f = OpenAndSearch();
            int afterDisconnect = -1;
            string button = null, shown = null;
            Drive(() => { Select(f, 0); Ui.Click(f, "btnSendData_Click"); }, s =>
            {
                Ui.Get<RadioButton>(s, "rbsocket").Checked = true;
                Ui.Click(s, "btnconn_Click");
                using (TcpClient c = peer.AcceptTcpClient())
                {
                    // With the socket still connected, ticking the serial port and clicking
                    // btnconn again disconnects.
                    Ui.Get<RadioButton>(s, "rbport").Checked = true;
                    Ui.Click(s, "btnconn_Click");
                    c.ReceiveTimeout = 3000;
                    // Read returns 0 once the form closes its side. If nothing happens within 3 s,
                    // the IOException leaves -1 and the assertion fails.
                    try { afterDisconnect = c.GetStream().Read(new byte[1], 0, 1); } catch (IOException) { }
                }
                Ui.Get<RadioButton>(s, "rbsocket").Checked = true;
                Ui.Click(s, "btnconn_Click");
                using (TcpClient c = peer.AcceptTcpClient())
                {
                    // Read right after the new connection: the button offers "Disconnection" while
                    // connected.
                    button = Ui.Text(s, "btnconn");
                    // A byte sent by the peer proves the new socket also receives.
                    c.GetStream().Write(new byte[] { 0x5A }, 0, 1);
                    Ui.Until(() => Ui.Text(s, "txtRe") != "", 5000);
                    shown = Ui.Text(s, "txtRe");
                }
                s.Close();
            });
            Close(f);
            Assert.Equal(0, afterDisconnect);
            Assert.Equal("Disconnection", button);
            Assert.Equal("5A", shown);
        }

        [Fact]
        public void Wait_form_shows_the_callers_caption_and_a_failure_after_a_success_is_no_success()
        {
            string caption = null;
            bool completed = false;
            // Drive leaves AsyncExecuteForm alone; the work records the caption it sees on the
            // form.
            Drive(() => AsyncExecuteForm.Instance.ShowMessage("System prompted", string.Empty, exe => caption = exe.Text, null, true));
            // The same singleton runs again after that success; this work throws, and the
            // completion callback must not run.
            Drive(() => AsyncExecuteForm.Instance.ShowMessage("System prompted", string.Empty,
                exe => { throw new InvalidOperationException("no radio"); }, () => completed = true, true));
            Assert.Equal("System prompted", caption);
            Assert.False(completed);
        }
    }
}
