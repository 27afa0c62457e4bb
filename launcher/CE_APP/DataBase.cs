/*
 * Keeps the server base address and builds each endpoint URL by appending a page name to it,
 * alongside shared settings fields and a helper for HTTP GET requests. The endpoint properties
 * read baseUrl at every access, so assigning BaseUrl changes every endpoint URL from then on.
 * GetData turns any failure into an empty string.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
namespace CE_APP
{
    public class DataBase
    {
        public static string BaseUrl
        {
            get { return baseUrl; }
            set { baseUrl = value; }
        }
        
        #region 员工身份登录URL
        /// <summary>
        /// 员工身份登录URL
        /// </summary>
        public static string Login_YingYeYuan
        {
            get 
            {
                return baseUrl + "Managerlogin.ashx";
            }
        }
        #endregion

        #region 会员身份登录URL
        /// <summary>
        /// 会员身份登录URL
        /// </summary>
        public static string Login_HuiYuan
        {
            get
            {
                return baseUrl + "Userlogin.aspx";
            }
        }
        #endregion

        #region 消费上传指定URL
        /// <summary>
        /// 消费上传指定URL
        /// </summary>
        public static string XiaoFeiShangChuan
        {
            get
            {
                return baseUrl + "receive.aspx" ; 
            }
        }
        #endregion

        /// <summary>
        /// 提交更新信息。
        /// </summary>
        public static string BarcodeUpdate
        {
            get 
            {
                return baseUrl + "BarcodeUpdate.ashx";
            }
        }
        /// <summary>
        /// 14443A卡上传接口
        /// </summary>
        public static string ISO14443A_Update
        {
            get {
                return baseUrl + "ReceiveA.ashx";
            }
        }
        /// <summary>
        /// Backing field for BaseUrl and for the endpoint properties above.
        /// </summary>
        private static string baseUrl = "http://scanserver.example:1053/CESYS/";
        public static string DeviceId = "A1CW0001";
        /// <summary>
        /// A separate field that BaseUrl does not update, so the two can drift apart if only one is
        /// changed.
        /// </summary>
        public static string serverIP = "scanserver.example:1053";

        public static string fileSetting = @"\Windows\setting2.txt";

        public static bool isLogin = false;

        public static string userName = string.Empty;


        #region GET请求网络内容
        /// <summary>
        /// GET请求网络内容
        /// </summary>
        /// <param name="url">URL</param>
        /// <returns>返回请求到的字符串</returns>
        public static string GetData(string url)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);
                req.Method = "GET";
                req.ContentType = "text/html;charset=UTF-8";
                // The using block disposes the response on both the return path and the exception
                // path.
                using (HttpWebResponse rps = (HttpWebResponse)req.GetResponse())
                {
                    Stream stream = rps.GetResponseStream();
                    // The body is decoded as UTF-8 whatever charset the server sends. The
                    // ContentType set above describes the request, not the response.
                    StreamReader sr = new StreamReader(stream, Encoding.GetEncoding("UTF-8"));
                    string str = sr.ReadToEnd();
                    sr.Close();
                    return str;
                }
            }
            catch (Exception)
            {
                // Any exception, whether a DNS, connection, HTTP status or read error, gives
                // string.Empty. Callers therefore cannot tell a failure from an empty body.
                return string.Empty;
            }
        }
        #endregion
    }
}
