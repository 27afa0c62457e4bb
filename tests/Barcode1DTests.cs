/*
 * Drives the 1D barcode form through its event handlers, feeding it barcodes through barcode1d.txt
 * in the device folder and answering its dialogs with handlers passed to Ui.Run. With opens a
 * fresh form for each test and closes it even when an assertion fails. List reads the list view
 * and checks it against the form's numBarcode counts. FileName and Phone answer the file and phone
 * number dialogs. The upload and download tests go through the cloud service whose files lie in
 * the server folder beside the device folder, so they also depend on that service's state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WincePda.EN;
using WincePda.EN.Barcode;
using Xunit;

namespace Tests
{
    public class Barcode1DTests
    {
        /// <summary>
        /// Folder named by PDA_DEVICE_DIR; it holds the scanner input and the files the form saves
        /// and reads.
        /// </summary>
        static readonly string Device = Environment.GetEnvironmentVariable("PDA_DEVICE_DIR");

        /// <summary>Puts the barcodes under the scanner, one per scan.</summary>
        static void Under(params string[] codes)
        {
            // Each scan takes the next line; Under() with no codes writes an empty file, so the
            // next scan finds nothing.
            File.WriteAllText(Path.Combine(Device, "barcode1d.txt"), string.Join("\n", codes));
        }

        /// <summary>Opens the tile's form, runs the body and closes the form the way a user does.</summary>
        static void With(Action<Barcode1DDemo> body)
        {
            // Messages is cleared first so assertions on Ui.Messages see only what this test's
            // form showed.
            Ui.Messages.Clear();
            var f = new Barcode1DDemo();
            // Close and Dispose run in finally, so a failed assertion still closes the form and
            // the next test starts without it.
            try { f.Show(); body(f); }
            finally { f.Close(); f.Dispose(); }
        }

        /// <summary>The list as "barcode,count" rows, and the counts the form keeps.</summary>
        static string List(Barcode1DDemo f)
        {
            var rows = Ui.Get<ListView>(f, "listViewData").Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "," + i.SubItems[1].Text);
            // Checks on every call that numBarcode holds the same counts, in the same order, as
            // the list's second column, so a test fails if the two drift apart, for example after
            // a count is edited by hand.
            Assert.Equal(string.Join(",", Ui.Get<List<string>>(f, "numBarcode")), string.Join(",", Ui.Get<ListView>(f, "listViewData").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text)));
            return string.Join(" ", rows);
        }

        /// <summary>Types a path into a Save As / Open file dialog and confirms it.</summary>
        static Func<Form, bool> FileName(string path)
        {
            return d =>
            {
                // The exact-type check skips ComboBox subclasses and the text check skips a box
                // whose text begins with "text("; the first box left takes the path.
                d.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.StartsWith("text(")).Text = path;
                // Save As shows a Save button and Open shows an Open button, so one handler serves
                // both dialogs.
                d.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                return true;
            };
        }

        /// <summary>Answers the phone number dialog (and picks the backup of the given day from the backup list).</summary>
        static Func<Form, bool> Phone(string phone, string day = null)
        {
            return d =>
            {
                if (d is Fm_tel)
                {
                    Ui.Get<TextBox>(d, "txtPhone").Text = phone;
                    Ui.Click(d, "btnOK_Click");
                    return true;
                }
                // Any other dialog, or a backup list when no day was given, is left unanswered and
                // false is returned.
                if (!(d is Fm_dt) || day == null) return false;
                ListView lv = Ui.Get<ListView>(d, "listView1");
                // First throws when no row shows that day, so a missing backup fails the test.
                lv.FocusedItem = lv.Items.Cast<ListViewItem>().First(i => i.Text == day);
                Ui.Call(d, "listView1_ItemActivate", lv, EventArgs.Empty);
                return true;
            };
        }

        static string Status(Barcode1DDemo f) { return Ui.Text(f, "statusBar"); }

        [Fact]
        public void Scan_by_button_scan_key_and_Enter_counts_each_barcode()
        {
            With(f =>
            {
                Under("6901234567892", "4006381333931", "6901234567892");
                Ui.Click(f, "btnScan_Click");
                Assert.Equal("6901234567892,1", List(f));
                Assert.Equal("Scan Success", Status(f));
                // Key code 238 takes the second barcode; then Enter, sent with the list focused,
                // takes the third, which repeats the first, so that row goes to 2 and no third row
                // appears.
                Ui.Key(f, "Barcode_KeyDown", (Keys)238);
                Ui.Get<ListView>(f, "listViewData").Focus();
                Ui.Key(f, "Barcode_KeyDown", Keys.Enter);
                Assert.Equal("6901234567892,2 4006381333931,1", List(f));
            });
        }

        [Fact]
        public void Scan_with_nothing_under_the_scanner_shows_failure()
        {
            With(f =>
            {
                Under();
                Ui.Click(f, "btnScan_Click");
                Assert.Equal("Scan failure", Status(f));
                Assert.Equal("", List(f));
            });
        }

        [Fact]
        public void Continuous_scan_reads_every_interval_until_Stop()
        {
            With(f =>
            {
                Under("111", "222", "111", "333");
                Ui.Get<NumericUpDown>(f, "numericUpDown1").Value = 100;
                Ui.Run(() => Ui.Click(f, "menuCon_Click"));
                Assert.Equal("Stop", Ui.Text(f, "btnScan"));
                // With the queued codes 111, 222, 111, 333 the third row appears only at the
                // fourth read, so by then the repeated 111 has already been counted twice.
                Assert.True(Ui.Until(() => Ui.Get<ListView>(f, "listViewData").Items.Count == 3));
                // Clicking the button while it reads Stop ends the loop: isThread goes false and
                // the caption returns to Scan.
                Ui.Click(f, "btnScan_Click");
                Assert.False(Ui.Get<bool>(f, "isThread"));
                Assert.Equal("111,2 222,1 333,1", List(f));
                Assert.Equal("Scan", Ui.Text(f, "btnScan"));
            });
        }

        [Fact]
        public void Saved_data_reads_back_after_Clear()
        {
            string file = Path.Combine(Device, "scan1d.txt");
            // The file is deleted first so the content check below cannot pass on a file left by
            // an earlier run.
            File.Delete(file);
            With(f =>
            {
                Under("A-100", "B-200", "B-200");
                for (int i = 0; i < 3; i++) Ui.Click(f, "btnScan_Click");
                // The name is given without an extension and scan1d.txt is checked, so the save
                // adds .txt; each row is written as barcode,count followed by CRLF.
                Ui.Run(() => Ui.Click(f, "menuSaveData_Click"), FileName(Path.Combine(Device, "scan1d")));
                Assert.Equal("Save file sucess", Ui.LastMessage);
                Assert.Equal("A-100,1\r\nB-200,2\r\n", File.ReadAllText(file));
                Ui.Click(f, "menuClear_Click");
                Assert.Equal("", List(f));
                // Reading back after Clear shows the rows come from the file and not from the
                // form's memory.
                Ui.Run(() => Ui.Click(f, "menuReadData_Click"), FileName(file));
                Assert.Equal("A-100,1 B-200,2", List(f));
            });
        }

        /// <summary>Cancelling Read Data keeps the list; a save where nothing can be written says it failed.</summary>
        [Fact]
        public void Cancelled_read_keeps_the_list_and_a_failed_save_says_so()
        {
            With(f =>
            {
                Under("C-300");
                Ui.Click(f, "btnScan_Click");
                Ui.Run(() => Ui.Click(f, "menuReadData_Click"));
                Assert.Equal("C-300,1", List(f));
                // No file can be created under /proc, so the save fails and its failure message is
                // shown.
                Ui.Run(() => Ui.Click(f, "menuSaveData_Click"), FileName("/proc/scan1d.txt"));
                Assert.Equal("Save file failed", Ui.LastMessage);
            });
        }

        [Theory]
        [InlineData("menuSaveData_Click", "NO Data")]
        [InlineData("menuItemUpload_Click", "Please scan barcode")]
        public void Without_scanned_data_a_message_says_so(string handler, string message)
        {
            With(f =>
            {
                // The whole message list is compared, so the handler must show this one message
                // and no other.
                Ui.Run(() => Ui.Click(f, handler));
                Assert.Equal(new[] { message }, Ui.Messages);
            });
        }

        [Fact]
        public void Double_clicking_a_row_changes_its_count()
        {
            With(f =>
            {
                Under("777");
                Ui.Click(f, "btnScan_Click");
                ListView lv = Ui.Get<ListView>(f, "listViewData");
                // The row is focused and ItemActivate is called directly in place of a double
                // click; the count dialog that opens gets 12, and List also checks numBarcode took
                // it.
                lv.FocusedItem = lv.Items[0];
                Ui.Run(() => Ui.Call(f, "listViewData_ItemActivate", lv, EventArgs.Empty), d =>
                {
                    Ui.Get<TextBox>(d, "txtNum").Text = "12";
                    Ui.Click(d, "btnOK_Click");
                    return true;
                });
                Assert.Equal("777,12", List(f));
            });
        }

        [Fact]
        public void Upload_refuses_an_empty_phone_number()
        {
            With(f =>
            {
                Under("555");
                Ui.Click(f, "btnScan_Click");
                bool stayed = false;
                Ui.Run(() => Ui.Click(f, "menuItemUpload_Click"), d =>
                {
                    // BeginInvoke queues the click on the dialog's message loop, so OK is pressed
                    // while the dialog is shown; with an empty number the dialog stays visible and
                    // is then closed here.
                    d.BeginInvoke((Action)(() => { Ui.Click(d, "btnOK_Click"); stayed = d.Visible; d.Close(); }));
                    return true;
                });
                Assert.True(stayed);
                Assert.Equal(new[] { "Please input the phone number" }, Ui.Messages);
                Assert.False(Ui.Get<Timer>(f, "timer1").Enabled);
            });
        }

        /// <summary>
        /// Uploads the list to the stand-in cloud, clears it and downloads it back; with an older
        /// backup of the phone number the user picks one from the backup list by its day.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Upload_then_download_restores_the_list(bool pickOlderBackup)
        {
            // Each case has its own phone number, and the service keeps one backup per number per
            // day; a rerun on the same day writes into that day's backup again, where the last
            // count of each barcode wins, so the expected list still holds.
            string phone = pickOlderBackup ? "13900000002" : "13900000001";
            string yesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            With(f =>
            {
                Under("X1", "X2", "X1");
                for (int i = 0; i < 3; i++) Ui.Click(f, "btnScan_Click");
                Ui.Run(() =>
                {
                    Ui.Click(f, "menuItemUpload_Click");
                    // Polled until the upload finishes; it runs inside Ui.Run so that Phone
                    // answers the phone number dialog.
                    Assert.True(Ui.Until(() => Status(f) == "Upload success！"));
                }, Phone(phone));
                if (pickOlderBackup)
                {
                    // The service's data folder is the server folder next to the device folder.
                    string server = Path.Combine(Path.GetDirectoryName(Device.TrimEnd('/')), "server");
                    // The upload has already written both files, so each appended line starts on a
                    // line of its own: a backup with cloud ID 900 dated yesterday, and in it
                    // barcode OLD with count 5.
                    File.AppendAllText(Path.Combine(server, "yanshi_clouds.txt"), "900\t" + phone + "\t" + yesterday + "\n");
                    File.AppendAllText(Path.Combine(server, "yanshi_logs.txt"), "900\t900\t5\tOLD\n");
                }
                Ui.Click(f, "menuClear_Click");
                Ui.Run(() =>
                {
                    // When pickOlderBackup is set the number has backups of today and yesterday,
                    // and Phone picks yesterday's from the list, so the download brings back OLD,5
                    // instead of today's X1 and X2.
                    Ui.Click(f, "menuItemDownload_Click");
                    Assert.True(Ui.Until(() => Ui.LastMessage == "Download success"));
                }, Phone(phone, yesterday));
                Assert.Equal(pickOlderBackup ? "OLD,5" : "X1,2 X2,1", List(f));
            });
        }

        [Fact]
        public void Help_and_cloud_help_show_their_texts()
        {
            With(f =>
            {
                Ui.Run(() => Ui.Click(f, "menuHelp_Click"));
                Assert.StartsWith("1.Repeat the bar code will accumulation", Ui.LastMessage);
                string cloudHelp = null;
                // The handler only reads the help text and returns false; the text must name the
                // 30 days for which the service lists backups.
                Ui.Run(() => Ui.Click(f, "menuItemCloudHelp_Click"), d => { cloudHelp = Ui.Text(d, "textBox1"); return false; });
                Assert.Contains("the last 30 days", cloudHelp);
            });
        }
    }
}
