/*
 * Static helpers that inspect the addresses the device's own host name resolves to, plus one that
 * resolves any given name. getSerAP_IP and isNet run the same scan over Dns.GetHostEntry for the
 * local host name. checkNet stores the isNet result in isConnect.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace WincePda.Chinese
{
    class CheckNet
    {
        /// <summary>
        /// Last result of checkNet, which is the only method that writes it.
        /// </summary>
        static bool isConnect = false; //网络是否有连接
        #region  网络连接状态
        /// <summary>
        /// 获取设备的局域网IP（192.168网段，排除ActiveSync同步连接的地址）
        /// 存在127.0.0.1时返回空
        /// </summary>
        public static string getSerAP_IP()
        {
            string serName = Dns.GetHostName();
            IPHostEntry ipHost = Dns.GetHostEntry(serName);
            IPAddress[] addressList = ipHost.AddressList;

            if (addressList.Length == 0)
            {
                return "";
            }

            for (int i = 0; i < addressList.Length; i++)
            {
                if (addressList[i].ToString() == "127.0.0.1")
                {
                    return "";
                }
                if (addressList[i].ToString().StartsWith("192.168"))
                {
                    if (!addressList[i].ToString().StartsWith("192.168.55.10"))
                    {
                        return addressList[i].ToString();
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// 获取手机是否连接网络
        /// </summary>
        /// <returns>是否连接网络</returns>
        public static bool isNet()
        {
            string serName = Dns.GetHostName();
            IPHostEntry ipHost = Dns.GetHostEntry(serName);
            IPAddress[] addressList = ipHost.AddressList;

            if (addressList.Length == 0)
            {
                return false;
            }

            for (int i = 0; i < addressList.Length; i++)
            {
                if (addressList[i].ToString() == "127.0.0.1")
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 检测网络状态
        /// </summary>
        /// <returns></returns>
        public static bool checkNet()
        {
            isConnect = isNet();
            return isConnect;
        }
        #endregion
        /// <summary>
        /// 获取指定域名的IP地址
        /// </summary>
        /// <param name="url">域名</param>
        /// <returns></returns>
        public static string getServerIP(string url)
        {
            try
            {
                IPHostEntry ipHe = Dns.GetHostEntry(url); //DNS 解析域名
                // Only the first resolved address is returned. An empty list raises
                // IndexOutOfRangeException, which the catch turns into an empty string, just as it
                // does for resolution failures.
                return ipHe.AddressList[0].ToString(); //这里就是查询到的 IP
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }

}
