/*
 * Checks the GPS, PSAM, UHF reader and camera forms against files and a serial pty set up in the
 * device folder. WithGps links a pseudo-terminal pair with socat, opens one end as COM7 in the
 * form and lets the test write NMEA text to the other. Shown reads the five value labels in a
 * fixed order. The PSAM, UHF and camera tests first write the card, tag list or view image, then
 * drive the form. After closing it, they read a file in the device folder that should say 0.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WincePda.EN.Camera;
using WincePda.EN.GPS;
using WincePda.EN.PSAM;
using WincePda.EN.RFID_UHF_Reader;
using Xunit;

namespace Tests
{
    public class GpsPsamUhfCameraTests
    {
        static readonly string Dir = Environment.GetEnvironmentVariable("PDA_DEVICE_DIR");
        /// <summary>
        /// An NMEA RMC sentence. Time 123519 shows as 12:35:19 and A as Valid. Latitude 4807.038 N
        /// gives 48 + 7.038 / 60 = 48.117300 N, longitude 01131.000 E gives 11 + 31 / 60 =
        /// 11.516667 E, and 022.4 is shown in knots.
        /// </summary>
        const string Fix = "$GPRMC,123519,A,4807.038,N,01131.000,E,022.4,084.4,230394,003.1,W*6A\r\n";

        /// <summary>
        /// The receiver on COM7: a socat pty linked as /COM7 (working directory /, where SerialPort
        /// opens it) whose peer end is gps_peer in the device folder. Opens the port in the form and
        /// hands the body a writer of NMEA text to the peer.
        /// </summary>
        static void WithGps(Action<GpsDemo, Action<string>> body)
        {
            string peer = Path.Combine(Dir, "gps_peer"), cwd = Environment.CurrentDirectory;
            Process socat = Process.Start(new ProcessStartInfo("socat",
                "pty,link=/COM7,raw,echo=0 pty,link=" + peer + ",raw,echo=0") { UseShellExecute = false });
            GpsDemo f = null;
            try
            {
                // socat creates the links only after it starts, so both are awaited for up to 5 s.
                Assert.True(Ui.Until(() => File.Exists("/COM7") && File.Exists(peer), 5000));
                Environment.CurrentDirectory = "/";
                f = new GpsDemo(true);
                f.Show();
                Ui.Get<ComboBox>(f, "comboBoxPort").SelectedItem = "COM7";
                Ui.Click(f, "buttonOpen_Click");
                // The close button is enabled only once the port has opened.
                Assert.True(Ui.Get<Button>(f, "buttonClose").Enabled);
                // Each write is flushed so the form sees it at once.
                using (FileStream w = new FileStream(peer, FileMode.Open, FileAccess.Write))
                    body(f, s => { byte[] b = Encoding.ASCII.GetBytes(s); w.Write(b, 0, b.Length); w.Flush(); });
            }
            finally
            {
                // The form is closed while the pty still exists; then socat is stopped and
                // awaited.
                if (f != null) f.Close();
                Environment.CurrentDirectory = cwd;
                socat.Kill();
                socat.WaitForExit();
                // The links are removed so the next test's socat can create them again.
                File.Delete("/COM7");
                File.Delete(peer);
            }
        }

        static string[] Shown(GpsDemo f)
        {
            return new[] { "labelTimeValue", "labelStatusValue", "labelLatitudeValue", "labelLongitudeValue", "labelSpeedValue" }
                .Select(l => Ui.Text(f, l)).ToArray();
        }

        [Fact]
        public void Gps_shows_the_position_of_a_GPRMC_line()
        {
            WithGps((f, send) =>
            {
                // A GSA sentence ahead of the RMC one leaves the shown values to the RMC sentence.
                send("$GPGSA,A,3,04,05,,09,12,,,24,,,,,2.5,1.3,2.1*39\r\n" + Fix);
                Assert.True(Ui.Until(() => Ui.Text(f, "labelTimeValue") != "", 5000));
                Assert.Equal(new[] { "12:35:19", "Valid", "48.117300 N", "11.516667 E", "022.4 knots" }, Shown(f));
            });
        }

        [Fact]
        public void Gps_ignores_a_line_with_a_wrong_checksum()
        {
            WithGps((f, send) =>
            {
                send(Fix);
                Assert.True(Ui.Until(() => Ui.Text(f, "labelTimeValue") != "", 5000));
                // Every field differs from the first sentence but the checksum is the same one, so
                // the line is not accepted.
                send("$GPRMC,235959,V,0000.000,S,00000.000,W,000.0,000.0,010100,000.0,W*6A\r\n");
                // A plain 600 ms pause, since the condition is never true.
                Ui.Until(() => false, 600);
                // An empty buffer shows the rejected line was not kept waiting.
                Assert.Equal("", Ui.Get<string>(f, "buffer"));
                Assert.Equal(new[] { "12:35:19", "Valid", "48.117300 N", "11.516667 E", "022.4 knots" }, Shown(f));
            });
        }

        /// <summary>A card in slot 2 that knows one APDU; the form opened on slot 2 and reset.</summary>
        static PsamMain OpenPsam()
        {
            // The first line is the card's ATR in spaced hex; each further line pairs an APDU with
            // its answer.
            File.WriteAllText(Path.Combine(Dir, "psam2.txt"), "3B 68 00 00 11 22 33 44 55 66 77 88\n0084000004 = 0A0B0C0D 9000\n");
            PsamMain f = new PsamMain(true);
            f.Show();
            Ui.Get<ComboBox>(f, "comboBoxSlot").SelectedItem = "2";
            Ui.Click(f, "buttonReset_Click");
            return f;
        }

        [Fact]
        public void Psam_reset_shows_the_ATR_and_APDUs_get_the_card_answers()
        {
            PsamMain f = OpenPsam();
            try
            {
                // The ATR is shown with its spaces removed.
                Assert.Equal("ATR:3B6800001122334455667788", Ui.Text(f, "textBoxResult"));
                Ui.Get<TextBox>(f, "textBoxApdu").Text = "00 84 00 00 04";
                Ui.Click(f, "buttonSend_Click");
                // Spaces in the typed APDU are ignored, so it matches the card's 0084000004 line,
                // and data and status come back joined.
                Assert.Equal("0A0B0C0D9000", Ui.Text(f, "textBoxResult"));
                Ui.Get<TextBox>(f, "textBoxApdu").Text = "80CA9F7F00";
                Ui.Click(f, "buttonSend_Click");
                // An APDU the card does not list gets 6D00.
                Assert.Equal("6D00", Ui.Text(f, "textBoxResult"));
            }
            finally { f.Close(); }
            // After the form closes, psam_open reads 0.
            Assert.Equal("0", File.ReadAllText(Path.Combine(Dir, "psam_open")).Trim());
        }

        /// <summary>
        /// G is no hex digit, nine digits make no whole bytes, and a blank holds none.
        /// </summary>
        [Theory]
        [InlineData("0084G00004")]
        [InlineData("008400000")]
        [InlineData(" ")]
        public void Psam_refuses_an_APDU_that_is_not_hex_bytes(string apdu)
        {
            PsamMain f = OpenPsam();
            try
            {
                Ui.Get<TextBox>(f, "textBoxApdu").Text = apdu;
                Ui.Messages.Clear();
                Ui.Run(() => Ui.Click(f, "buttonSend_Click"));
                Assert.Equal(new[] { "Please input the APDU in hex" }, Ui.Messages);
                // The result still holds the ATR, so nothing was sent.
                Assert.Equal("ATR:3B6800001122334455667788", Ui.Text(f, "textBoxResult"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void Uhf_inventory_counts_each_tag_until_stopped_and_clear_empties_the_list()
        {
            // Two tags the reader keeps reporting while the inventory runs.
            File.WriteAllText(Path.Combine(Dir, "uhf_tags.txt"), "E20000172211010118905449\n3000E2801130200020A3\n");
            frmMain f = new frmMain();
            f.Show();
            try
            {
                ListView list = Ui.Get<ListView>(f, "listView1");
                Func<int, int> count = i => int.Parse(list.Items[i].SubItems[1].Text);
                Ui.Click(f, "buttonStart_Click");
                // Each tag has one row with its read count, which must reach 3.
                Assert.True(Ui.Until(() => list.Items.Count == 2 && count(0) >= 3 && count(1) >= 3, 5000));
                Ui.Click(f, "buttonStop_Click");
                Assert.Equal(new[] { "E20000172211010118905449", "3000E2801130200020A3" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                int first = count(0);
                // After stop, 400 ms pass without the count changing.
                Ui.Until(() => false, 400);
                Assert.Equal(first, count(0));
                Ui.Click(f, "buttonClear_Click");
                Assert.Empty(list.Items);
            }
            finally { f.Close(); }
            Assert.Equal("0", File.ReadAllText(Path.Combine(Dir, "uhf_open")).Trim());
        }

        [Fact]
        public void Camera_capture_saves_a_new_photo_shows_it_and_plays_the_shutter()
        {
            // The camera delivers this 40x30 JPEG as its view.
            using (Bitmap b = new Bitmap(40, 30)) b.Save(Path.Combine(Dir, "camera_view.jpg"), ImageFormat.Jpeg);
            // Starting from no folder lets a single file prove the capture saved one photo.
            if (Directory.Exists("/Flash Disk/Photo")) Directory.Delete("/Flash Disk/Photo", true);
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = "/";
            FrmCamera f = new FrmCamera();
            f.Show();
            try
            {
                Ui.Click(f, "buttonCapture_Click");
                string[] photos = Directory.GetFiles("/Flash Disk/Photo");
                Assert.Single(photos);
                // The label shows the path in Windows style, with backslashes.
                Assert.Equal("\\Flash Disk\\Photo\\" + Path.GetFileName(photos[0]), Ui.Text(f, "labelFile"));
                // The file name is fourteen digits.
                Assert.Matches(@"^\d{14}\.jpg$", Path.GetFileName(photos[0]));
                Assert.Equal(new Size(40, 30), Ui.Get<PictureBox>(f, "pictureBox1").Image.Size);
                // The last line of sounds.txt is the played shutter sound.
                Assert.Equal("\\Windows\\Shutter.wav", File.ReadAllLines(Path.Combine(Dir, "sounds.txt")).Last());
            }
            finally
            {
                f.Close();
                Environment.CurrentDirectory = cwd;
            }
            Assert.Equal("0", File.ReadAllText(Path.Combine(Dir, "camera_open")).Trim());
        }
    }
}
