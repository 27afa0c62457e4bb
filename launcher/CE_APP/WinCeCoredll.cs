/*
 * The Windows CE taskbar (window class HHTaskBar), shown and hidden through coredll.
 */
using System;
using System.Runtime.InteropServices;

namespace CE_APP
{
    public class WinCeCoredll
    {
        /// <summary>
        /// The Win32 nCmdShow value that shows a window at its current size and position.
        /// </summary>
        private const int SW_SHOW = 5;

        [DllImport("coredll.dll", EntryPoint = "FindWindowW", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("coredll.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// 显示任务栏
        /// </summary>
        public static void ShowTaskBar()
        {
            // Matches the window by class only; a null window name accepts any title.
            IntPtr hTaskBar = FindWindow("HHTaskBar", null);
            // IntPtr.Zero means no such window exists; nothing is shown and no error is reported.
            if (hTaskBar != IntPtr.Zero)
            {
                ShowWindow(hTaskBar, SW_SHOW);
            }
        }
    }
}
