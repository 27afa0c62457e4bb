/*
 * Runs the auto 2D barcode test form with its planned count taken from test_number.txt in the
 * server data folder and barcodes fed through barcode2d.txt, then checks the status and log that
 * the test service keeps per device MAC under pda_test_log. Open writes the planned count, empties
 * the barcode file and starts the form, either by waiting for its start timer or by calling
 * timerStart_Tick. The tests then scan, change the encoding, use F6 and Tab, or close the form and
 * check what was reported and whether the local record stayed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WincePda.EN;
using Xunit;

namespace Tests
{
    /// <summary>The auto 2D barcode test form (tile "2D") against the 2D engine and test-service stand-ins.</summary>
    public class Barcode2DTests : IDisposable
    {
        // the program runs from "/" (its "file:/..." folder resolves through the /file: link); xunit starts in bin
        readonly string startDir = Directory.GetCurrentDirectory();
        /// <summary>
        /// xunit builds a new instance for each test, so each test sets the folder here and Dispose
        /// restores it.
        /// </summary>
        public Barcode2DTests() { Directory.SetCurrentDirectory("/"); }
        public void Dispose() { Directory.SetCurrentDirectory(startDir); }

        static readonly string Device = Environment.GetEnvironmentVariable("PDA_DEVICE_DIR");
        /// <summary>
        /// Four levels up from the test assembly's folder, then .run/server: the folder where the
        /// service keeps its files.
        /// </summary>
        static readonly string ServerData = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Barcode2DTests).Assembly.Location), "../../../../.run/server"));

        /// <summary>What the test service holds for this device (status.txt, log.txt), "" when absent.</summary>
        static string Held(string file)
        {
            // Files are kept under the device's MAC, so these are what the form posted for this
            // machine.
            string p = Path.Combine(ServerData, "pda_test_log", Win32.getMac(), file);
            return File.Exists(p) ? File.ReadAllText(p) : "";
        }

        static void Barcodes(params string[] lines)
        {
            // A trailing newline ends the last line; an empty line is a scan that reads nothing.
            File.WriteAllText(Path.Combine(Device, "barcode2d.txt"), string.Join("\n", lines) + "\n");
        }

        /// <summary>Sets the planned count the service answers for "2D" (null: not set), shows the form and starts it.</summary>
        static Form Open(int? planned, bool waitForTimer = false)
        {
            string p = Path.Combine(ServerData, "test_number.txt");
            // With the file deleted the form falls back to 20, as the null row of the start-up
            // test shows; 2D_Soft is written too, and only the 2D line sets this form's count.
            if (planned == null) File.Delete(p); else File.WriteAllText(p, "2D_Soft=5\n2D=" + planned + "\n");
            // Empties the scanner input so nothing left from an earlier test is read.
            Barcodes();
            Form f = new WincePda.EN.auto.Barcode2DDemo();
            f.Show();
            // Waiting up to 5 s for lblSetNumber to leave 0 lets the start timer run by itself;
            // otherwise timerStart_Tick is called at once.
            if (waitForTimer) Assert.True(Ui.Until(() => Ui.Text(f, "lblSetNumber") != "0", 5000));
            else Ui.Click(f, "timerStart_Tick");
            return f;
        }

        [Theory]
        [InlineData(7, "7")]
        [InlineData(null, "20")]
        public void Start_up_takes_the_planned_count_and_posts_testing(int? planned, string shown)
        {
            using (Form f = Open(planned, true))
            {
                Assert.Equal(shown, Ui.Text(f, "lblSetNumber"));
                Assert.Equal("正在测试二维条码..", Held("status.txt"));
                Assert.Equal("UTF-8", Ui.Get<ComboBox>(f, "comboBox1").Text);
            }
        }

        [Fact]
        public void Scan_shows_the_barcode_and_counts_reads_and_misses()
        {
            using (Form f = Open(5))
            {
                Barcodes("二维码-2D");
                Ui.Click(f, "btnScan_Click");
                Assert.Equal("二维码-2D", Ui.Text(f, "textBox1"));
                Ui.Click(f, "btnScan_Click");
                // An empty read leaves textBox1 empty but still counts: two scans, one success.
                Assert.Equal("", Ui.Text(f, "textBox1"));
                Assert.Equal("2", Ui.Text(f, "labelSum"));
                Assert.Equal("1", Ui.Text(f, "labelSuccess"));
            }
        }

        [Theory]
        [InlineData(1, "hex:E9 74 E9", "été")]
        [InlineData(2, "hex:CC F5 C2 EB", "条码")]
        [InlineData(3, "hex:61 00 4E 4E", "a乎")]
        public void Changing_the_encoding_decodes_the_last_scan_again(int index, string barcode, string shown)
        {
            using (Form f = Open(5))
            {
                Barcodes(barcode, "next");
                Ui.Click(f, "btnScan_Click");
                // Changing the encoding decodes the last scan again; labelSum stays 1, so the next
                // line was not read.
                Ui.Get<ComboBox>(f, "comboBox1").SelectedIndex = index;
                Assert.Equal(shown, Ui.Text(f, "textBox1"));
                Assert.Equal("1", Ui.Text(f, "labelSum"));
            }
        }

        [Fact]
        public void F6_and_Tab_start_and_stop_timed_scanning()
        {
            using (Form f = Open(5))
            {
                Ui.Key(f, "Barcode2DDemo_KeyDown", Keys.Tab);
                Assert.True(Ui.Get<Timer>(f, "timerScan").Enabled);
                Ui.Key(f, "Barcode2DDemo_KeyDown", Keys.F6);
                Assert.False(Ui.Get<Timer>(f, "timerScan").Enabled);
                Assert.Equal("F6/Tab", Ui.Text(f, "label7"));
            }
        }

        [Fact]
        public void Timed_scanning_closes_the_form_at_the_planned_count_and_reports_a_pass()
        {
            Form f = Open(3);
            try
            {
                Barcodes("A1", "B2", "A1");
                // With 300 ms between reads the three planned scans end well within the 5 s wait,
                // after which the form disposes itself.
                Ui.Get<NumericUpDown>(f, "numericUpDown1").Value = 300;
                Ui.Key(f, "Barcode2DDemo_KeyDown", Keys.F6);
                Assert.True(Ui.Until(() => f.IsDisposed, 5000));
                Assert.Equal("二维条码测试成功", Held("status.txt"));
                string log = Held("log.txt");
                Assert.Contains("[二维条码自检]", log);
                Assert.Contains("设备MAC:" + Win32.getMac(), log);
                // The count line mixes an ASCII and a full-width colon and is matched exactly as
                // written.
                Assert.Contains("扫描总数:3\n成功次数：3", log);
                // log_file is still read after the form is disposed; the local record names the
                // test item.
                string saved = File.ReadAllText(Ui.Get<string>(f, "log_file"));
                Assert.Contains("测试项目:二维条码", saved);
            }
            finally { f.Dispose(); }
        }

        [Theory]
        [InlineData(2, 2, true, "二维条码测试成功", true)]
        [InlineData(3, 1, true, "二维条码测试失败次数为2次", true)]
        [InlineData(3, 0, true, "二维条码测试失败", false)]
        [InlineData(2, 2, false, "正在测试二维条码..", false)]
        public void Closing_reports_pass_or_fail_and_keeps_the_record(int planned, int good, bool active, string status, bool kept)
        {
            Form f = Open(planned);
            try
            {
                string[] codes = new string[planned];
                // The first good codes read and the rest are empty lines that miss; for planned 3
                // and good 1 the reads are CODE0, empty, empty, giving one success and two
                // failures, the count the status names.
                for (int i = 0; i < planned; i++) codes[i] = i < good ? "CODE" + i : "";
                Barcodes(codes);
                for (int i = 0; i < planned; i++) Ui.Click(f, "btnScan_Click");
                string logBefore = Held("log.txt");
                // With TestActivate false the status keeps the testing text and nothing is added
                // to log.txt.
                Win32.TestActivate = active;
                f.Close();
                Assert.Equal(status, Held("status.txt"));
                // In these rows the local record is kept only when the test is active and at least
                // one read succeeded.
                Assert.Equal(kept, File.Exists(Ui.Get<string>(f, "log_file")));
                // The log only grows while active, so its length is compared with the length taken
                // before closing.
                Assert.Equal(active, Held("log.txt").Length > logBefore.Length);
            }
            finally { Win32.TestActivate = true; f.Dispose(); }
        }
    }
}
