/*
 * Drives the software-decoder 2D form, placing a barcode in front of the camera through
 * softdecoder_view.txt and checking the read text, the scan and success counters, continuous
 * scanning, the text format choice and the barcode types kept in CommonClass.Path across
 * reopenings. Each test opens its form with Open and closes it with Close, wiping the saved types
 * first when it needs a clean start.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WincePda.EN.barcode_2D_soft;
using Xunit;

namespace Tests
{
    public class Barcode2DSoftTests
    {
        /// <summary>Puts a barcode (symbology id, data bytes in hex) in front of the camera; null takes it away.</summary>
        static void InView(string barcode)
        {
            string file = Path.Combine(Environment.GetEnvironmentVariable("PDA_DEVICE_DIR"), "softdecoder_view.txt");
            // The line holds the symbology id, then the data bytes in hex; with the file deleted
            // there is nothing to read, which the form shows as Scan Failed!.
            if (barcode == null) File.Delete(file); else File.WriteAllText(file, barcode + "\n");
        }

        /// <summary>Opens the tile's form as the launcher does; fresh wipes the saved barcode types first.</summary>
        static _2D_S.MainForm Open(bool fresh = false)
        {
            var f = new _2D_S.MainForm();
            // The saved types are deleted after the form is built but before it is shown, so
            // settings left by earlier tests do not apply.
            if (fresh) File.Delete(CommonClass.Path);
            f.Show();
            return f;
        }

        static void Close(Form f)
        {
            f.Close();
            f.Dispose();
        }

        [Theory]
        [InlineData("button")]
        [InlineData("key238")]
        [InlineData("enter")]
        public void Scan_shows_the_barcode_in_view_and_counts(string trigger)
        {
            var f = Open(true);
            try
            {
                InView("293 48 65 6C 6C 6F");
                Action scan = () => Ui.Click(f, "btnScan_Click");
                if (trigger == "key238") scan = () => Ui.Key(f, "MainForm_KeyDown", (Keys)238);
                if (trigger == "enter") scan = () => { Ui.Get<TextBox>(f, "txt_barcode").Focus(); Ui.Key(f, "MainForm_KeyDown", Keys.Enter); };
                scan();
                Assert.Equal("Hello", Ui.Text(f, "txt_barcode"));
                InView(null);
                scan();
                // The failed read still counts as a scan: two scans, one success.
                Assert.Equal("Scan Failed!", Ui.Text(f, "txt_barcode"));
                Assert.Equal("2", Ui.Text(f, "labelSum"));
                Assert.Equal("1", Ui.Text(f, "labelSuccess"));
            }
            finally { Close(f); }
        }

        [Fact]
        public void Continuous_scan_scans_each_second_and_shows_the_totals()
        {
            var f = Open(true);
            try
            {
                InView("3 36 39 30 31 32 33 34");
                var chk = Ui.Get<CheckBox>(f, "chkScan");
                chk.Checked = true;
                // The box is checked before chkScan_Click runs because the handler starts or stops
                // by its state; while scanning, the Scan button is disabled.
                Ui.Click(f, "chkScan_Click");
                Assert.False(Ui.Get<Button>(f, "btnScan").Enabled);
                DateTime start = DateTime.Now;
                Assert.True(Ui.Until(() => Ui.Text(f, "labelSuccess") == "2", 5000));
                // Two successful reads take over 1.5 s, so the reads wait for a timer of about a
                // second instead of starting at the click.
                Assert.True(DateTime.Now - start > TimeSpan.FromSeconds(1.5));
                Assert.Equal("6901234", Ui.Text(f, "txt_barcode"));
                chk.Checked = false;
                // Stopping shows a message with the totals, so it runs inside Ui.Run; afterwards
                // the timer is off and labelSum is back at 0.
                Ui.Run(() => Ui.Click(f, "chkScan_Click"));
                Assert.Equal("Please record test information content.\nScan sum:2\nSuccess sum:2", Ui.LastMessage);
                Assert.False(Ui.Get<Timer>(f, "timerScan").Enabled);
                Assert.Equal("0", Ui.Text(f, "labelSum"));
            }
            finally { Close(f); }
        }

        [Theory]
        [InlineData(0, "C3 A9 74 C3 A9", "\u00e9t\u00e9")]
        [InlineData(1, "E9 74 E9 80", "\u00e9t\u00e9\u20ac")]
        [InlineData(2, "D6 D0 CE C4", "\u4e2d\u6587")]
        [InlineData(3, "2D 4E 87 65", "\u4e2d\u6587")]
        public void Format_decodes_the_bytes(int format, string hex, string text)
        {
            var f = Open(true);
            try
            {
                // Index 0 to 3 picks how the data bytes become text; the last two rows give the
                // same text from different bytes, so the choice, not the bytes alone, sets the
                // result.
                Ui.Get<ComboBox>(f, "comboBox1").SelectedIndex = format;
                InView("293 " + hex);
                Ui.Click(f, "btnScan_Click");
                Assert.Equal(text, Ui.Text(f, "txt_barcode"));
            }
            finally { Close(f); }
        }

        [Fact]
        public void Barcode_types_set_are_saved_and_applied_on_reopening()
        {
            var f = Open(true);
            InView("9 39 33");
            Ui.Click(f, "btnScan_Click");
            Assert.Equal("93", Ui.Text(f, "txt_barcode"));
            Ui.Run(() => Ui.Click(f, "btnCodeType_Click"), d =>
            {
                Ui.Get<CheckBox>(d, "chk_Code93").Checked = false;
                Ui.Click(d, "btnOK_Click");
                return true;
            });
            // With chk_Code93 cleared, the barcode that read as 93 is no longer read.
            Ui.Click(f, "btnScan_Click");
            Assert.Equal("Scan Failed!", Ui.Text(f, "txt_barcode"));
            Close(f);
            // An open and close with no change in between must keep the saved setting.
            Close(Open());
            f = Open();
            try
            {
                // After reopening, the same barcode is still refused while a barcode of another
                // type still reads, and the types dialog shows Code93 off and Code11 on.
                Ui.Click(f, "btnScan_Click");
                Assert.Equal("Scan Failed!", Ui.Text(f, "txt_barcode"));
                InView("10 31 31");
                Ui.Click(f, "btnScan_Click");
                Assert.Equal("11", Ui.Text(f, "txt_barcode"));
                CodeTypeForm types = null;
                Ui.Run(() => Ui.Click(f, "btnCodeType_Click"), d => { types = (CodeTypeForm)d; d.Close(); return true; });
                Assert.False(Ui.Get<CheckBox>(types, "chk_Code93").Checked);
                Assert.True(Ui.Get<CheckBox>(types, "chk_Code11").Checked);
            }
            finally { Close(f); }
        }
    }
}
