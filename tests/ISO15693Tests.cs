/*
 * Drives the 15693 scan screen FmIOS15693TestCard, its tag read/write dialog ISO15693Test, its
 * help screen and the LanguageMng text lookup. The tag in the field is iso15693.txt under
 * PDA_DEVICE_DIR: the UID line, then one line of 8 hex digits per block. PutTag writes or deletes
 * that file before a scan. labelSum counts every scan and labelSuccess only those that found a
 * tag. The scan screen and the dialog share one reader module, and the read/write test checks
 * which of them opens and frees it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Common.Language;
using WincePda.EN.ISO15693;
using Xunit;

namespace Tests
{
    public class ISO15693Tests : IDisposable
    {
        /// <summary>
        /// 16 hex digits, so an 8-byte UID.
        /// </summary>
        const string Uid = "E004010012345678";

        // The program runs from / (run.sh) and finds its folder through CodeBase ("file:/..."); the
        // test runner moves to the test folder, so each test runs from / and goes back after.
        readonly string oldDir = Environment.CurrentDirectory;

        /// <summary>
        /// xUnit runs the constructor before each test and Dispose after it, so each test starts in
        /// / and later tests see the old folder.
        /// </summary>
        public ISO15693Tests() { Environment.CurrentDirectory = "/"; }

        public void Dispose() { Environment.CurrentDirectory = oldDir; }

        static string TagFile
        {
            get { return Path.Combine(Environment.GetEnvironmentVariable("PDA_DEVICE_DIR"), "iso15693.txt"); }
        }

        /// <summary>Puts a tag with the UID and blocks 0..2 into the reader's field, or takes it away.</summary>
        static void PutTag(bool present)
        {
            // Only blocks 0 to 2 exist, so the write to block 3 later in the tests fails.
            if (present) File.WriteAllText(TagFile, Uid + "\n00112233\n44556677\n8899AABB\n");
            else File.Delete(TagFile);
        }

        /// <summary>The user's tap on a check box.</summary>
        static void Tick(CheckBox box) { Ui.Call(box, "OnClick", EventArgs.Empty); }

        static FmIOS15693TestCard Open()
        {
            var f = new FmIOS15693TestCard();
            f.Show();
            return f;
        }

        /// <summary>
        /// Three scans, by the picture, by Return and by key code 238. Each found tag appends its
        /// UID and a line break.
        /// </summary>
        [Fact]
        public void Scan_by_picture_Enter_and_scan_key_shows_the_uid_and_counts()
        {
            PutTag(true);
            using (var f = Open())
            {
                Assert.Equal("RFID 15693", f.Text);
                Ui.Click(f, "btnTest_Click");
                Ui.Key(f, "FmIOS15693TestCard_KeyDown", Keys.Return);
                Ui.Key(f, "FmIOS15693TestCard_KeyDown", (Keys)238);
                // Three UIDs, each followed by CRLF, joined with a trailing empty part to give the
                // final line break.
                Assert.Equal(string.Join("\r\n", Uid, Uid, Uid, ""), Ui.Text(f, "textBoxRes"));
                Assert.Equal("3", Ui.Text(f, "labelSum"));
                Assert.Equal("3", Ui.Text(f, "labelSuccess"));

                PutTag(false);
                Ui.Click(f, "btnTest_Click");
                // A failed scan replaces the whole box with its message instead of appending to
                // it.
                Assert.Equal("No tag found!", Ui.Text(f, "textBoxRes"));
                Assert.Equal("4", Ui.Text(f, "labelSum"));
                Assert.Equal("3", Ui.Text(f, "labelSuccess"));
                f.Close();
            }
        }

        /// <summary>
        /// Ticking asks for confirmation and then starts timerScan with the interval from
        /// numericUpDown1. The scan picture is disabled while the timer runs.
        /// </summary>
        [Fact]
        public void Continuous_scan_runs_at_its_interval_until_unticked_and_clear_resets()
        {
            PutTag(true);
            using (var f = Open())
            {
                Ui.Get<NumericUpDown>(f, "numericUpDown1").Value = 100;
                var box = Ui.Get<CheckBox>(f, "checkBoxMul");
                // The tick raises a confirmation message box, so it goes through Ui.Run.
                Ui.Run(() => Tick(box));
                Assert.Equal("Start continuous scan?", Ui.LastMessage);
                var timer = Ui.Get<Timer>(f, "timerScan");
                Assert.True(timer.Enabled);
                Assert.Equal(100, timer.Interval);
                Assert.False(Ui.Get<PictureBox>(f, "pictureBox1").Enabled);
                // Waits until the timer has found the tag three times.
                Assert.True(Ui.Until(() => Ui.Text(f, "labelSuccess") == "3"));

                // Unticking stops the timer without a confirmation, so no Ui.Run is needed.
                Tick(box);
                Assert.False(timer.Enabled);
                Assert.True(Ui.Get<PictureBox>(f, "pictureBox1").Enabled);

                // Clearing sets both counters to 0 and empties the result box.
                Ui.Click(f, "menuItem2_Click");
                Assert.Equal("0", Ui.Text(f, "labelSum"));
                Assert.Equal("0", Ui.Text(f, "labelSuccess"));
                Assert.Equal("", Ui.Text(f, "textBoxRes"));
                f.Close();
            }
        }

        [Fact]
        public void Tag_read_write_finds_reads_writes_and_refuses_bad_hex_while_the_parent_holds_the_module()
        {
            PutTag(true);
            using (var f = Open())
            {
                Form opened = null;
                // The menu opens ISO15693Test modally. The test only checks its type there and
                // drives a separately created instance below.
                Ui.Run(() => Ui.Click(f, "menuItem1_Click"), d => { opened = d; return false; });
                Assert.IsType<ISO15693Test>(opened);

                using (var t = new ISO15693Test())
                {
                    t.Show();
                    Ui.Click(t, "btnFind_Click");
                    Assert.Equal(Uid, Ui.Text(t, "textBoxUID"));
                    Ui.Click(t, "btnRead_Click");
                    Assert.Equal("00112233", Ui.Text(t, "textBoxData"));

                    // Block 1 held 44556677 before this write.
                    Ui.Get<NumericUpDown>(t, "numericUpDownBlock").Value = 1;
                    Ui.Get<TextBox>(t, "textBoxData").Text = "CAFEBABE";
                    Ui.Run(() => Ui.Click(t, "btnWrite_Click"));
                    Assert.Equal("Write succeeded", Ui.LastMessage);
                    Ui.Get<TextBox>(t, "textBoxData").Text = "";
                    Ui.Click(t, "btnRead_Click");
                    Assert.Equal("CAFEBABE", Ui.Text(t, "textBoxData"));
                    // The value is a whole line of the tag file, so it went to the reader's card
                    // and not only to the text box.
                    Assert.Contains("\nCAFEBABE\n", File.ReadAllText(TagFile));

                    // Seven digits, a non-hex digit and an empty box all get the same refusal.
                    foreach (string bad in new[] { "CAFEBAB", "CAFEBAGE", "" })
                    {
                        Ui.Get<TextBox>(t, "textBoxData").Text = bad;
                        Ui.Run(() => Ui.Click(t, "btnWrite_Click"));
                        Assert.Equal("Enter 8 hex digits!", Ui.LastMessage);
                    }
                    // Block 3 is past the three blocks PutTag wrote, so the tag refuses the write.
                    Ui.Get<NumericUpDown>(t, "numericUpDownBlock").Value = 3;
                    Ui.Get<TextBox>(t, "textBoxData").Text = "01020304";
                    Ui.Run(() => Ui.Click(t, "btnWrite_Click"));
                    Assert.Equal("Write failed!", Ui.LastMessage);
                    t.Close();
                }

                // the dialog left the module open: the parent still scans
                Ui.Click(f, "btnTest_Click");
                Assert.Equal("1", Ui.Text(f, "labelSuccess"));
                f.Close();
            }

            // the parent freed the module on closing
            using (var t = new ISO15693Test())
            {
                t.Show();
                Ui.Run(() => Ui.Click(t, "btnFind_Click"));
                Assert.Equal("No tag found!", Ui.LastMessage);
                t.Close();
            }
        }

        [Fact]
        public void Help_shows_its_English_text()
        {
            using (var f = Open())
            {
                Form help = null;
                string text = null;
                // Help opens modally. Its title and text are read inside the callback, while the
                // form is still showing.
                Ui.Run(() => Ui.Click(f, "linkLabel_help_Click"), d => { help = d; text = Ui.Text(d, "textBox1"); return false; });
                Assert.IsType<FmHelp>(help);
                Assert.Equal("Help", help.Text);
                Assert.StartsWith("Scan:\r\n Tap the scan picture", text);
                Assert.EndsWith("\r\n More... clears the records or opens tag read/write.", text);
                f.Close();
            }
        }

        /// <summary>
        /// An unknown code falls back to the code itself, as the Z999 case shows.
        /// </summary>
        [Theory]
        [InlineData("CN", "C001", "连续扫描")]
        [InlineData("EN", "C001", "Continuous")]
        [InlineData("EN", "Z999", "Z999")]
        public void Language_lookup_gives_the_text_of_the_code_in_the_language(string language, string code, string text)
        {
            Assert.Equal(text, LanguageMng.GetInfo(language, "Form15693", code));
        }
    }
}
