/*
 * Holds paired interface strings for the barcode screens. Every array keeps the Chinese text at
 * index 0 and the English text at index 1, so a caller chooses the language by index. The fields
 * are public, static and assignable, so any code can replace a whole pair at run time.
 */
using System;

namespace WincePda.EN
{
    public class BarcodeText
    {
        #region 条码
        public static string[] Form1D_Text = { "一维条码", "Barcode_1D" };
        public static string[] Form2D_Text = { "二维条码", "Barcode_2D" };

        public static string[] ContinScanText = { "连续扫描", "Continuously" };
        public static string[] ComparionText = { "比对扫描", "Comparion" };
        public static string[] IntervalText = { "间隔扫描", "interval" };
        public static string[] SecondText = { "毫秒", "ms" };
        public static string[] ContentText = { "条码内容", "Barcode content" };
        public static string[] ReadTimesText = { "扫描次数", "Scan Times:" };
        public static string[] SuccessTimesText = { "成功次数", "Success Times:" };
        public static string[] FailureTimesText = { "失败次数", "Failure Times:" };
        public static string[] ScanText = { "扫描", "Scan" };
        /// <summary>
        /// The embedded \n makes the prompt show as two lines in a message box, in both languages.
        /// </summary>
        public static string[] WhetherScanText = { "是否开始连续扫描条码？\n确认时间间隔以及上次测试次数已记录。",
                                                   "Whether to start scanned continuously the barcode？\n" +
                                                   "Confirm time intervals and the last test times already records."
                                                 };
        public static string[] NoteText = { "提示", "Note" };
        public static string[] ModleText_2 = { "模式：连续扫描", "Scanned continuously" };
        public static string[] ModleText_1 = { "模式：单一扫描", "Mode：Single scan" };
        #endregion
    }
}
