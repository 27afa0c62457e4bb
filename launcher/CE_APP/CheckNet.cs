using System.Net;


namespace CE_APP
{
    class CheckNet
    {
        /// <summary>
        /// Holds the result of the latest checkNet call; calling isNet directly does not update it.
        /// </summary>
        static bool isConnect = false;
        /// <summary>
        /// 查询网络连接是否正常
        /// </summary>
       public static bool isNet()
       {
           string name;
           name = Dns.GetHostName();
            IPHostEntry local = Dns.GetHostEntry(name);
            IPAddress[] ipadd = local.AddressList;
            if (ipadd.Length == 0)
            {
                return false;
            }
            else
            {
                // One loopback entry is enough to return false, even when other addresses are
                // present.
                for (int i = 0; i < ipadd.Length; i++)
                {
                    if (ipadd[i].ToString() == "127.0.0.1") {
                        return false;
                    }
                }
            }
            return true;
        }
       /// <summary>
       /// 转档检查网络连接是否正常
       /// </summary>
       /// <returns>状态</returns>
       public static bool checkNet()
       {
           // Runs the same test as isNet and also stores the result in isConnect.
           isConnect = CheckNet.isNet();
           return isConnect;
       }

    }
}
