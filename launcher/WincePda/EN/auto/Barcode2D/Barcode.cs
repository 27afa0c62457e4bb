/*
 * The 2D scan engine of the handheld (DeviceAPI.dll), as the auto 2D test form uses it: power it up,
 * read one barcode's raw bytes, power it down.
 */
using System;
using System.Runtime.InteropServices;

namespace WincePda.EN.auto.Barcode2D
{
    class Barcode
    {
        [DllImport("DeviceAPI.dll")]
        extern static bool Barcode2D_init();
        [DllImport("DeviceAPI.dll")]
        extern static int Barcode2D_scan(byte[] pszData, int iLenData);
        [DllImport("DeviceAPI.dll")]
        extern static void Barcode2D_free();

        /// <summary>
        /// 打开二维扫描模块
        /// </summary>
        public static bool InitModule()
        {
            return Barcode2D_init();
        }

        /// <summary>
        /// 关闭二维扫描模块
        /// </summary>
        public static void FreeModule()
        {
            Barcode2D_free();
        }

        /// <summary>
        /// 扫描一次，条码数据从buf[0]开始存放，返回数据长度(没有读到条码时为0)
        /// </summary>
        public static int scan_data(ref byte[] buf)
        {
            int size = Barcode2D_scan(buf, buf.Length);
            return size > 0 ? size : 0;
        }
    }
}
