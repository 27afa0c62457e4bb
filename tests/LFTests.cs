/*
 * Drives the 125 kHz form Form125K. The tag in the field is the one-line file lf125k_tag under
 * PDA_DEVICE_DIR, naming the tag kind and its fields. comboBoxType picks the kind a scan looks
 * for. In the cases, indexes 0 to 3 find EM, FDX, HDX and HITAG tags, while an EM tag at index 1
 * or an FDX tag at index 3 is not found. Open places the tag, shows the form and picks the kind,
 * and every test closes the form in finally.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WincePda.EN.LF;
using Xunit;

namespace Tests
{
    public class LFTests
    {
        static string Tag { get { return Path.Combine(Environment.GetEnvironmentVariable("PDA_DEVICE_DIR"), "lf125k_tag"); } }

        /// <summary>Puts the tag line in the reader's field (null: none) and opens the form.</summary>
        static Form125K Open(string tag, int kind)
        {
            // A null tag deletes the file, so the reader's field is empty.
            if (tag == null) File.Delete(Tag); else File.WriteAllText(Tag, tag + "\n");
            Form125K f = new Form125K();
            f.Show();
            Ui.Get<ComboBox>(f, "comboBoxType").SelectedIndex = kind;
            return f;
        }

        /// <summary>A tap on the continuous-scan box, as the user toggles it.</summary>
        static void Tap(Form f)
        {
            Ui.Call(Ui.Get<CheckBox>(f, "checkBoxMul"), "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// FDX and HDX lines carry a country, a national ID and a reserved field, shown on three
        /// labelled lines. For example, "FDX 900 250000000123 0" shows Country ID 900.
        /// </summary>
        [Theory]
        [InlineData("EM 0A1B2C3D4E", 0, "0A1B2C3D4E")]
        [InlineData("FDX 900 250000000123 0", 1, "Country ID:900\r\nNational ID:250000000123\r\nReserved:0")]
        [InlineData("HDX 276 98765 1", 2, "Country ID:276\r\nNational ID:98765\r\nReserved:1")]
        [InlineData("HITAG 1A2B3C4D", 3, "1A2B3C4D")]
        public void Scan_shows_the_tag_of_the_chosen_kind(string tag, int kind, string shown)
        {
            Form125K f = Open(tag, kind);
            try
            {
                Ui.Click(f, "btnScan_Click");
                Assert.Equal(shown + "\r\n", Ui.Text(f, "textBoxRes"));
                Assert.Equal("1", Ui.Text(f, "labelSuccess"));
            }
            finally { f.Close(); }
        }

        [Theory]
        [InlineData(null, 0)]
        [InlineData("EM 0A1B2C3D4E", 1)]
        [InlineData("FDX 900 250000000123 0", 3)]
        public void No_tag_of_the_kind_shows_a_failure_and_no_success(string tag, int kind)
        {
            Form125K f = Open(tag, kind);
            try
            {
                // Return scans just as the scan button does.
                Ui.Key(f, "Form125K_KeyDown", Keys.Return);
                // Failure replaces the box text and has no trailing CRLF, unlike a success.
                Assert.Equal("Scan failed, please put the tag near the reader", Ui.Text(f, "textBoxRes"));
                Assert.Equal("1", Ui.Text(f, "labelSum"));
                Assert.Equal("0", Ui.Text(f, "labelSuccess"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void Continuous_scan_reads_until_stopped_and_clear_resets()
        {
            Form125K f = Open("EM 0A1B2C3D4E", 0);
            try
            {
                // Starting the continuous scan asks for confirmation, so the tap goes through
                // Ui.Run.
                Ui.Run(() => Tap(f));
                Assert.Equal("Start continuous scan?", Ui.LastMessage);
                Assert.True(Ui.Until(() => Ui.Text(f, "labelSuccess") == "3", 5000));
                Tap(f);
                Assert.True(Ui.Get<Button>(f, "btnScan").Enabled);
                // The handler is called directly with a null sender.
                Ui.Call(f, "menuItemClear_Click", null, EventArgs.Empty);
                Assert.Equal("0", Ui.Text(f, "labelSum"));
                Assert.Equal("", Ui.Text(f, "textBoxRes"));
            }
            finally { f.Close(); }
        }
    }
}
