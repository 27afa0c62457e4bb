/*
 * Wraps the native 1D barcode functions of DeviceAPI.dll in static calls that start, scan and free
 * the reader. There are two scan methods: one returns a flag plus the code, the other returns only
 * the code. There is also a helper that appends text to a file.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace WincePda
{
    class CLR_Barcode_1D
    {
        #region CLR_Barcode_1D 相关函数
        
        [DllImport("DeviceAPI.dll")]
        extern static bool Barcode1D_init();
        [DllImport("DeviceAPI.dll")]
        extern static int Barcode1D_scan(byte[] pszData);
        [DllImport("DeviceAPI.dll")]
        extern static void Barcode1D_free();

        public static void Init()
        {
            Barcode1D_init();
        }
        public static void Free()
        {
            Barcode1D_free();
        }
        public static bool Scan(out string barcode)
        {

            byte[] pData = new byte[64];
            // The native call fills the buffer, and its return value is used as the number of
            // bytes to decode.
            int size = Barcode1D_scan(pData);

            if (size > 0)
            {
                // GetEncoding(0) decodes with the system's default ANSI code page.
                barcode = System.Text.Encoding.GetEncoding(0).GetString(pData, 0, size);
                // Trim strips leading and trailing whitespace, so a read of only "\r\n" ends up
                // empty and returns false.
                barcode = barcode.Trim();
                //处理扫描到不可见字符的情况
                if (barcode.Length > 0)
                    return true;
                else
                    return false;
            }
            else
            {
                // The out parameter must be set on every path, so a zero or negative count gives
                // an empty string with false.
                barcode = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// 扫描条形码
        /// </summary>
        public static string Scan()
        {
            int size = 0;
            // Unlike the overload above, this uses a 2048-byte buffer and decodes as ASCII.
            byte[] pData = new byte[2048];
            string barcode = string.Empty;
            try
            {
                size = Barcode1D_scan(pData);
                if (size > 0)
                {
                    barcode = Encoding.ASCII.GetString(pData, 0, size).Trim();
                }
                return barcode;
                
            }
            catch (Exception)
            {
                // An exception from the native call or from decoding yields the same empty string
                // as a failed read.
                return string.Empty;
            }
        }

        /// <summary>
        /// 保存内容到文件中(成功返回True，失败返回False)
        /// </summary>
        public static bool SaveFile(string filepath, string contentStr)
        {
            try
            {
                //打开或保存文件
                using (System.IO.FileStream fStream = new System.IO.FileStream(filepath, System.IO.FileMode.Append, System.IO.FileAccess.Write))
                {
                    //以流的形式写入到文件中
                    System.IO.StreamWriter sWriter = new System.IO.StreamWriter(fStream);
                    // FileMode.Append creates a missing file and keeps existing content, writing
                    // after it.
                    sWriter.Write(contentStr);
                    // Closing the writer flushes its buffered text before the stream is disposed.
                    sWriter.Close();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
