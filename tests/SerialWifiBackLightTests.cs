/*
 * Tests the serial, WiFi and backlight forms against a simulated device. The serial tests start
 * socat to create a pseudo-terminal linked as /COMn and bridged to a loopback TCP listener, and
 * play the other end of the line through a TcpClient; the constructor sets the working directory
 * to / so the port name resolves to that link, and Dispose restores it. The WiFi and backlight
 * tests first write state files under PDA_DEVICE_DIR, such as the signal, the access point list
 * and the level, then construct the form and read its labels.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class SerialWifiBackLightTests : IDisposable
    {
        // SerialPort opens "COMn" in the working directory, which is / on the device
        readonly string cwd = Environment.CurrentDirectory;
        public SerialWifiBackLightTests() { Environment.CurrentDirectory = "/"; }
        public void Dispose() { Environment.CurrentDirectory = cwd; }

        static string Device(string name)
        {
            return Path.Combine(Environment.GetEnvironmentVariable("PDA_DEVICE_DIR"), name);
        }

        /// <summary>A socat pty (a port name in the working directory /) bridged to a loopback TCP peer.</summary>
        static Process Pty(string com, int peerPort)
        {
            var p = Process.Start(new ProcessStartInfo("socat", "pty,rawer,link=/" + com + " tcp-listen:" + peerPort + ",bind=127.0.0.1,reuseaddr") { UseShellExecute = false });
            Assert.True(Ui.Until(() => File.Exists("/" + com), 5000));
            return p;
        }

        /// <summary>Chooses the settings in SerialSetForm by their texts and confirms.</summary>
        static Func<Form, bool> Settings(params string[] texts)
        {
            // The texts go in order to the port name box and then comboBox1 to comboBox4; as the
            // tests use them, "COM3", "115200", "Even", "7", "2" become baud rate, parity, data
            // bits and stop bits. Fewer than five texts throws IndexOutOfRangeException.
            return dlg =>
            {
                var boxes = new[] { "comboBoxName", "comboBox1", "comboBox2", "comboBox3", "comboBox4" };
                for (int i = 0; i < boxes.Length; i++) Ui.Get<ComboBox>(dlg, boxes[i]).SelectedItem = texts[i];
                Ui.Get<Button>(dlg, "buttonOk").PerformClick();
                return true;
            };
        }

        [Fact]
        public void Serial_sends_to_the_peer_and_shows_what_arrives()
        {
            using (Process socat = Pty("COM2", 18391))
            using (var f = new WincePda.EN.Serial.SerialForm(true))
            {
                try
                {
                    f.Show();
                    Ui.Run(() => Ui.Click(f, "btnSet_Click"), Settings("COM2", "9600", "None", "8", "1"));
                    Ui.Run(() => Ui.Click(f, "btnOpen_Click"));
                    Assert.True(Ui.Get<SerialPort>(f, "port").IsOpen);
                    // Connecting to socat's listener completes the bridge from the pseudo-terminal
                    // to this socket.
                    using (var client = new System.Net.Sockets.TcpClient("127.0.0.1", 18391))
                    {
                        var other = client.GetStream();
                        Ui.Get<TextBox>(f, "txtSend").Text = "hello";
                        Ui.Click(f, "btnSend_Click");
                        var buf = new byte[5];
                        int n = 0;
                        while (n < 5) n += other.Read(buf, n, 5 - n);
                        Assert.Equal("hello", System.Text.Encoding.ASCII.GetString(buf));
                        other.Write(new byte[] { (byte)'o', (byte)'k' }, 0, 2);
                        // Incoming data reaches the form asynchronously, so the text is polled for
                        // up to 5 s.
                        Assert.True(Ui.Until(() => Ui.Text(f, "txtReceive") == "ok", 5000));
                    }
                    // The same button toggles the port, so a second click closes it.
                    Ui.Click(f, "btnOpen_Click");
                    Assert.False(Ui.Get<SerialPort>(f, "port").IsOpen);
                }
                finally { socat.Kill(); socat.WaitForExit(); File.Delete("/COM2"); }
            }
        }

        [Fact]
        public void Serial_settings_map_to_the_port_and_a_missing_port_is_an_error()
        {
            using (Process socat = Pty("COM3", 18392))
            using (var f = new WincePda.EN.Serial.SerialForm(true))
            {
                try
                {
                    f.Show();
                    Ui.Run(() => Ui.Click(f, "btnSet_Click"), Settings("COM3", "115200", "Even", "7", "2"));
                    Ui.Run(() => Ui.Click(f, "btnOpen_Click"));
                    SerialPort port = Ui.Get<SerialPort>(f, "port");
                    // Comparing object arrays checks the mixed-type properties in one assertion:
                    // the text "115200" becomes the int 115200, "Even" Parity.Even and "2"
                    // StopBits.Two.
                    Assert.Equal(new object[] { "COM3", 115200, Parity.Even, 7, StopBits.Two },
                        new object[] { port.PortName, port.BaudRate, port.Parity, port.DataBits, port.StopBits });
                    Ui.Click(f, "btnOpen_Click");
                }
                finally { socat.Kill(); socat.WaitForExit(); File.Delete("/COM3"); }
                // COM4 does not exist: an error is shown instead of a crash
                Ui.Run(() => Ui.Click(f, "btnSet_Click"), Settings("COM4", "9600", "None", "8", "1"));
                Ui.Run(() => Ui.Click(f, "btnOpen_Click"));
                Assert.StartsWith("Open port failed", Ui.LastMessage);
            }
        }

        [Fact]
        public void Wifi_module_signal_and_connect_refusal()
        {
            File.WriteAllText(Device("wifi_signal"), "-52");
            using (var f = new WincePda.EN.WIFI.FmWIFI())
            {
                f.Show();
                Assert.Equal("MAC: 001122334455", Ui.Text(f, "labelMac"));
                Ui.Click(f, "btnOn_Click");
                Ui.Click(f, "btnSignal_Click");
                Assert.Equal("Signal: -52", Ui.Text(f, "labelStatus"));
                Ui.Get<TextBox>(f, "txtSSID").Text = "Workshop";
                // With no key the connect is refused, and the absent wifi_ssid file shows the
                // driver was never called.
                Ui.Click(f, "btnConnect_Click"); // no key: refused before the driver is called
                Assert.Equal("Connect failed", Ui.Text(f, "labelStatus"));
                Assert.False(File.Exists(Device("wifi_ssid")));
                // After switching off, the signal reads 0.
                Ui.Click(f, "btnOff_Click");
                Ui.Click(f, "btnSignal_Click");
                Assert.Equal("Signal: 0", Ui.Text(f, "labelStatus"));
            }
        }

        [Fact]
        public void Wifi_connects_to_an_access_point_in_range_only()
        {
            // Workshop is in the list, so connecting to it succeeds; "Far away" is not, so it
            // fails. The finally block deletes wifi_ssid for later tests.
            File.WriteAllText(Device("accesspoints.txt"), "Neighbour,-80\nWorkshop,-47\n");
            using (var f = new WincePda.EN.WIFI.FmWIFI())
            {
                try
                {
                    f.Show();
                    Ui.Get<TextBox>(f, "txtKey").Text = "secret";
                    Ui.Get<TextBox>(f, "txtSSID").Text = "Workshop";
                    Ui.Click(f, "btnConnect_Click");
                    Assert.Equal("Connect success", Ui.Text(f, "labelStatus"));
                    Ui.Get<TextBox>(f, "txtSSID").Text = "Far away";
                    Ui.Click(f, "btnConnect_Click");
                    Assert.Equal("Connect failed", Ui.Text(f, "labelStatus"));
                }
                finally { File.Delete(Device("wifi_ssid")); }
            }
        }

        /// <summary>The configuration file of a WiFi connect: a key holding "=" and a last section with no line break.</summary>
        [Fact]
        public void Wifi_config_file_keeps_keys_with_equals_signs_and_a_last_section_without_line_break()
        {
            string ini = Device("wifi.ini");
            // The value holds '=' signs, and the file ends right after [SSID] with no line break.
            File.WriteAllText(ini, "[WEPkeys/PSKS]\r\nWepKey=c2VjcmV0==\r\n[SSID]");
            // The value is kept whole after the first '=', trailing "==" included.
            Assert.Equal("c2VjcmV0==", WincePda.Wifi.ConnectWifi.GetINI("WEPkeys/PSKS", "WepKey", "", ini));
            // the missing key is added below the last header
            Assert.Equal("", WincePda.Wifi.ConnectWifi.GetINI("SSID", "nSSID", "", ini));
            // Carriage returns are stripped and trailing space trimmed, so only the order of lines
            // at the end of the file is compared.
            Assert.EndsWith("[SSID]\nnSSID=", File.ReadAllText(ini).Replace("\r", "").TrimEnd());
        }

        [Theory]
        [InlineData("5", "btnAdd_Click", "Level: 6")]
        [InlineData("10", "btnAdd_Click", "Level: 10")]
        [InlineData("1", "btnSub_Click", "Level: 1")]
        public void Backlight_steps_within_1_to_10(string level, string button, string shown)
        {
            // The level is stepped once and kept within 1 to 10: 5 + 1 = 6, 10 stays at 10 when
            // raised, and 1 stays at 1 when lowered.
            File.WriteAllText(Device("backlight_level"), level);
            using (var f = new WincePda.EN.BackLight.frmBackLight())
            {
                f.Show();
                Ui.Click(f, button);
                Assert.Equal(shown, Ui.Text(f, "labelLevel"));
            }
        }
    }
}
