/*
 * Injects simulated key presses through the Windows CE keybd_event call. SendKey sends a full
 * keystroke, the Shift helpers split press and release so other keys can be sent while Shift is
 * held, and SendUp sends only a release.
 */
using System.Runtime.InteropServices;            

namespace CE_APP
{
    public class Keyboard
    {
        [DllImport("Coredll", EntryPoint = "keybd_event")]
        private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

        public static void SendKey(VK key)
        {
            byte v = (byte)key;
            // Flag 0 presses the key and flag 2 (key-up) releases it, so the pair makes one
            // complete keystroke.
            keybd_event(v, 1, 0, 0);
            keybd_event(v, 1, 2, 0);
        }
         public static void SendKey(byte byt_key)
        {
            keybd_event(byt_key, 1, 0, 0);
            keybd_event(byt_key, 1, 2, 0);
        }
         //按下SHIFT 键 
         public static void Shift_Key_Down()
         {
             keybd_event(0x10, 0, 0, 0);
         }
         //松开SHIFT 键
         public static void Shift_Key_Up()
         {
             keybd_event(0x10, 0, 0x02, 0);
         }

        public static void SendCapsLock()
        {
          keybd_event(0x14, 0, 0, 0);
          keybd_event(0x14, 0, 0x02, 0);
        }

        public static void SendUp(VK key)
        {
        byte v = (byte)key;
        keybd_event(v, 1, 0x02, 0);
        }
    }
}
