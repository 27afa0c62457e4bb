/*
 * Wraps the test service's pda_test_log client. add_log and set_kawei record in Win32.TestActivate
 * whether the service was reached. On failure, each of those methods returns "net error" instead
 * of throwing.
 */
using WincePda.EN;

namespace WincePda.Service
{
    public class baseweb
    {
        /// <summary>
        /// This single client is shared by all instances, so setUrl changes the address for every
        /// baseweb.
        /// </summary>
        private static WincePda_EN.pda_test_self.pda_test_log webService = new WincePda_EN.pda_test_self.pda_test_log();	//PDA开发

        public void setUrl(string strUrl)
        {
            webService.Url = strUrl;
        }

        public string add_log(string mac, string log, string type)
        {
            try {
                string strStatus = webService.add_log(mac, log, type);
                Win32.TestActivate = true;
                return strStatus;                
            } catch (System.Exception) {
                Win32.TestActivate = false;
                return "net error";
            }

        }

        public string set_kawei(string mac, string kawei)
        {
            try
            {
                string strStatus = webService.set_kawei(mac, kawei);
                Win32.TestActivate = true;
                return strStatus;
            }
            catch (System.Exception)
            {
                Win32.TestActivate = false;
                return "net error";
            }

        }

        public string[] get_Task(string mac)
        {
            try {
                // On failure this returns an empty array and clears TestActivate, but a successful
                // call does not set it.
                return webService.get_Task(mac);
            } catch (System.Exception) {
                Win32.TestActivate = false;
                return new string[] { };
            }
        }

        public bool testStatus(string mac, string test_status)
        {
            // Unlike the other calls, any exception from the service reaches the caller here.
            return webService.set_pda_status(mac, test_status);
        }

    }
}
