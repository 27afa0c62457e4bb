/*
 * A thin wrapper that passes each call unchanged to one shared service proxy, covering cloud id
 * lookup, cloud log writes and log queries.
 */
using System.Data;

namespace WincePda.EN
{
    public class baseWebSer
    {
        /// <summary>
        /// This field is static, so a setUrl call on any instance redirects every baseWebSer
        /// instance.
        /// </summary>
        private static WincePda_EN.pdaYanShi.pdaYanShi baseSer = new WincePda_EN.pdaYanShi.pdaYanShi();
        public void setUrl(string nUrl)
        {
            baseSer.Url = nUrl;
        }
        public string getCloudId(string phone)
        {
            return baseSer.get_cloudid(phone);
        }
        public bool add_cloud_log(string cloudid, string barcode, int num)
        {
            return baseSer.add_cloudLogById(cloudid, barcode, num);
        }
        public DataTable get_dt_cloudid(string phone)
        {
            return baseSer.get_dt_cloudid(phone);
        }

        public DataTable getLogByID(string num, string cloudid)
        {
            return baseSer.get_cloudlog(num,cloudid);
        }
    }
}
