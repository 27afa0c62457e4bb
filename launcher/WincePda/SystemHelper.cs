/*
 * The handheld's model and language, read from the registry as the device keeps them:
 * HKLM\ControlPanel\SystemVersion ProductType and HKLM\nls DefaultLCID.
 */
using Microsoft.Win32;

namespace WincePda
{
    /// <summary>
    /// Both static fields are filled when the class is first used. Each call to a Get method also
    /// overwrites its field.
    /// </summary>
    public class SystemHelper
    {
        /// <summary>
        /// 当前设备型号(类加载时即读取)
        /// </summary>
        public static DeviceType CurrentDeviceType = GetDeviceType();

        /// <summary>
        /// 当前系统语言
        /// </summary>
        public static LanguageType languaeType = GetLanguageType();

        /// <summary>
        /// 读取设备型号
        /// </summary>
        public static DeviceType GetDeviceType()
        {
            // If the ProductType value is missing, the default "C5" is returned, which gives
            // C5000. If the key is missing or the value is not a string, the result is null, which
            // gives UnKown.
            string regkey = Registry.GetValue(@"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion", "ProductType", "C5") as string;
            // The comparison is exact and case-sensitive, so "c5" gives UnKown.
            if (regkey == "C3")
                CurrentDeviceType = DeviceType.C3000;
            else if (regkey == "C2")
                CurrentDeviceType = DeviceType.C2000;
            else if (regkey == "C5")
                CurrentDeviceType = DeviceType.C5000;
            else if (regkey == "iPDA1")
                CurrentDeviceType = DeviceType.iPDA1;
            else if (regkey == "iPad")
                CurrentDeviceType = DeviceType.iPad;
            else if (regkey == "iPDA1s")
                CurrentDeviceType = DeviceType.iPDA1s;
            else
                CurrentDeviceType = DeviceType.UnKown;
            return CurrentDeviceType;
        }

        /// <summary>
        /// 读取系统语言(1033、1049为英文)
        /// </summary>
        public static LanguageType GetLanguageType()
        {
            object lcid = Registry.GetValue(@"HKEY_LOCAL_MACHINE\nls", "DefaultLCID", 0);
            // A value that is not an int, such as a string, counts as 0.
            int nLanid = lcid is int ? (int)lcid : 0;
            // Only LCIDs 1033 and 1049 count as EN. For example, 2052 or a missing value (0) gives
            // CN.
            languaeType = (nLanid == 1033 || nLanid == 1049) ? LanguageType.EN : LanguageType.CN;
            return languaeType;
        }
    }
}
