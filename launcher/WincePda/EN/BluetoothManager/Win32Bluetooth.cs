using System;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;

namespace WincePda.EN.BluetoothManager
{
    /// <summary>
    /// 蓝牙模块的打开、关闭与设备搜索
    /// </summary>
    public class Win32Bluetooth
    {
        /// <summary>
        /// 本机是否有蓝牙模块
        /// </summary>
        public static bool ExistBluetooth()
        {
            return BluetoothRadio.PrimaryRadio != null;
        }

        /// <summary>
        /// 打开蓝牙(可连接模式)
        /// </summary>
        public static bool Open()
        {
            BluetoothRadio radio = BluetoothRadio.PrimaryRadio;
            if (radio == null)
                return false;
            if (radio.Mode == RadioMode.PowerOff)
                radio.Mode = RadioMode.Connectable;
            return true;
        }

        /// <summary>
        /// 搜索附近的蓝牙设备,没有设备时返回null
        /// </summary>
        public static BluetoothDeviceInfo[] SearchBluetooth()
        {
            BluetoothClient client = new BluetoothClient();
            try
            {
                BluetoothDeviceInfo[] devices = client.DiscoverDevices();
                return devices.Length == 0 ? null : devices;
            }
            finally
            {
                client.Dispose();
            }
        }

        /// <summary>
        /// 关闭蓝牙
        /// </summary>
        public static void Close()
        {
            BluetoothRadio radio = BluetoothRadio.PrimaryRadio;
            if (radio != null)
                radio.Mode = RadioMode.PowerOff;
        }
    }
}
