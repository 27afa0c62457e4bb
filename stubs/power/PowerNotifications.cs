/*
 * Stand-in for the Windows CE power notifications (RequestPowerNotifications and its message queue)
 * as the Bluetooth dialogs use them. The power events come from the device folder ($PDA_DEVICE_DIR):
 *   power_events.txt   a queue, one power state a line in hex (0x200000 suspend, 0x10000 on); each
 *                      line is taken off and raised as EventNotification while started.
 */
using System;
using System.IO;
using System.Threading;

namespace WincePda.EN.BluetoothManager
{
    public class PowerNotifications
    {
        public delegate void NotificationHandler(uint powerState);

        public event NotificationHandler EventNotification;

        private static readonly PowerNotifications instance = new PowerNotifications();
        private Thread worker;
        private volatile bool running;

        public static PowerNotifications Instance
        {
            get { return instance; }
        }

        public void Start()
        {
            if (running) return;
            running = true;
            worker = new Thread(Watch);
            worker.IsBackground = true;
            worker.Start();
        }

        public void Stop()
        {
            running = false;
        }

        private void Watch()
        {
            string dir = Environment.GetEnvironmentVariable("PDA_DEVICE_DIR");
            string queue = Path.Combine(string.IsNullOrEmpty(dir) ? "/tmp/pda-device" : dir, "power_events.txt");
            while (running)
            {
                Thread.Sleep(200);
                if (!File.Exists(queue)) continue;
                string[] lines = File.ReadAllLines(queue);
                File.Delete(queue);
                foreach (string line in lines)
                {
                    string s = line.Trim();
                    if (s.StartsWith("0x")) s = s.Substring(2);
                    NotificationHandler h = EventNotification;
                    if (s.Length > 0 && h != null) h(Convert.ToUInt32(s, 16));
                }
            }
        }
    }
}
