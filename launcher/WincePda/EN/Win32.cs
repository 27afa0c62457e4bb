/*
 * Device facts the factory-test forms report with: the MAC address, and whether the test service
 * answered the last call (baseweb sets it; it starts true so that the first report is tried).
 */
namespace WincePda.EN
{
    public class Win32
    {
        public static bool TestActivate = true;

        /// <summary>
        /// 设备MAC(不带"-"的十六进制字符串)
        /// </summary>
        public static string getMac()
        {
            return WincePda.Wifi.ConnectWifi.DorvatorGetDeviceID();
        }
    }
}
