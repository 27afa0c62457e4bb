/*
 * The fingerprint module's wrapper: the module's calls in FingerPrint.dll (the library the launcher
 * copies to \Windows), the device model as barcode_2D_soft.CommonClass reads it, and on the C3000 the
 * driver MIO1: that powers the module.
 */
using System;
using System.Runtime.InteropServices;

namespace CeControlLib
{
    public class publicClass
    {
        /// <summary>
        /// 与 barcode_2D_soft.CommonClass.PDADeviceType 顺序相同
        /// </summary>
        public enum PDADeviceType
        {
            /// <summary>
            /// The order matters: GetSystemVersion casts the library's number, so C5000 is 0, C3000
            /// 1, C2000 2 and Unknown 3.
            /// </summary>
            C5000, C3000, C2000, Unknown
        }
        /// <summary>
        /// Stays Unknown until GetSystemVersion runs.
        /// </summary>
        public static PDADeviceType pdaDeviceType = PDADeviceType.Unknown;

        /// <summary>
        /// 读取设备型号
        /// </summary>
        public static PDADeviceType GetSystemVersion()
        {
            pdaDeviceType = (PDADeviceType)WincePda.EN.barcode_2D_soft.CommonClass.GetSystemVersion();
            return pdaDeviceType;
        }

        /// <summary>
        /// Shared by GetHANDLE and PowerON, so GetHANDLE must succeed before PowerON writes through
        /// it.
        /// </summary>
        private static IntPtr hMio = IntPtr.Zero;

        /// <summary>
        /// 打开 MIO1 驱动(C3000 指纹模块电源)
        /// </summary>
        public static bool GetHANDLE()
        {
            // 0xC0000000 asks for read and write access, share 0 opens the device exclusively, and
            // 3 (OPEN_EXISTING) opens it only if it already exists.
            hMio = CreateFile("MIO1:", 0xC0000000, 0, IntPtr.Zero, 3, 0, IntPtr.Zero);
            // CreateFile reports failure as INVALID_HANDLE_VALUE, which is -1 and not zero, so
            // that value is what this compares against.
            return hMio != new IntPtr(-1);
        }

        /// <summary>
        /// 打开指纹模块电源
        /// </summary>
        public static bool PowerON()
        {
            int written = 0;
            // Writes the single byte 1 to the driver; written receives the byte count the call
            // reports, and the bool result is returned unchanged.
            return WriteFile(hMio, new byte[] { 1 }, 1, ref written, IntPtr.Zero);
        }

        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateFile(string name, uint access, int share, IntPtr security, int creation, int flags, IntPtr template);
        [DllImport("coredll.dll")]
        private static extern bool WriteFile(IntPtr handle, byte[] buffer, int length, ref int written, IntPtr overlapped);

        /// <summary>
        /// Every call of the module returns bool. An int[] argument is passed as a pointer to its
        /// first element, so a one-element array lets the native code hand back a value such as a
        /// page id, score or count.
        /// </summary>
        [DllImport("FingerPrint.dll")]
        public static extern bool EMFingerInit(int port, int baud);
        [DllImport("FingerPrint.dll")]
        public static extern bool EMFingerFree();
        [DllImport("FingerPrint.dll")]
        public static extern bool EMGetImage();
        [DllImport("FingerPrint.dll")]
        public static extern bool EMGenChar(int buffer);
        [DllImport("FingerPrint.dll")]
        public static extern bool EMRegModel();
        [DllImport("FingerPrint.dll")]
        public static extern bool EMStorChar(int buffer, int pageId);
        [DllImport("FingerPrint.dll")]
        public static extern bool EMUpChar(int buffer, byte[] data);
        [DllImport("FingerPrint.dll")]
        public static extern bool EMDownChar(int buffer, byte[] data);
        [DllImport("FingerPrint.dll")]
        public static extern bool EMSearch(int buffer, int start, int count, int[] pageId, int[] score);
        [DllImport("FingerPrint.dll")]
        public static extern bool EMEmpty();
        [DllImport("FingerPrint.dll")]
        public static extern bool EMValidTempleteNum(int[] count);
        /// <summary>
        /// CharSet.Unicode passes path to the native code as a UTF-16 string.
        /// </summary>
        [DllImport("FingerPrint.dll", CharSet = CharSet.Unicode)]
        public static extern bool EMUpImage(int mode, string path, int[] length);
    }
}
