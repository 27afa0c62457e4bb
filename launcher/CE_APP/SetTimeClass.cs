/*
 * Sets the device clock through coredll SetLocalTime.
 */
using System.Runtime.InteropServices;

namespace CE_APP
{
    public class SetTimeClass
    {
        /// <summary>
        /// Sequential layout and this field order match the Win32 SYSTEMTIME that SetLocalTime
        /// reads; setTime leaves wDayOfWeek and wMilliseconds at 0.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        [DllImport("coredll.dll")]
        private static extern bool SetLocalTime(ref SYSTEMTIME lpSystemTime);

        /// <summary>
        /// 设置系统时间，成功返回1，失败返回0
        /// </summary>
        public static int setTime(int year, int month, int day, int hour, int minute, int second)
        {
            SYSTEMTIME st = new SYSTEMTIME();
            // Each int is cast to ushort unchecked, so a value outside 0..65535 wraps, e.g. -1
            // becomes 65535.
            st.wYear = (ushort)year;
            st.wMonth = (ushort)month;
            st.wDay = (ushort)day;
            st.wHour = (ushort)hour;
            st.wMinute = (ushort)minute;
            st.wSecond = (ushort)second;
            // The values are read as local time, so the device's time-zone setting decides the UTC
            // time that is stored.
            return SetLocalTime(ref st) ? 1 : 0;
        }
    }
}
