/*
 * Drives two builds of the Ping tool's FormMain, loaded side by side under the extern aliases
 * Ping006 and Ping007, through their private handlers. The ping timer is never left to run: Tick
 * calls its handler directly, so each call performs exactly one ping step and the output can be
 * checked between steps. Tests cover reply lines, final statistics, input checks, the F9 access
 * point display, mode defaults and the single-instance guard in Program.Main.
 */
extern alias Ping006;
extern alias Ping007;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class PingTests
    {
        static Form Open(bool second)
        {
            // second selects the Ping007 build, otherwise Ping006.
            Form f = second ? (Form)new Ping007::PingTest.FormMain() : new Ping006::PingTest.FormMain();
            f.Show();
            return f;
        }

        /// <summary>Types the IP and total, clicks ping and runs the ping timer's ticks by hand.</summary>
        static void StartPing(Form f, string ip, string total)
        {
            Ui.Get<TextBox>(f, "txtIP").Text = ip;
            Ui.Get<TextBox>(f, "txtTotal").Text = total;
            Ui.Click(f, "btnPing_Click");
        }

        static void Tick(Form f) { Ui.Click(f, "timer_Auto_Tick"); }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Ping_of_loopback_shows_replies_then_statistics(bool second)
        {
            using (Form f = Open(second))
            {
                StartPing(f, "127.0.0.1", "3");
                Tick(f);
                Tick(f);
                // After two of three ticks only reply lines are present, one per tick; the third
                // tick replaces them with the statistics.
                string[] lines = Ui.Text(f, "txtData").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(2, lines.Length);
                Assert.All(lines, l => Assert.Matches(@"^127\.0\.0\.1 Bytes:\d+ Time:\d+ TTL:\d+$", l));
                Tick(f);
                // Three pings to loopback all succeed, so Failed is 0 and Loss is 0%.
                Assert.Equal("Total:3\r\nSuccess:3\r\nFailed:0\r\nLoss:0%", Ui.Text(f, "txtData"));
                Assert.True(Ui.Get<Button>(f, "btnPing").Enabled);
            }
        }

        [Fact]
        public void Stop_part_way_shows_the_statistics_so_far()
        {
            using (Form f = Open(false))
            {
                StartPing(f, "127.0.0.1", "50");
                Tick(f);
                Tick(f);
                Ui.Click(f, "btnStop_Click");
                // Stopping after 2 of 50 pings reports Total:2, so the statistics count only the
                // pings actually sent.
                Assert.Equal("Total:2\r\nSuccess:2\r\nFailed:0\r\nLoss:0%", Ui.Text(f, "txtData"));
                Assert.True(Ui.Get<TextBox>(f, "txtIP").Enabled);
            }
        }

        [Theory]
        [InlineData(false, "127.0.0.1", "abc", "Frequency must be number")]
        [InlineData(true, "127.0.0.1", "0", "Frequency must be number")]
        [InlineData(true, "localhost", "3", "IP Error")]
        public void Bad_input_is_refused(bool second, string ip, string total, string message)
        {
            using (Form f = Open(second))
            {
                // Run inside Ui.Run because a refused input shows a message box; the timer must
                // remain disabled afterwards.
                Ui.Run(() => StartPing(f, ip, total));
                Assert.Equal(message, Ui.LastMessage);
                Assert.False(Ui.Get<Timer>(f, "timer_Auto").Enabled);
            }
        }

        /// <summary>The device lists its loopback adapter before the wireless one.</summary>
        [Fact]
        public void F9_shows_the_access_point_and_hides_it_again()
        {
            // Two access points; the expected one is Workshop, the second line, shown with its
            // level as (-47dB).
            File.WriteAllText(Path.Combine(Environment.GetEnvironmentVariable("PDA_DEVICE_DIR"), "accesspoints.txt"),
                "Neighbour,-80\nWorkshop,-47,preferred\n");
            using (Form f = Open(false))
            {
                Ui.Key(f, "FormMain_KeyDown", Keys.F9);
                Assert.True(Ui.Get<TextBox>(f, "txtAP").Visible);
                Assert.Equal("Workshop", Ui.Text(f, "txtAP"));
                Assert.Equal("(-47dB)", Ui.Text(f, "txtAPvalue"));
                Ui.Key(f, "FormMain_KeyDown", Keys.F9);
                Assert.False(Ui.Get<TextBox>(f, "txtAP").Visible);
            }
        }

        [Theory]
        [InlineData(false, "200", "www.baidu.com")]
        [InlineData(true, "500", "202.96.134.134")]
        public void Mode_buttons_set_their_default_total_and_target(bool second, string total, string ip)
        {
            using (Form f = Open(second))
            {
                Ui.Get<RadioButton>(f, "radioButton_WIFI").Checked = true;
                // The WIFI mode sets a total of 100 in both builds; the GPRS mode's total and
                // target differ between builds.
                Assert.Equal("100", Ui.Text(f, "txtTotal"));
                Ui.Get<RadioButton>(f, "radioButton_GPRS").Checked = true;
                Assert.Equal(total, Ui.Text(f, "txtTotal"));
                Assert.Equal(ip, Ui.Text(f, "txtIP"));
            }
        }

        [Fact]
        public void A_second_start_says_the_program_is_running()
        {
            // the first Ping tool holds the named event "pingTest" while it runs
            string lockFile = Path.Combine(Environment.GetEnvironmentVariable("PDA_DEVICE_DIR"), "events", "pingTest");
            // flock needs the events directory in order to create its lock file.
            Directory.CreateDirectory(Path.GetDirectoryName(lockFile));
            // flock holds the lock for as long as sleep runs (30 s), standing in as the first
            // running Ping tool; the 300 ms pause gives it time to take the lock.
            using (Process first = Process.Start(new ProcessStartInfo("flock", "\"" + lockFile + "\" sleep 30") { UseShellExecute = false }))
            {
                System.Threading.Thread.Sleep(300);
                try
                {
                    // Calls PingTest.Program.Main of the Ping006 build by reflection; killing
                    // flock in the finally block releases the lock.
                    Ui.Run(() => Ui.Call(typeof(Ping006::PingTest.FormMain).Assembly.GetType("PingTest.Program"), "Main"));
                    Assert.Equal("Programs are running!", Ui.LastMessage);
                }
                finally { first.Kill(); }
            }
        }
    }
}
