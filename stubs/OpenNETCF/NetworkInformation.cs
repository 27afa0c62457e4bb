// Stand-in for OpenNETCF.Net.NetworkInformation (OpenNETCF is served by no registry): only the members the
// Ping tools call. Ping hands on to System.Net.NetworkInformation.Ping, which does the real work. The
// wireless adapter is a device: its access points come from the file "accesspoints.txt" in the device
// folder ($PDA_DEVICE_DIR), one per line: "name,decibels" with ",preferred" after the access point joined.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Sys = System.Net.NetworkInformation;

namespace OpenNETCF.Net.NetworkInformation
{
    public enum IPStatus
    {
        Unknown = -1,
        Success = 0,
        DestinationHostUnreachable = (int)Sys.IPStatus.DestinationHostUnreachable,
        TimedOut = (int)Sys.IPStatus.TimedOut,
    }

    public class PingOptions
    {
        public PingOptions(int ttl, bool dontFragment)
        {
            Ttl = ttl;
            DontFragment = dontFragment;
        }

        public int Ttl { get; private set; }
        public bool DontFragment { get; private set; }
    }

    public class PingReply
    {
        public IPStatus Status { get; internal set; }
        public IPAddress Address { get; internal set; }
        public byte[] Buffer { get; internal set; }
        public long RoundTripTime { get; internal set; }
        public PingOptions Options { get; internal set; }
    }

    public class Ping
    {
        public PingReply Send(string hostNameOrAddress, int timeout)
        {
            return Send(hostNameOrAddress, new byte[32], timeout, new PingOptions(128, false));
        }

        public PingReply Send(string hostNameOrAddress, byte[] buffer, int timeout, PingOptions options)
        {
            using (var ping = new Sys.Ping())
            {
                Sys.PingReply r = ping.Send(hostNameOrAddress, timeout, buffer, new Sys.PingOptions(options.Ttl, options.DontFragment));
                return new PingReply
                {
                    Status = r.Status == Sys.IPStatus.Success ? IPStatus.Success : (IPStatus)(int)r.Status,
                    Address = r.Address,
                    Buffer = r.Buffer,
                    RoundTripTime = r.RoundtripTime,
                    Options = r.Options != null ? new PingOptions(r.Options.Ttl, r.Options.DontFragment) : options,
                };
            }
        }
    }

    public class NetworkInterface
    {
        /// <summary>The handheld's adapters as it lists them: the loopback one first, then the wireless one.</summary>
        public static NetworkInterface[] GetAllNetworkInterfaces()
        {
            // This always returns the same two objects, whatever adapters the machine has, unlike
            // OpenNETCF, which lists the device's real adapters.
            return new NetworkInterface[] { new NetworkInterface(), new WirelessZeroConfigNetworkInterface() };
        }
    }

    public class SignalStrength
    {
        public int Decibels { get; internal set; }
    }

    public class AccessPoint
    {
        public string Name { get; internal set; }
        public SignalStrength SignalStrength { get; internal set; }
        internal bool Preferred;
    }

    public class WirelessZeroConfigNetworkInterface : NetworkInterface
    {
        public IEnumerable<AccessPoint> PreferredAccessPoints
        {
            get { return Read().FindAll(ap => ap.Preferred); }
        }

        public IEnumerable<AccessPoint> NearbyAccessPoints
        {
            get { return Read(); }
        }

        /// <summary>
        /// The access points come from a text file read again on each call, not from the wireless
        /// driver as in OpenNETCF. Lines without a whole-number decibel field are skipped.
        /// </summary>
        private static List<AccessPoint> Read()
        {
            var list = new List<AccessPoint>();
            string file = Path.Combine(Environment.GetEnvironmentVariable("PDA_DEVICE_DIR") ?? "/tmp/pda-device", "accesspoints.txt");
            if (!File.Exists(file)) return list;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] f = line.Split(',');
                int db;
                if (f.Length < 2 || !int.TryParse(f[1].Trim(), out db)) continue;
                list.Add(new AccessPoint
                {
                    Name = f[0].Trim(),
                    SignalStrength = new SignalStrength { Decibels = db },
                    Preferred = f.Length > 2 && f[2].Trim() == "preferred",
                });
            }
            return list;
        }
    }
}
