/*
 * Checks the launcher's settings dialog FormSet, the configuration file helper clsXMl, device
 * detection in SystemHelper and the add-program dialog FormAdd. The device type comes from
 * ProductType under the SystemVersion registry key. OnDevice sets that value, runs the body, then
 * restores C5 and calls GetDeviceType so CurrentDeviceType reads C5000 again for later tests.
 * Boxes are ticked through OnClick so FormSet's own change handling runs. Confirm writes
 * Config_EN.xml, whose Item nodes Items flattens for comparison, and tests that write it delete it
 * in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using CE_APP;
using Microsoft.Win32;
using WincePda;
using WincePda.setting;
using Xunit;

namespace Tests
{
    public class LauncherPiecesTests
    {
        const string Version = @"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion";
        /// <summary>
        /// clsXMl reports this file with backslashes (\Flash Disk\AppCenter\Config_EN.xml), as the
        /// round-trip test checks.
        /// </summary>
        const string ConfigFile = "/Flash Disk/AppCenter/Config_EN.xml";

        /// <summary>Runs the action on a device whose registry says ProductType, then restores C5.</summary>
        static void OnDevice(string productType, Action action)
        {
            Registry.SetValue(Version, "ProductType", productType);
            try { action(); }
            finally { Registry.SetValue(Version, "ProductType", "C5"); SystemHelper.GetDeviceType(); }
        }

        static CheckBox Box(Form f, string name) { return Ui.Get<CheckBox>(f, name); }

        /// <summary>Ticks a box as the user does (a click), which raises its CheckStateChanged.</summary>
        static void Tick(Form f, string name) { Ui.Call(Box(f, name), "OnClick", EventArgs.Empty); }

        /// <summary>Items of the configuration file as "Text|path|imageIndex".</summary>
        static string[] Items(XmlNode root)
        {
            // Each Item's child texts are joined with | in document order, for example
            // WIFI|WIFI|7.
            return root.SelectNodes("Item").Cast<XmlNode>()
                .Select(n => string.Join("|", n.ChildNodes.Cast<XmlNode>().Select(c => c.InnerText))).ToArray();
        }

        [Fact]
        public void First_start_Confirm_writes_one_item_per_ticked_box_in_order()
        {
            // No configuration file exists, so FormSet starts as on a first run.
            File.Delete(ConfigFile);
            // a fresh start: clsXMl has not read any file yet
            typeof(clsXMl).TypeInitializer.Invoke(null, null);
            // clsXMl.fileName must not exist yet, or the dialog would not start from a blank file.
            Assert.False(File.Exists(clsXMl.fileName));
            try
            {
                DialogResult result = DialogResult.None;
                Ui.Run(() => result = new FormSet().ShowDialog(), f =>
                {
                    Tick(f, "checkBox2D_soft");
                    Tick(f, "checkBox15693");
                    Tick(f, "checkBoxFinger");
                    Tick(f, "checkBoxgprs");
                    Ui.Get<Button>(f, "buttonOK").PerformClick();
                    return true;
                });
                Assert.Equal(DialogResult.OK, result);
                XmlDocument doc = new XmlDocument();
                doc.Load(ConfigFile);
                Assert.Equal("EN", doc.DocumentElement["pda"].InnerText);
                // WIFI comes first without being ticked because C5 presets it. GPRS comes before
                // Fingerprint although it was ticked after it, so items follow the dialog's fixed
                // order and not the tick order.
                Assert.Equal(new[] { "WIFI|WIFI|7", "2D Barcode S|2D_soft|14", "15693|HF_15693|3", "GPRS|GPRS|5", "Fingerprint|zhiwen|13" },
                    Items(doc.DocumentElement));
            }
            finally { File.Delete(ConfigFile); }
        }

        /// <summary>
        /// Without the browser zone key the dialog still opens; a Confirm that cannot write the file
        /// (its folder is missing) says why and leaves the dialog open instead of answering OK.
        /// </summary>
        [Fact]
        public void Settings_open_without_the_zone_key_and_a_failed_Confirm_is_not_OK()
        {
            // Deleting the zone key and moving AppCenter away makes the dialog open without that
            // key, and makes Confirm fail because the folder is missing.
            const string zone = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Internet Settings\Zones\3";
            const string folder = "/Flash Disk/AppCenter";
            Registry.LocalMachine.DeleteSubKeyTree(zone);
            Directory.Move(folder, folder + ".away");
            try
            {
                DialogResult result = DialogResult.None;
                bool stayed = false;
                Ui.Messages.Clear();
                Ui.Run(() => result = new FormSet().ShowDialog(), f =>
                {
                    // BeginInvoke runs the click once the dialog's own message loop is up. The
                    // state is read right after the failed Confirm and before the test closes the
                    // dialog.
                    f.BeginInvoke((Action)(() => { Ui.Get<Button>(f, "buttonOK").PerformClick(); stayed = f.Visible && f.DialogResult == DialogResult.None; f.Close(); }));
                    return true;
                });
                Assert.True(stayed);
                Assert.NotEqual(DialogResult.OK, result);
                // Exactly one message is shown, and it names the missing folder.
                Assert.Contains("AppCenter", Ui.Messages.Single());
            }
            finally
            {
                // Restores the folder and the zone key even when an assertion failed.
                Directory.Move(folder + ".away", folder);
                Registry.LocalMachine.CreateSubKey(zone).Close();
            }
        }

        [Fact]
        public void Cancel_writes_nothing()
        {
            File.Delete(ConfigFile);
            DialogResult result = DialogResult.None;
            Ui.Run(() => result = new FormSet().ShowDialog(), f =>
            {
                // A tick before Cancel must still leave no file behind.
                Tick(f, "checkBox1D");
                Ui.Get<Button>(f, "buttonCancel").PerformClick();
                return true;
            });
            Assert.Equal(DialogResult.Cancel, result);
            Assert.False(File.Exists(ConfigFile));
        }

        /// <summary>
        /// Among 1D, 2D and 2D_soft, the last one ticked wins. On C5, ticking 14443A, 14443B or
        /// 15693 clears UHF and 125K and the other two, while UHF and 125K can stay together. On
        /// iPDA1s, 14443A stays with 125K and UHF, but ticking 125K clears 14443A.
        /// </summary>
        [Theory]
        [InlineData("C5", "checkBox1D,checkBox2D", "checkBox2D")]
        [InlineData("C5", "checkBox2D,checkBox2D_soft", "checkBox2D_soft")]
        [InlineData("C5", "checkBox2D_soft,checkBox1D", "checkBox1D")]
        [InlineData("C5", "checkBox14443A,checkBox14443B,checkBox15693,checkBoxUHF,checkBox125K", "checkBoxUHF,checkBox125K")]
        [InlineData("C5", "checkBox125K,checkBoxUHF,checkBox14443B", "checkBox14443B")]
        [InlineData("C5", "checkBox125K,checkBoxUHF,checkBox14443A", "checkBox14443A")]
        [InlineData("C5", "checkBox125K,checkBoxUHF,checkBox15693", "checkBox15693")]
        [InlineData("iPDA1s", "checkBox125K,checkBoxUHF,checkBox14443A", "checkBox125K,checkBoxUHF,checkBox14443A")]
        [InlineData("iPDA1s", "checkBox14443A,checkBox125K", "checkBox125K")]
        public void Ticking_clears_the_conflicting_boxes(string productType, string ticks, string left)
        {
            // Only these eight module boxes are compared. Presets such as WIFI are left out.
            string[] modules = { "checkBox1D", "checkBox2D", "checkBox2D_soft", "checkBox125K", "checkBox14443A", "checkBox14443B", "checkBox15693", "checkBoxUHF" };
            OnDevice(productType, () =>
            {
                using (FormSet f = new FormSet())
                {
                    f.Show();
                    foreach (string b in ticks.Split(',')) Tick(f, b);
                    Assert.Equal(left.Split(',').OrderBy(s => s), modules.Where(b => Box(f, b).Checked).OrderBy(s => s));
                }
            });
        }

        /// <summary>
        /// Any product type not listed maps to UnKown, as X9 shows.
        /// </summary>
        [Theory]
        [InlineData("C5", DeviceType.C5000)]
        [InlineData("C3", DeviceType.C3000)]
        [InlineData("C2", DeviceType.C2000)]
        [InlineData("iPDA1", DeviceType.iPDA1)]
        [InlineData("iPad", DeviceType.iPad)]
        [InlineData("iPDA1s", DeviceType.iPDA1s)]
        [InlineData("X9", DeviceType.UnKown)]
        public void Device_type_comes_from_the_product_type(string productType, DeviceType type)
        {
            // GetDeviceType's result must also be stored in CurrentDeviceType.
            OnDevice(productType, () =>
            {
                Assert.Equal(type, SystemHelper.GetDeviceType());
                Assert.Equal(type, SystemHelper.CurrentDeviceType);
            });
        }

        [Theory]
        [InlineData("C5", "checkBoxWifi", "")]
        [InlineData("iPad", "checkBoxWifi,checkBoxBluetooth", "checkBox125K,checkBoxUHF,checkBoxFinger,checkBoxGps,checkBoxCom")]
        [InlineData("iPDA1s", "checkBoxWifi,checkBoxBluetooth", "checkBox2D")]
        public void FormSet_presets_the_boxes_by_device_type(string productType, string ticked, string disabled)
        {
            OnDevice(productType, () =>
            {
                using (FormSet f = new FormSet())
                {
                    // Only check boxes placed directly on the form are counted.
                    string[] boxes = f.Controls.OfType<CheckBox>().Select(c => c.Name).ToArray();
                    Assert.Equal(ticked.Split(',').OrderBy(s => s), boxes.Where(b => Box(f, b).Checked).OrderBy(s => s));
                    // RemoveEmptyEntries turns "" into no names. Splitting "" otherwise gives one
                    // empty name, which would never match.
                    Assert.Equal(disabled.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).OrderBy(s => s),
                        boxes.Where(b => !Box(f, b).Enabled).OrderBy(s => s));
                }
            });
        }

        [Fact]
        public void Config_file_round_trips_through_clsXMl()
        {
            try
            {
                File.Delete(ConfigFile);
                // CreateXmlConfigFile starts a new file, so the Camera item added before it does
                // not survive into the final items.
                clsXMl.AddXmlNode("Camera", "Camera", 4); // no file yet: it is made first
                Assert.Equal(new[] { "Camera|Camera|4" }, Items(clsXMl.GetRootNode()));
                clsXMl.CreateXmlConfigFile("EN");
                clsXMl.AddXmlNode("Notes", @"\Flash Disk\App_EN\Notes.exe", 0);
                clsXMl.AddXmlNode("GPS", "GPS", 6);
                XmlNode root = clsXMl.GetRootNode();
                Assert.Equal(@"\Flash Disk\AppCenter\Config_EN.xml", clsXMl.fileName);
                Assert.Equal("EN", root["pda"].InnerText);
                Assert.Equal(new[] { @"Notes|\Flash Disk\App_EN\Notes.exe|0", "GPS|GPS|6" }, Items(root));
            }
            finally { File.Delete(ConfigFile); }
        }

        [Fact]
        public void FormAdd_OK_raises_add_with_the_program_and_its_name()
        {
            // The program file must exist for OK to accept it. A path to a missing file is refused
            // with a message and no add event.
            string program = Path.Combine(Environment.GetEnvironmentVariable("PDA_DEVICE_DIR"), "Notes.exe");
            File.WriteAllText(program, "MZ");
            using (FormAdd f = new FormAdd(true))
            {
                FormAdd.FilePathEventArgs got = null;
                f.add += (s, e) => got = e;
                f.Show();
                Ui.Get<TextBox>(f, "textBoxPath").Text = program + ".missing";
                Ui.Run(() => Ui.Click(f, "buttonOK_Click"));
                Assert.Equal("Please select a program", Ui.LastMessage);
                Assert.Null(got);
                Ui.Get<TextBox>(f, "textBoxPath").Text = program;
                Ui.Get<TextBox>(f, "textBoxName").Text = "Notes";
                Ui.Click(f, "buttonOK_Click");
                Assert.Equal(program, got.FilePath);
                Assert.Equal("Notes", got.fileName);
                // After a valid OK, the add event carries the path and the name, and the dialog
                // answers OK.
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
        }
    }
}
