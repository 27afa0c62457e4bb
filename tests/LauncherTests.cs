/*
 * Exercises the FmMenu launcher by writing its XML configuration, constructing the form and
 * calling its private handlers through the Ui helpers, then checking the resulting tiles, menu
 * checks, files and messages. The constructor and Dispose move the working directory to / and
 * delete the configuration file around each test, so every test starts with no stored
 * configuration and leaves none behind. Menu builds the configuration from "Text|path|imageIndex"
 * strings, and Tiles turns the list view back into strings of the same shape, so expected grids
 * are compared as plain string arrays. Device resolves state files under PDA_DEVICE_DIR, where the
 * clock, power and named-event results are read.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using CE_APP;
using WincePda;
using Xunit;

namespace Tests
{
    /// <summary>The launcher FmMenu driven through its own handlers (never shown: closing it ends the process).</summary>
    public class LauncherTests : IDisposable
    {
        /// <summary>
        /// Deleted in both the constructor and Dispose, and read back by the Add_App test to check
        /// that a new tile was stored.
        /// </summary>
        const string ConfigFile = "/Flash Disk/AppCenter/Config_EN.xml";
        /// <summary>
        /// Captured in the field initializer, which runs before the constructor changes the
        /// directory, so Dispose can restore the runner's directory.
        /// </summary>
        readonly string cwd = Environment.CurrentDirectory;

        public LauncherTests()
        {
            // the program's folder is file:/..., which resolves from / as on the device
            Environment.CurrentDirectory = "/";
            // Because this runs before every test, a test that never calls Menu meets the
            // first-start path with no configuration at all.
            File.Delete(ConfigFile);
        }

        public void Dispose()
        {
            File.Delete(ConfigFile);
            Environment.CurrentDirectory = cwd;
        }

        /// <summary>Writes the configuration ("Text|path|imageIndex" per item) and starts the launcher.</summary>
        static FmMenu Menu(params string[] items)
        {
            // Each item is split on '|' and fields 0, 1 and 2 are used, so every item needs at
            // least three fields; with no items the root holds only the pda element. Example:
            // "WIFI|WIFI|7" becomes
            // <Item><Text>WIFI</Text><path>WIFI</path><imageIndex>7</imageIndex></Item>. Texts are
            // inserted unescaped, so they must not contain XML markup characters.
            File.WriteAllText(ConfigFile, "<Root><pda>EN</pda>" + string.Concat(items.Select(i => i.Split('|')).Select(i =>
                "<Item><Text>" + i[0] + "</Text><path>" + i[1] + "</path><imageIndex>" + i[2] + "</imageIndex></Item>")) + "</Root>");
            return new FmMenu();
        }

        static string[] Tiles(FmMenu m)
        {
            // Joins Text, Tag and ImageIndex with '|', the same shape Menu takes, so a tile reads
            // for example "1D Barcode|1D|1".
            return Ui.Get<ListView>(m, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.Tag + "|" + i.ImageIndex).ToArray();
        }

        static string Device(string name)
        {
            // Path.Combine throws ArgumentNullException if PDA_DEVICE_DIR is not set.
            return Path.Combine(Environment.GetEnvironmentVariable("PDA_DEVICE_DIR"), name);
        }

        [Fact]
        public void The_grid_is_built_from_the_configuration_with_the_emulator_only_when_present()
        {
            using (FmMenu m = Menu("1D Barcode|1D|1", "WIFI|WIFI|7"))
            {
                // The Device Info tile comes first although the configuration does not list it.
                Assert.Equal(new[] { "Device Info|SysInfo|0", "1D Barcode|1D|1", "WIFI|WIFI|7" }, Tiles(m));
                // Copying Ping.exe under the emulator's name makes the emulator file present; the
                // finally block deletes it so later tests see the grid without it.
                File.Copy("/Flash Disk/App_EN/Ping.exe", "/Flash Disk/App_EN/C_Emulator.exe", true);
                try
                {
                    m.InitializeSystem();
                    // After InitializeSystem rebuilds the grid, the emulator is the last tile and
                    // its path is written with backslashes.
                    Assert.Equal("C_Emulator|\\Flash Disk\\App_EN\\C_Emulator.exe|19", Tiles(m).Last());
                }
                finally { File.Delete("/Flash Disk/App_EN/C_Emulator.exe"); }
            }
        }

        [Fact]
        public void First_start_asks_for_the_modules_and_Confirm_builds_the_grid()
        {
            // Reruns the static initializer of clsXMl so its static state is built again now that
            // the configuration file has been deleted.
            typeof(clsXMl).TypeInitializer.Invoke(null, null);
            FmMenu m = null;
            // With no configuration, constructing FmMenu opens the module selection; the callback
            // ticks the 1D box and confirms.
            Ui.Run(() => m = new FmMenu(), f =>
            {
                Ui.Call(Ui.Get<CheckBox>(f, "checkBox1D"), "OnClick", EventArgs.Empty);
                Ui.Get<Button>(f, "buttonOK").PerformClick();
                return true;
            });
            using (m)
                Assert.Equal(new[] { "Device Info|SysInfo|0", "WIFI|WIFI|7", "1D Barcode|1D|1" }, Tiles(m));
        }

        [Fact]
        public void The_hidden_key_sequence_reopens_the_selection_and_rebuilds_the_grid()
        {
            using (FmMenu m = Menu("WIFI|WIFI|7"))
            {
                // F9, 2, B and then 3 form the hidden sequence; only the last key opens the
                // selection, so only that key runs inside Ui.Run.
                Ui.Key(m, "FmMenu_KeyDown", Keys.F9);
                Ui.Key(m, "FmMenu_KeyDown", Keys.D2);
                Ui.Key(m, "FmMenu_KeyDown", Keys.B);
                bool asked = false;
                Ui.Run(() => Ui.Key(m, "FmMenu_KeyDown", Keys.D3), f =>
                {
                    asked = true;
                    Ui.Call(Ui.Get<CheckBox>(f, "checkBoxPsam"), "OnClick", EventArgs.Empty);
                    Ui.Get<Button>(f, "buttonOK").PerformClick();
                    return true;
                });
                Assert.True(asked);
                Assert.Contains("Psam|PSAM|17", Tiles(m));
                // a wrong key in between resets the sequence
                Ui.Key(m, "FmMenu_KeyDown", Keys.F9);
                Ui.Key(m, "FmMenu_KeyDown", Keys.D1);
                Ui.Key(m, "FmMenu_KeyDown", Keys.D4);
                Ui.Key(m, "FmMenu_KeyDown", Keys.D2);
                asked = false;
                // After F9, 1, 4, 2 the final 3 opens nothing, so the callback never runs and
                // asked stays false.
                Ui.Run(() => Ui.Key(m, "FmMenu_KeyDown", Keys.D3), f => asked = true);
                Assert.False(asked);
            }
        }

        [Fact]
        public void A_tile_opens_its_dialog_and_a_failing_one_is_logged()
        {
            using (FmMenu m = Menu("BackLight|BackLight|16"))
            {
                ListView list = Ui.Get<ListView>(m, "listView1");
                // Index 1 is the BackLight tile, because index 0 is always the Device Info tile.
                list.Items[1].Focused = true;
                Form opened = null;
                // The callback records the opened form and closes it so the handler can return.
                Ui.Run(() => Ui.Call(m, "listView1_ItemActivate", list, EventArgs.Empty), f => { opened = f; f.Close(); return true; });
                Assert.IsType<WincePda.EN.BackLight.frmBackLight>(opened);

                // log.txt sits beside the launcher's assembly; deleting it first means the
                // assertion reads only this failure.
                string log = Path.Combine(Path.GetDirectoryName(typeof(FmMenu).Assembly.Location), "log.txt");
                File.Delete(log);
                list.Items[1].Focused = false; // nothing focused: the handler throws
                Ui.Call(m, "listView1_ItemActivate", list, EventArgs.Empty);
                // The exception is written to the log instead of escaping, since the call above
                // returned normally.
                Assert.Contains("NullReferenceException", File.ReadAllText(log));
            }
        }

        [Fact]
        public void AutoStart_copies_and_removes_the_shortcut_and_a_missing_source_changes_nothing()
        {
            // The source shortcut in /Windows that the WiFi auto-start copies; the finally block
            // removes it.
            File.WriteAllText("/Windows/pmmon.lnk", "pmmon");
            try
            {
                using (FmMenu m = Menu())
                {
                    MenuItem wifi = Ui.Get<MenuItem>(m, "menuItemWiFi");
                    // The first click checks the item and copies the shortcut into both startup
                    // folders; the second unchecks it and deletes both copies.
                    Ui.Click(m, "menuItemWiFi_Click");
                    Assert.True(wifi.Checked);
                    Assert.True(File.Exists("/Windows/StartUp/pmmon.lnk") && File.Exists("/SysDisk/StartUp/pmmon.lnk"));
                    Ui.Click(m, "menuItemWiFi_Click");
                    Assert.False(wifi.Checked);
                    Assert.False(File.Exists("/Windows/StartUp/pmmon.lnk") || File.Exists("/SysDisk/StartUp/pmmon.lnk"));

                    // With no source shortcut, the GPRS item stays unchecked and nothing is
                    // copied.
                    Ui.Click(m, "menuItemGPRS_Click"); // no /Flash Disk/AppCenter/GprsTool_Mfc.lnk
                    Assert.False(Ui.Get<MenuItem>(m, "menuItemGPRS").Checked);
                    Assert.False(File.Exists("/Windows/StartUp/GprsTool_Mfc.lnk"));
                }
            }
            finally { File.Delete("/Windows/pmmon.lnk"); }
        }

        [Fact]
        public void SetTime_sets_the_device_clock_from_the_server_and_says_when_it_cannot()
        {
            using (FmMenu m = Menu())
            {
                // Removing the clock file first means the assertion reads only what this call
                // writes.
                File.Delete(Device("clock"));
                Ui.Run(() => Ui.Click(m, "menuItemTime_Click"));
                Assert.Equal("set time ok", Ui.LastMessage);
                Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), File.ReadAllText(Device("clock")));

                IWebProxy proxy = WebRequest.DefaultWebProxy;
                // Routing requests through a proxy on loopback port 9 makes the time request fail;
                // the original proxy is restored so other tests are unaffected.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9"); // the server is down
                try { Ui.Run(() => Ui.Click(m, "menuItemTime_Click")); }
                finally { WebRequest.DefaultWebProxy = proxy; }
                Assert.Equal("set time error", Ui.LastMessage);
            }
        }

        [Theory]
        [InlineData("menuItemSocket_Click", "Socket_Client not exist")]
        [InlineData("menuItemScreen_Click", "ScreenTest not exist")]
        [InlineData("menuItemKeyboard_Click", "KeyboardTest not exist")]
        public void Menu_programs_that_are_absent_are_named(string handler, string message)
        {
            using (FmMenu m = Menu())
            {
                Ui.Run(() => Ui.Click(m, handler));
                Assert.Equal(message, Ui.LastMessage);
            }
        }

        [Fact]
        public void Ping_Test_starts_the_Ping_tool()
        {
            using (FmMenu m = Menu())
            {
                Ui.Click(m, "menuItemPing_Click");
                // the running Ping tool holds its named event
                string lockFile = Device("events/pingTest");
                // Polls for up to 15000 ms; flock -n exits non-zero when the lock is already held,
                // so the check passes once the Ping tool holds its event.
                Assert.True(Ui.Until(() =>
                {
                    if (!File.Exists(lockFile)) return false;
                    using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("flock", "-n \"" + lockFile + "\" true") { UseShellExecute = false }))
                    {
                        p.WaitForExit();
                        return p.ExitCode != 0;
                    }
                }, 15000));
                // Ends the started Ping tool so it does not keep holding the event for later
                // tests.
                System.Diagnostics.Process.Start("pkill", "-f \"App_EN/Ping.exe\"").WaitForExit();
            }
        }

        [Fact]
        public void Add_App_puts_the_program_before_the_last_tile_and_stores_it()
        {
            using (FmMenu m = Menu("WIFI|WIFI|7"))
            {
                Ui.Call(m, "fmAdd_add", null, new FormAdd.FilePathEventArgs("/Flash Disk/App_EN/Ping.exe", "Ping"));
                Assert.Equal("Ping|/Flash Disk/App_EN/Ping.exe|19", Tiles(m)[1]);
                Assert.Contains("<Text>Ping</Text>", File.ReadAllText(ConfigFile));
            }
        }

        [Fact]
        public void Restart_and_Power_Off_are_asked_first_and_recorded_by_the_device()
        {
            const string version = @"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion";
            // Sets the product type to C3 and has SystemHelper read it again, so the menu is built
            // for that device; the finally block puts back C5 the same way.
            Microsoft.Win32.Registry.SetValue(version, "ProductType", "C3");
            SystemHelper.GetDeviceType();
            try
            {
                using (FmMenu m = Menu())
                {
                    // a C3000 offers both
                    Assert.Contains(Ui.Get<MenuItem>(m, "menuItemRest"), Ui.Get<ContextMenu>(m, "contextMenu4").MenuItems.Cast<MenuItem>());
                    File.Delete(Device("power"));
                    Ui.Run(() => Ui.Click(m, "menuItemRest_Click"));
                    Assert.Equal("Restart the device?", Ui.LastMessage);
                    Ui.Run(() => Ui.Click(m, "menuItemPowerOff_Click"));
                    Assert.Equal("Power Off?", Ui.LastMessage);
                    // Both confirmed actions are recorded in the power file, one line each, in the
                    // order they were clicked.
                    Assert.Equal(new[] { "restart", "power_down" }, File.ReadAllLines(Device("power")));
                }
            }
            finally
            {
                Microsoft.Win32.Registry.SetValue(version, "ProductType", "C5");
                SystemHelper.GetDeviceType();
            }
        }
    }
}
