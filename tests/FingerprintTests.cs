/*
 * Exercises the fingerprint form against a module whose finger and library live in the device
 * folder. Finger puts a finger on the sensor by writing its name to finger.txt. With wipes the
 * module's library, opens the form from / and waits for init; Enrol fills in name and ID, starts
 * collection and waits for its thread. Saved templates also go to backup files named name_id.txt
 * under the backup folder, which the import tab lists and loads back. Verify reads the status bar
 * after a match, and Count returns the text of the template-count message box.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SDK.English.Fingerprint;
using Xunit;

namespace Tests
{
    public class FingerprintTests
    {
        static readonly string Device = Environment.GetEnvironmentVariable("PDA_DEVICE_DIR");
        /// <summary>
        /// Root-relative, so it resolves under / while With has the working directory there.
        /// </summary>
        const string Backups = "/Flash Disk/zwRecors/";

        /// <summary>Puts a finger on the sensor (null takes it off).</summary>
        static void Finger(string name)
        {
            string file = Path.Combine(Device, "finger.txt");
            // The file holds the name and a newline; with no file there is no finger to read.
            if (name == null) File.Delete(file); else File.WriteAllText(file, name + "\n");
        }

        /// <summary>Opens the form on an empty module library and waits for the module's init.</summary>
        static void With(Action<FrmFingerprint> test)
        {
            string library = Path.Combine(Device, "fingerprints");
            // Deleting the library folder empties the module, so each test starts with no
            // templates.
            if (Directory.Exists(library)) Directory.Delete(library, true);
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = "/"; // as run.sh starts the launcher: file:/... and root-relative paths resolve
            FrmFingerprint f = new FrmFingerprint();
            try
            {
                f.Show();
                // Init happens after Show, and the match button is enabled once it has finished.
                Assert.True(Ui.Until(() => Ui.Text(f, "statusBar1") == "Init succeeded!"));
                Assert.True(Ui.Get<Button>(f, "btnMatch").Enabled);
                test(f);
            }
            finally
            {
                f.Close();
                f.Dispose();
                Environment.CurrentDirectory = cwd;
            }
        }

        /// <summary>Types name and ID, clicks Save Info and waits for the collection thread to end.</summary>
        static string Enrol(FrmFingerprint f, string name, string id)
        {
            // An old backup is removed first, so a file found later comes from this enrolment.
            File.Delete(Backups + name + "_" + id + ".txt");
            Ui.Get<TextBox>(f, "txt_input_name").Text = name;
            Ui.Get<TextBox>(f, "txt_index").Text = id;
            Ui.Click(f, "btnUp_Click");
            // Collection runs on the form's th thread; waiting until it exists and has ended
            // covers both a slow start and the work itself.
            Assert.True(Ui.Until(() => { Thread th = Ui.Get<Thread>(f, "th"); return th != null && !th.IsAlive; }));
            // The save button is re-enabled after the thread ends. This wait is not asserted, so
            // it only gives the form time.
            Ui.Until(() => Ui.Get<Button>(f, "btnUp").Enabled);
            return Ui.Text(f, "statusBar1");
        }

        /// <summary>Clicks a check box as the user does (the box toggles itself).</summary>
        static void Tap(FrmFingerprint f, string box)
        {
            // OnClick is protected, so it is called by reflection. Unlike setting Checked, it
            // makes the box toggle itself and raise Click.
            Ui.Call(Ui.Get<CheckBox>(f, box), "OnClick", EventArgs.Empty);
        }

        static string Verify(FrmFingerprint f)
        {
            // Matching runs within the click, so the status is read right after it.
            Ui.Click(f, "btnMatch_Click");
            return Ui.Text(f, "statusBar1");
        }

        static string Count(FrmFingerprint f)
        {
            // The count is shown in a message box, which Ui.Run answers.
            Ui.Run(() => Ui.Click(f, "btnLook_Click"));
            return Ui.LastMessage;
        }

        [Fact]
        public void Enrol_then_verify_finds_the_finger_and_not_another()
        {
            With(f =>
            {
                Finger("left thumb");
                // Tapping checkBox2 warns about the time and sets IsShowimg, so the enrolled image
                // appears.
                Ui.Run(() => Tap(f, "checkBox2"));
                Assert.Equal("It would take a longer time when we choose the option of 'Show Fingerprint Image'", Ui.LastMessage);
                Assert.True(Ui.Get<bool>(f, "IsShowimg"));
                Assert.Equal("Fingerprint templates saving succeeded!", Enrol(f, "Alice", "7"));
                // The progress bar ends at 4 after a successful collection.
                Assert.Equal(4, Ui.Get<ProgressBar>(f, "pgb").Value);
                Assert.NotNull(Ui.Get<PictureBox>(f, "pictureBox1").Image);
                // The backup holds 512 dash-separated fields.
                Assert.Equal(512, File.ReadAllText(Backups + "Alice_7.txt").Split('-').Length);
                Assert.Contains("name=\"Alice\"", File.ReadAllText("/Windows/userid.xml"));

                // With checkBox1 ticked, the match also fills pictureBox2.
                Ui.Get<CheckBox>(f, "checkBox1").Checked = true;
                // A match of the enrolled finger scores 512 and fills the ID and name boxes.
                Assert.Equal("The comparison succeeded, scores:512", Verify(f));
                Assert.Equal("7", Ui.Text(f, "textBoxId"));
                Assert.Equal("Alice", Ui.Text(f, "textBoxName"));
                Assert.NotNull(Ui.Get<PictureBox>(f, "pictureBox2").Image);

                Finger("right index");
                Assert.Equal("Comparison ends, no record found!", Verify(f));
                // A failed match clears the ID box.
                Assert.Equal("", Ui.Text(f, "textBoxId"));
                Finger(null);
                // With no finger file, the collection itself fails.
                Assert.Equal("Fingerprint collection failed, please operate it correctly!", Verify(f));
            });
        }

        [Fact]
        public void On_a_C3000_the_module_is_powered_through_MIO1()
        {
            const string key = @"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion";
            // Removing mio1.txt first means the 1 read afterwards was written while this form
            // started.
            File.Delete(Path.Combine(Device, "mio1.txt"));
            // With a C3 product type, the form powers the module through MIO1, seen as 1 in
            // mio1.txt.
            Microsoft.Win32.Registry.SetValue(key, "ProductType", "C3");
            try
            {
                With(f => Assert.Equal("1", File.ReadAllText(Path.Combine(Device, "mio1.txt")).Trim()));
            }
            finally
            {
                // Restored even if the form fails, so later tests run with the C5 setting.
                Microsoft.Win32.Registry.SetValue(key, "ProductType", "C5");
            }
        }

        /// <summary>
        /// 1000 is out of range and "x" is no number, and both get the same message.
        /// </summary>
        [Theory]
        [InlineData("", "5", "Please input the UserName and ID")]
        [InlineData("Bob", "1000", "Value of ID is 0~999!")]
        [InlineData("Bob", "x", "Value of ID is 0~999!")]
        public void Collection_refuses_missing_name_or_bad_id(string name, string id, string message)
        {
            With(f =>
            {
                Finger("left thumb");
                Ui.Get<TextBox>(f, "txt_input_name").Text = name;
                Ui.Get<TextBox>(f, "txt_index").Text = id;
                Ui.Run(() => Ui.Click(f, "btnUp_Click"));
                Assert.Equal(message, Ui.LastMessage);
                // No th thread means collection never started.
                Assert.Null(Ui.Get<Thread>(f, "th"));
            });
        }

        [Fact]
        public void Save_backup_box_only_decides_the_backup_file()
        {
            With(f =>
            {
                Finger("left thumb");
                Ui.Run(() => Tap(f, "checkBox2"));
                Ui.Messages.Clear();
                // checkBox3 shows no message, unlike checkBox2. Tapping it turns off the backup
                // file that an enrolment otherwise writes, while the save still succeeds.
                Ui.Run(() => Tap(f, "checkBox3"));
                Assert.Empty(Ui.Messages);
                Assert.Equal("Fingerprint templates saving succeeded!", Enrol(f, "Eve", "4"));
                Assert.False(File.Exists(Backups + "Eve_4.txt"));
            });
        }

        [Fact]
        public void A_finger_stored_above_255_is_found_and_its_backup_offered_for_import()
        {
            With(f =>
            {
                Finger("ring finger");
                // 300 is above 255 and is still stored, found and listed.
                Assert.Equal("Fingerprint templates saving succeeded!", Enrol(f, "Frank", "300"));
                Assert.Equal("The comparison succeeded, scores:512", Verify(f));
                Assert.Equal("300", Ui.Text(f, "textBoxId"));
                // Tab 2 is the import tab, whose list shows the backup files.
                Ui.Get<TabControl>(f, "tabControl1").SelectedIndex = 2;
                Assert.Contains("Frank_300.txt", Ui.Get<ListBox>(f, "listBox1").Items.Cast<object>().Select(o => o.ToString()));
            });
        }

        [Fact]
        public void Import_of_a_file_that_is_no_template_says_it_failed()
        {
            Directory.CreateDirectory(Backups);
            // Three fields are no template, so importing this file fails.
            File.WriteAllText(Backups + "Grace_12.txt", "00-11-22");
            try
            {
                With(f =>
                {
                    Ui.Get<TabControl>(f, "tabControl1").SelectedIndex = 2;
                    ListBox list = Ui.Get<ListBox>(f, "listBox1");
                    list.SelectedItem = "Grace_12.txt";
                    Ui.Run(() => Ui.Click(f, "btn_insert_single_Click"));
                    Assert.Equal("Import failed!", Ui.LastMessage);
                    // The batch import steps through the list from inputIndex, one tick at a time.
                    // Setting it and calling the tick once imports only this file.
                    Ui.Set(f, "inputIndex", list.Items.IndexOf("Grace_12.txt"));
                    Ui.Click(f, "timerInput_Tick");
                    // The status bar shows the file name joined to the message without a space.
                    Assert.Equal("Grace_12.txtImport failed!", Ui.Text(f, "statusBar1"));
                });
            }
            finally { File.Delete(Backups + "Grace_12.txt"); }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Import_restores_a_backup_after_clear(bool all)
        {
            With(f =>
            {
                Finger("middle finger");
                Assert.Equal("Fingerprint templates saving succeeded!", Enrol(f, "Carol", "9"));
                Ui.Messages.Clear();
                // After clearing, the count is 0 and the finger is no longer found.
                Ui.Run(() => Ui.Click(f, "btnClear_Click"));
                Assert.Equal("Fingerprint library cleared!", Ui.LastMessage);
                Assert.Equal("Numbers of the saved templates  0", Count(f));
                Assert.Equal("Comparison ends, no record found!", Verify(f));

                Ui.Get<TabControl>(f, "tabControl1").SelectedIndex = 2;
                ListBox list = Ui.Get<ListBox>(f, "listBox1");
                Assert.Contains("Carol_9.txt", list.Items.Cast<object>().Select(o => o.ToString()));
                if (all)
                    Ui.Run(() =>
                    {
                        Ui.Click(f, "button1_Click");
                        // Importing all runs on timerInput, which turns itself off when done; up
                        // to 30 s is allowed.
                        Assert.True(Ui.Until(() => !Ui.Get<System.Windows.Forms.Timer>(f, "timerInput").Enabled, 30000));
                    });
                else
                {
                    list.SelectedItem = "Carol_9.txt";
                    Ui.Run(() => Ui.Click(f, "btn_insert_single_Click"));
                }
                Assert.Equal("Import succeeded!", Ui.LastMessage);
                Assert.StartsWith("Numbers of the saved templates  ", Count(f));
                // Count returned this same message, so this checks that the count is not 0.
                Assert.NotEqual("Numbers of the saved templates  0", Ui.LastMessage);
                Assert.Equal("The comparison succeeded, scores:512", Verify(f));
                Assert.Equal("Carol", Ui.Text(f, "textBoxName"));
            });
        }
    }
}
