/*
 * Opens the Device Info, Update and USB mode dialogs and checks them against files in a server
 * folder beside the device folder, and against the registry. With shows a form, runs the checks
 * and always closes and disposes it. It clears the recorded messages first, so Ui.LastMessage
 * belongs to that form. Each test runs with the working directory set to / and restored
 * afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using WincePda.EN;
using WincePda.EN.Update;
using WincePda.SysInfo;
using Xunit;

namespace Tests
{
    /// <summary>The Device Info, Update and USBModeSwitch dialogs against the registry and the service stand-ins.</summary>
    public class DeviceInfoUpdateUsbTests : IDisposable
    {
        // the downloads go to \Flash Disk\App_EN, a root-relative path; xunit starts in bin
        readonly string startDir = Directory.GetCurrentDirectory();
        public DeviceInfoUpdateUsbTests() { Directory.SetCurrentDirectory("/"); }
        public void Dispose() { Directory.SetCurrentDirectory(startDir); }

        /// <summary>
        /// TrimEnd makes GetDirectoryName return the device folder's parent rather than the folder
        /// itself: "a/device/" and "a/device" both give "a", so the result is "a/server".
        /// </summary>
        static readonly string Server = Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("PDA_DEVICE_DIR").TrimEnd('/')), "server");

        static void With<T>(T f, Action<T> body) where T : Form
        {
            Ui.Messages.Clear();
            try { f.Show(); body(f); }
            finally { f.Close(); f.Dispose(); }
        }

        /// <summary>
        /// Device Info shows the model, MAC and IP; its Configuration button shows what the test
        /// service binds to the MAC, else the demo service's, with the terms in English.
        /// </summary>
        [Theory]
        [InlineData("pda_test_log", "The configurations of the device:\r\nC5 DupPro Camera BT FXD HXD FingerPrint Single PSAM\r\n")]
        [InlineData("peizhi", "The configurations of the device:\r\nC5 DupPro Camera BT FXD HXD FingerPrint Single PSAM\r\n")]
        [InlineData(null, "Please check whether the network or Mac binding configuration")]
        public void Device_info_shows_the_device_and_its_configuration(string heldBy, string shown)
        {
            string mac = Win32.getMac();
            string testLog = Path.Combine(Server, "pda_test_log", mac, "peizhi.txt"), yanShi = Path.Combine(Server, "peizhi", mac + ".txt");
            string held = heldBy == "pda_test_log" ? testLog : heldBy == "peizhi" ? yanShi : null;
            if (held != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(held));
                // Each term in the file maps in order to an English term in the expected text, so
                // both places give the same line.
                File.WriteAllText(held, "C5 双协议 摄像头 蓝牙 全双工 半双工 指纹 单PSAM");
            }
            // The file is deleted afterwards so the next case does not find it.
            try
            {
                With(new fmSysInfo_C5(), f =>
                {
                    Assert.Equal("Model: C5000", Ui.Text(f, "lblModel"));
                    Assert.Equal("MAC: 001122334455", Ui.Text(f, "lblMac"));
                    // The IP is only required to be something other than none.
                    Assert.NotEqual("IP: none", Ui.Text(f, "lblIP"));
                    string text = null;
                    // The predicate returns true for the dialog it handled and false to leave any
                    // other form to Ui.Run.
                    Ui.Run(() => Ui.Click(f, "btnDevice_Click"), d =>
                    {
                        if (!(d is Fm_Device)) return false;
                        text = Ui.Text(d, "lblDevice");
                        d.Close();
                        return true;
                    });
                    Assert.Equal(shown, text);
                });
            }
            finally { if (held != null) File.Delete(held); }
        }

        /// <summary>
        /// The list for the device's build comes from the update service; the chosen file lands in
        /// \Flash Disk\App_EN, or a file gone from the server says the download failed.
        /// </summary>
        [Theory]
        [InlineData(true, "Download success")]
        [InlineData(false, "Download failed")]
        public void Update_lists_the_build_files_and_downloads_the_chosen_one(bool onServer, string message)
        {
            string dir = Path.Combine(Server, "update", "5_en"), target = "/Flash Disk/App_EN/Demo.exe";
            Directory.CreateDirectory(dir);
            // 3000 bytes counting 0 to 255 and wrapping, since the cast keeps only the low byte: i
            // = 256 gives 0.
            byte[] data = Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(Path.Combine(dir, "Demo.exe"), data);
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "x");
            // Removing any earlier download makes the File.Exists check below depend on this run.
            File.Delete(target);
            try
            {
                With(new FmListDown("5_en"), f =>
                {
                    ListView lv = Ui.Get<ListView>(f, "listView1");
                    // Both server files are listed, whatever their type.
                    Assert.Equal("Demo.exe notes.txt", string.Join(" ", lv.Items.Cast<ListViewItem>().Select(i => i.Text)));
                    // The size column starts with the byte count.
                    Assert.StartsWith("3000 bytes, ", lv.Items[0].SubItems[1].Text);
                    // Deleting the file after the list was read leaves it selectable but gone,
                    // which gives the failed-download case.
                    if (!onServer) File.Delete(Path.Combine(dir, "Demo.exe"));
                    lv.Items[0].Selected = true;
                    Ui.Run(() => Ui.Click(f, "btnDown_Click"));
                    Assert.Equal(message, Ui.LastMessage);
                    Assert.Equal(onServer, File.Exists(target));
                    if (onServer) Assert.Equal(data, File.ReadAllBytes(target));
                });
            }
            finally { Directory.Delete(dir, true); File.Delete(target); }
        }

        [Fact]
        public void Update_with_no_files_for_the_build_says_so()
        {
            // Nothing is created under 3_en, so the service has no files for that build.
            With(new FmListDown("3_en"), f =>
            {
                Assert.Empty(Ui.Get<ListView>(f, "listView1").Items);
                Assert.Equal("No file to update", Ui.Text(f, "lblInfo"));
            });
        }

        /// <summary>Switching to mass storage is still shown on reopening; switching back restores ActiveSync.</summary>
        [Fact]
        public void Usb_mode_switch_round_trip()
        {
            Func<string> open = () =>
            {
                string mode = null;
                With(new WincePda.EN.USBModeSwitch.USBModeSwitch(), f =>
                {
                    mode = Ui.Text(f, "lblMode");
                    // The storage radio button is checked exactly when the mode label ends in Mass
                    // Storage.
                    Assert.Equal(mode.EndsWith("Mass Storage"), Ui.Get<RadioButton>(f, "rbStorage").Checked);
                });
                return mode;
            };
            Action<string> switchTo = rb => With(new WincePda.EN.USBModeSwitch.USBModeSwitch(), f =>
            {
                Ui.Get<RadioButton>(f, rb).Checked = true;
                Ui.Run(() => Ui.Click(f, "btnSet_Click"));
                // Each switch asks for the cable to be reconnected.
                Assert.EndsWith("please reconnect the USB cable", Ui.LastMessage);
            });
            const string key = @"HKEY_LOCAL_MACHINE\Drivers\USB\FunctionDrivers";
            Assert.Equal("Current mode: ActiveSync", open());
            switchTo("rbStorage");
            // The chosen mode is written to DefaultClientDriver under the USB function drivers
            // key.
            Assert.Equal("Mass_Storage_Class", Registry.GetValue(key, "DefaultClientDriver", null));
            Assert.Equal("Current mode: Mass Storage", open());
            switchTo("rbSerial");
            // Serial_Class is shown as ActiveSync, so the test ends in the state it started in.
            Assert.Equal("Serial_Class", Registry.GetValue(key, "DefaultClientDriver", null));
            Assert.Equal("Current mode: ActiveSync", open());
        }
    }
}
