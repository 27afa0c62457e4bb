/*
 * Sets a shared language flag from the registry's default locale ID: false for 1033 or 1049, true
 * otherwise.
 */
using System;
using Microsoft.Win32;

namespace WincePda.EN.BluetoothManager
{
    public class Common
    {
        public static Boolean IsChinese = true;
        public static void GetLanguageType()
        {
            int nLanid;
            // If the value is absent but the key exists, the default 0 leaves IsChinese true.
            nLanid = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\nls", "DefaultLCID", 0);
            if (nLanid == 1033 || nLanid == 1049) IsChinese = false;
            else IsChinese = true;
        }
    }
}
