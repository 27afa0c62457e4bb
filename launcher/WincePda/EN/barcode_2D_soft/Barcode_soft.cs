/*
 * Wraps the native soft-decoding calls in CommonClass and turns a scan result into text; the other
 * methods pass straight through and return the native bool.
 */
using System;
using System.Text;

namespace WincePda.EN.barcode_2D_soft
{
    /// <summary>
    /// 二维软解码模块(Barcode_soft 与 Barcode_C2000 为同一模块)
    /// </summary>
    public class Barcode_soft
    {
        /// <summary>
        /// Timeout passed as timeoutMs to every SoftDecoding_Scan call.
        /// </summary>
        static UInt32 iTimeout = 3000;

        public static bool mode_init()
        {
            return CommonClass.SoftDecoding_Init();
        }

        public static bool Select_ScanMode()
        {
            return CommonClass.SoftDecoding_Select_ScanMode();
        }

        public static bool mode_free()
        {
            return CommonClass.SoftDecoding_Deinit();
        }

        public static bool SoftDecoding_BarcodeType_OnOff(byte[] cmd, int len)
        {
            return CommonClass.SoftDecoding_BarcodeType_OnOff(cmd, len);
        }

        /// <summary>
        /// 扫描条码, 按格式下拉框的序号(UTF-8, Windows-1252, GB2312, Unicode)解码; 失败返回空串
        /// </summary>
        public static string scan(int encodingIndex)
        {
            byte[] buf = new byte[2048];
            UInt32[] readSize = new UInt32[1];
            if (!CommonClass.SoftDecoding_Scan(iTimeout, buf, buf.Length, readSize))
                return "";
            // The first two bytes hold the barcode type, so text starts at offset 2; a readSize of
            // 12 decodes 10 bytes.
            int leng = (int)readSize[0] - 2;//去掉前两位数据
            // The index follows the format combo box order; any other value, including -1 when
            // nothing is selected, falls to UTF-8.
            switch (encodingIndex)
            {
                case 1: return Encoding.GetEncoding("Windows-1252").GetString(buf, 2, leng);
                case 2: return Encoding.GetEncoding("GB2312").GetString(buf, 2, leng);
                case 3: return Encoding.Unicode.GetString(buf, 2, leng);
                default: return Encoding.UTF8.GetString(buf, 2, leng);
            }
        }
    }
}
