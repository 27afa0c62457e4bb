/*
 * Drives the 14443A start screen and the screens its buttons open through the Ui helpers, with the
 * card kept as a text file under PDA_DEVICE_DIR. Open writes or deletes that file before it
 * creates ISO14443AMain, so each test sets its own card state first. Block reads the file back to
 * check what a write left on the card. The constructor and Dispose move the working directory to /
 * and back around every test. Each expected result box text lists the newest line first.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WincePda.EN;
using WincePda.EN.RFID14443A;
using Xunit;

namespace Tests
{
    /// <summary>The 14443A tile (ISO14443AMain and its screens) against the reader stand-in.</summary>
    public class ISO14443ATests : IDisposable
    {
        // the test screen keeps its log under the program's "file:/..." folder: run from "/" as the device does
        readonly string startDir = Directory.GetCurrentDirectory();
        /// <summary>
        /// xUnit makes a new instance for each test, so this runs before every test and Dispose
        /// after it.
        /// </summary>
        public ISO14443ATests() { Directory.SetCurrentDirectory("/"); }
        public void Dispose() { Directory.SetCurrentDirectory(startDir); }

        static string Card { get { return Path.Combine(Environment.GetEnvironmentVariable("PDA_DEVICE_DIR"), "iso14443a_card.txt"); } }
        /// <summary>
        /// Four folders up from the test assembly to .run/server. The Test screen reads
        /// test_number.txt from here and posts its status and log files under it.
        /// </summary>
        static readonly string ServerData = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ISO14443ATests).Assembly.Location), "../../../../.run/server"));
        /// <summary>
        /// A 16-byte block written as 32 hex digits, all zero.
        /// </summary>
        static readonly string Zero = new string('0', 32);

        /// <summary>Block (or page) n of the card as kept on the reader.</summary>
        static string Block(int n) { return File.ReadAllLines(Card)[1 + n]; }

        /// <summary>Puts the card on the reader (null: none), opens the tile and presses one of its buttons; the screen it
        /// opens modal is handed to work, then closed (unless it closes itself: then after 10 s at the latest).</summary>
        static void Open(string card, string button, Action<Form> work, bool selfClosing = false)
        {
            // File.Delete does not throw when the file is already gone, so the no-card case also
            // works on a fresh run.
            if (card == null) File.Delete(Card); else File.WriteAllText(Card, card);
            Form main = new ISO14443AMain();
            main.Show();
            try
            {
                // The button opens its screen modally, so the click goes through Ui.Run, and work
                // gets that screen while it is showing.
                Ui.Run(() => Ui.Click(main, button), d =>
                {
                    work(d);
                    // Closing the modal screen lets the click that opened it return.
                    if (!selfClosing) { d.Close(); return true; }
                    // A self-closing screen gets a 10 s timer as a backstop so the test cannot
                    // hang. The timer is disposed when the screen closes so it never ticks on a
                    // closed form.
                    Timer dog = new Timer { Interval = 10000, Enabled = true };
                    dog.Tick += delegate { d.Close(); };
                    d.Closed += delegate { dog.Dispose(); };
                    return true;
                });
            }
            finally { main.Close(); }
        }

        /// <summary>
        /// absolute is the block's index on the card. For S50, sector 1 block 2 gives 1*4 + 2 = 6.
        /// For S70, the first 32 sectors have 4 blocks and later ones have 16, so sector 33 block
        /// 12 gives 32*4 + 1*16 + 12 = 156.
        /// </summary>
        [Theory]
        [InlineData("S50 A1B2C3D4\n", "A1B2C3D4", "S50", 1, 2, 6)]
        [InlineData("S70 0A0B0C0D\n", "0A0B0C0D", "S70", 33, 12, 156)]
        public void Mifare_One_finds_the_card_authenticates_then_writes_and_reads_back(string card, string uid, string type, int sector, int block, int absolute)
        {
            // 32 hex digits fill one 16-byte block.
            string res = null, data = "00112233445566778899AABBCCDDEEFF";
            Open(card, "buttonM1_Click", d =>
            {
                // Find must run first: it fills textM1_Uid and adds the Tag Type line that ends up
                // last in the result box.
                Ui.Click(d, "buttonFind_Click");
                Assert.Equal(uid, Ui.Text(d, "textM1_Uid"));
                Ui.Get<ComboBox>(d, "comboBoxSector").SelectedIndex = sector;
                Ui.Get<ComboBox>(d, "comboBoxBlock").SelectedIndex = block;
                Ui.Get<ComboBox>(d, "comboBoxKeyType").SelectedIndex = 1;
                Ui.Click(d, "buttonAuth_Click");
                Ui.Get<TextBox>(d, "textBoxData").Text = data;
                Ui.Click(d, "buttonWrite_Click");
                Ui.Click(d, "btnRead_Click");
                res = Ui.Text(d, "textBoxRes");
            });
            // Newest first: read data, write success, authentication, and then the Tag Type line
            // from Find.
            Assert.Equal(string.Format("Sector {0} Block {1} Data:{2}\r\nSector {0} Block {1} Write success:{2}\r\n" +
                "Sector {0} key authentication is successful\r\nTag Type:{3}\r\n", sector, block, data, type), res);
            // The written data lands on the card file at line absolute + 1.
            Assert.Equal(data, Block(absolute));
        }

        /// <summary>
        /// The cases are: a key the card refuses, a key with a non-hex digit, data that is not hex,
        /// and no card. In the non-hex key case no authentication line appears, so its authShown is
        /// null. Only that case expects a message box.
        /// </summary>
        [Theory]
        [InlineData("S50 A1B2C3D4\n", "000000000000", "0123", "Sector 1 key validation fails", "Sector 1 Block 2 Write was failed!", null)]
        [InlineData("S50 A1B2C3D4\n", "FFFFFFFFFFFG", "0123", null, "Sector 1 Block 2 Write was failed!", "The key should be 12 hexadecimal digits")]
        [InlineData("S50 A1B2C3D4\n", "FFFFFFFFFFFF", "12XZ", "Sector 1 key authentication is successful", "Please enter a hexadecimal number!", null)]
        [InlineData(null, "FFFFFFFFFFFF", "0123", "Sector 1 key validation fails", "Sector 1 Block 2 Write was failed!", null)]
        public void Mifare_One_refuses_a_wrong_key_bad_hex_and_no_card(string card, string key, string data, string authShown, string writeShown, string message)
        {
            string res = null;
            // Clearing the message record keeps a message from an earlier test from deciding the
            // LastMessage check.
            Ui.Messages.Clear();
            Open(card, "buttonM1_Click", d =>
            {
                Ui.Get<ComboBox>(d, "comboBoxSector").SelectedIndex = 1;
                Ui.Get<ComboBox>(d, "comboBoxBlock").SelectedIndex = 2;
                Ui.Get<TextBox>(d, "textBoxKey").Text = key;
                Ui.Get<TextBox>(d, "textBoxData").Text = data;
                // Authentication can show a message box (the non-hex key), so it runs through
                // Ui.Run rather than a plain click.
                Ui.Run(() => Ui.Click(d, "buttonAuth_Click"));
                Ui.Click(d, "buttonWrite_Click");
                res = Ui.Text(d, "textBoxRes");
            });
            // The write line comes first because it is newer. The authentication line follows only
            // when one was shown.
            Assert.Equal(writeShown + "\r\n" + (authShown == null ? "" : authShown + "\r\n"), res);
            Assert.Equal(message, Ui.LastMessage);
            // The card file is byte for byte as placed, so no refused write reached the card.
            if (card != null) Assert.Equal(card, File.ReadAllText(Card));
        }

        /// <summary>
        /// A page holds 4 bytes, so 8 hex digits. The refusal text ends in a full-width exclamation
        /// mark, unlike the Mifare screen's.
        /// </summary>
        [Theory]
        [InlineData("CAFEBABE", "BLOCK 5 Data:CAFEBABE\r\nCAFEBABEWrite success\r\n", true)]
        [InlineData("CAFEBABZ", "BLOCK 5 Data:00000000\r\nPlease enter a hexadecimal number！\r\n", false)]
        public void UltraLight_writes_a_page_and_reads_it_back(string data, string shown, bool written)
        {
            // A one-line card: type and UID only.
            string uid = null, res = null, card = "UltraLight 04112233445566\n";
            Open(card, "buttonUlt_Click", d =>
            {
                Ui.Click(d, "buttonUltRead_Click");
                uid = Ui.Text(d, "textUlt_Uid");
                // Index 5 selects page 5, the one that Block(5) checks.
                Ui.Get<ComboBox>(d, "comboBox1").SelectedIndex = 5;
                Ui.Get<TextBox>(d, "textBoxUltWrite").Text = data;
                Ui.Click(d, "buttonUltWrite_Click");
                Ui.Click(d, "btnRead_Click");
                res = Ui.Text(d, "textBoxRes");
            });
            // The UID is read with the page read button, before any write.
            Assert.Equal("04112233445566", uid);
            Assert.Equal(shown + "Tag Type:Ultra_light\r\n", res);
            // When the write is refused, the file still holds only the header line, so nothing was
            // added.
            if (written) Assert.Equal(data, Block(5)); else Assert.Equal(card, File.ReadAllText(Card));
        }

        /// <summary>
        /// test_number.txt plans 4 reads, and the screen closes itself on reaching that count
        /// (labelSum 4). Blocks 1 and 2 start as 1s and 2s and must read all zero afterwards, which
        /// shows the run wrote sector 0.
        /// </summary>
        [Fact]
        public void Test_runs_on_F6_writes_sector_0_and_closes_at_the_planned_count_with_the_log_posted()
        {
            File.WriteAllText(Path.Combine(ServerData, "test_number.txt"), "14443A=4\n");
            string block0 = "A1B2C3D4DC0804000000000000000000", res, logFile;
            Form form = null;
            Open("S50 A1B2C3D4\n" + block0 + "\n" + new string('1', 32) + "\n" + new string('2', 32) + "\n", "buttonTest_Click", d =>
            {
                Ui.Get<NumericUpDown>(d, "numericUpDown1").Value = 100;
                // F6 starts the run. The screen then closes itself, so Open is called with
                // selfClosing true.
                Ui.Key(d, "TestCardForm_KeyDown", Keys.F6);
                form = d;
            }, true);
            // The screen has closed by now, but its controls and the log_file field can still be
            // read.
            res = Ui.Text(form, "textBoxRes");
            logFile = Ui.Get<string>(form, "log_file");
            Assert.Equal("4", Ui.Text(form, "labelSum"));
            Assert.Equal(Zero, Block(1));
            Assert.Equal(Zero, Block(2));
            // Only the last two result lines are checked.
            Assert.EndsWith("ID:A1B2C3D4 type:S50\r\nID:A1B2C3D4 type:S50\r\n", res);
            // The posted logs sit in a folder named after the device MAC address from
            // Win32.getMac.
            string dir = Path.Combine(ServerData, "pda_test_log", Win32.getMac());
            Assert.Equal("14443A测试,全部读卡成功", File.ReadAllText(Path.Combine(dir, "status.txt")));
            Assert.Contains("[14443A自检]", File.ReadAllText(Path.Combine(dir, "log.txt")));
            Assert.Contains("成功次数：4", File.ReadAllText(logFile));
        }

        [Fact]
        public void Help_opens_beside_the_start_screen()
        {
            Form main = new ISO14443AMain();
            main.Show();
            try
            {
                Ui.Click(main, "buttonHelp_Click");
                // Help opens without a modal loop, so the click returns and the form is found
                // among OpenForms. Single also asserts that exactly one is open.
                Form help = Application.OpenForms.OfType<HelpForm>().Single();
                Assert.Contains("Mifare One", Ui.Text(help, "textBox1"));
                help.Close();
            }
            finally { main.Close(); }
        }
    }
}
