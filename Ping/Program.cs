/*
 * Allows one running copy: Main tests a named kernel event and opens FormMain only if that event
 * was still signaled.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PingTest
{
    static class Program
    {
        [DllImport("coredll.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CreateEvent(IntPtr lpEventAttributes, [MarshalAs(UnmanagedType.Bool)] Boolean bManualReset, [MarshalAs(UnmanagedType.Bool)] Boolean bInitialState, [MarshalAs(UnmanagedType.LPWStr)] String lpName);      //声明函数库
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern int WaitForSingleObject(IntPtr Handle, int Wait);   //声明函数库

        [MTAThread]
        static void Main()
        {
            // The event is auto-reset and starts signaled, so a later process gets the same event,
            // which the first process's wait has already cleared.
            IntPtr stateEvent = CreateEvent(IntPtr.Zero, false, true, "pingTest");//创建内核事件  
            // A zero timeout polls without blocking; 0 means the event was signaled, so only the
            // first caller sees it.
            int waitResult = WaitForSingleObject(stateEvent, 0);                     //判断事件否存在
            if (waitResult != 0)
            {
                MessageBox.Show("Programs are running!");
                return;
            }
            Application.Run(new FormMain());
        }
    }
}
