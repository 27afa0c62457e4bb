/*
 * Stand-in for 32feet.NET (InTheHand.Net): the handheld's Bluetooth radio and the devices in range.
 * Only the members the Bluetooth dialogs call. Files in the device folder ($PDA_DEVICE_DIR):
 *   bluetooth.txt          devices in range, a line "address,name,port" each: the 12 hex digit address,
 *                          the device name and the loopback TCP port where the device (a peer such as
 *                          socat or a TcpListener) takes the RFCOMM serial connection.
 *   bluetooth/radio        the radio's mode (PowerOff, Connectable, Discoverable); absent = PowerOff.
 *   bluetooth/<address>/   files received by OBEX put (ObexWebRequest) land here under their name.
 *   bluetooth/ports/<handle>  a virtual COM port registered by BluetoothSerialPort: its name; a pty
 *                          "<name>" in the working directory, bridged by socat to the device's port,
 *                          lives until Close (coredll DeregisterDevice removes the registration).
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;

namespace InTheHand.Net
{
    /// <summary>A Bluetooth address: 6 bytes, least significant first.</summary>
    public class BluetoothAddress
    {
        private readonly byte[] data = new byte[6];

        public BluetoothAddress(byte[] address)
        {
            Array.Copy(address, data, Math.Min(6, address.Length));
        }

        /// <summary>12 hex digits, most significant first (e.g. 00126F0A1B2C).</summary>
        public override string ToString()
        {
            byte[] b = (byte[])data.Clone();
            Array.Reverse(b);
            return BitConverter.ToString(b).Replace("-", "");
        }

        public override bool Equals(object obj)
        {
            return obj is BluetoothAddress && obj.ToString() == ToString();
        }

        public override int GetHashCode() { return ToString().GetHashCode(); }

        internal static BluetoothAddress Parse(string hex)
        {
            byte[] b = new byte[6];
            for (int i = 0; i < 6; i++) b[5 - i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return new BluetoothAddress(b);
        }
    }

    public class BluetoothEndPoint : EndPoint
    {
        public BluetoothEndPoint(BluetoothAddress address, Guid service)
        {
            Address = address;
            Service = service;
        }

        public BluetoothAddress Address { get; private set; }
        public Guid Service { get; private set; }
    }

    public enum ObexStatusCode
    {
        OK = 0xA0,
        NotFound = 0xC4,
    }

    /// <summary>An OBEX put of one file to obex://address/name: it lands in bluetooth/address/name.</summary>
    public class ObexWebRequest : WebRequest
    {
        private readonly Uri uri;
        private byte[] content = new byte[0];

        public ObexWebRequest(Uri requestUri)
        {
            uri = requestUri;
        }

        public override Uri RequestUri { get { return uri; } }

        public void ReadFile(string fileName)
        {
            content = File.ReadAllBytes(fileName);
        }

        public override WebResponse GetResponse()
        {
            Radio.Device device = Radio.Find(BluetoothAddress.Parse(uri.Host.ToUpperInvariant()));
            if (device == null)
                throw new WebException("No device " + uri.Host + " in range", WebExceptionStatus.ConnectFailure);
            string dir = Radio.Path("bluetooth", device.Address.ToString());
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(System.IO.Path.Combine(dir, System.IO.Path.GetFileName(Uri.UnescapeDataString(uri.AbsolutePath))), content);
            return new ObexWebResponse(ObexStatusCode.OK);
        }
    }

    public class ObexWebResponse : WebResponse
    {
        internal ObexWebResponse(ObexStatusCode status)
        {
            StatusCode = status;
        }

        public ObexStatusCode StatusCode { get; private set; }
    }

    /// <summary>The device folder: the radio's mode and the devices in range.</summary>
    internal static class Radio
    {
        internal class Device
        {
            public BluetoothAddress Address;
            public string Name;
            public int Port;
        }

        internal static string Path(params string[] parts)
        {
            string dir = Environment.GetEnvironmentVariable("PDA_DEVICE_DIR");
            string p = string.IsNullOrEmpty(dir) ? "/tmp/pda-device" : dir;
            foreach (string s in parts) p = System.IO.Path.Combine(p, s);
            return p;
        }

        internal static RadioMode Mode
        {
            get
            {
                string f = Path("bluetooth", "radio");
                return File.Exists(f) ? (RadioMode)Enum.Parse(typeof(RadioMode), File.ReadAllText(f).Trim()) : RadioMode.PowerOff;
            }
            set
            {
                Directory.CreateDirectory(Path("bluetooth"));
                File.WriteAllText(Path("bluetooth", "radio"), value.ToString());
            }
        }

        /// <summary>The devices in range; none while the radio is off.</summary>
        internal static List<Device> Devices()
        {
            List<Device> list = new List<Device>();
            string f = Path("bluetooth.txt");
            if (Mode == RadioMode.PowerOff || !File.Exists(f)) return list;
            foreach (string line in File.ReadAllLines(f))
            {
                string[] p = line.Split(',');
                if (p.Length < 3) continue;
                list.Add(new Device { Address = BluetoothAddress.Parse(p[0].Trim()), Name = p[1].Trim(), Port = int.Parse(p[2].Trim()) });
            }
            return list;
        }

        internal static Device Find(BluetoothAddress address)
        {
            return Devices().Find(d => d.Address.Equals(address));
        }
    }
}

namespace InTheHand.Net.Bluetooth
{
    public enum RadioMode
    {
        PowerOff,
        Connectable,
        Discoverable,
    }

    public class BluetoothRadio
    {
        /// <summary>The handheld's own radio.</summary>
        public static BluetoothRadio PrimaryRadio
        {
            get { return new BluetoothRadio(); }
        }

        public RadioMode Mode
        {
            get { return Radio.Mode; }
            set { Radio.Mode = value; }
        }
    }

    public static class BluetoothService
    {
        public static readonly Guid SerialPort = new Guid("00001101-0000-1000-8000-00805F9B34FB");
    }
}

namespace InTheHand.Net.Sockets
{
    public class BluetoothDeviceInfo
    {
        internal BluetoothDeviceInfo(BluetoothAddress address, string name)
        {
            DeviceAddress = address;
            DeviceName = name;
        }

        public BluetoothAddress DeviceAddress { get; private set; }
        public string DeviceName { get; private set; }
    }

    /// <summary>An RFCOMM connection: a TCP connection to the device's loopback port.</summary>
    public class BluetoothClient : IDisposable
    {
        private TcpClient tcp;

        public BluetoothDeviceInfo[] DiscoverDevices()
        {
            return Radio.Devices().ConvertAll(d => new BluetoothDeviceInfo(d.Address, d.Name)).ToArray();
        }

        public void Connect(BluetoothEndPoint remoteEP)
        {
            Radio.Device device = Radio.Find(remoteEP.Address);
            if (device == null)
                throw new SocketException((int)SocketError.HostNotFound);
            TcpClient c = new TcpClient();
            c.Connect(IPAddress.Loopback, device.Port);
            tcp = c;
        }

        public bool Connected
        {
            get { return tcp != null && tcp.Connected; }
        }

        public Socket Client
        {
            get { return tcp == null ? null : tcp.Client; }
        }

        public NetworkStream GetStream()
        {
            return tcp.GetStream();
        }

        public void Close()
        {
            if (tcp != null) tcp.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }
}

namespace InTheHand.Net.Ports
{
    /// <summary>
    /// A virtual COM port for the serial service of a device: a pty named after the port in the
    /// working directory (where SerialPort opens COMn), bridged by socat to the device's TCP port.
    /// </summary>
    public class BluetoothSerialPort : IDisposable
    {
        private Process bridge;

        private BluetoothSerialPort(string portName, BluetoothEndPoint endPoint)
        {
            Radio.Device device = Radio.Find(endPoint.Address);
            if (device == null)
                throw new SystemException("No device " + endPoint.Address + " in range");
            if (File.Exists(portName) || Directory.Exists(portName))
                throw new SystemException("Port " + portName + " is in use");
            ProcessStartInfo si = new ProcessStartInfo("socat", string.Format(
                "pty,link={0},raw,echo=0 tcp:127.0.0.1:{1}", Path.GetFullPath(portName), device.Port));
            si.UseShellExecute = false;
            bridge = Process.Start(si);
            for (int i = 0; i < 50 && !File.Exists(portName); i++) Thread.Sleep(100);
            if (!File.Exists(portName))
            {
                Close();
                throw new SystemException("Port " + portName + " could not be created");
            }
            PortName = portName;
            Handle = new IntPtr(bridge.Id);
            Directory.CreateDirectory(Radio.Path("bluetooth", "ports"));
            File.WriteAllText(Radio.Path("bluetooth", "ports", bridge.Id.ToString()), portName);
        }

        /// <summary>Registers the first free port COM0..COM9.</summary>
        public static BluetoothSerialPort CreateClient(BluetoothEndPoint endPoint)
        {
            for (int i = 0; i <= 9; i++)
            {
                string name = "COM" + i;
                if (!File.Exists(name)) return new BluetoothSerialPort(name, endPoint);
            }
            throw new SystemException("No free COM port");
        }

        public static BluetoothSerialPort CreateClient(string portName, BluetoothEndPoint endPoint)
        {
            return new BluetoothSerialPort(portName, endPoint);
        }

        public string PortName { get; private set; }

        /// <summary>The handle of the registered port (coredll DeregisterDevice takes it).</summary>
        public IntPtr Handle { get; private set; }

        public void Close()
        {
            if (bridge == null) return;
            try { if (!bridge.HasExited) bridge.Kill(); bridge.WaitForExit(2000); } catch (InvalidOperationException) { }
            bridge.Dispose();
            if (PortName != null) File.Delete(PortName);
            bridge = null;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
