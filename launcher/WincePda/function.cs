/*
 * Language of the device for the configuration file: English devices (HKLM\nls DefaultLCID, read by
 * SystemHelper) use Config_EN.xml, the others Config_CN.xml.
 */
namespace WincePda
{
    public class function
    {
        /// <summary>
        /// 系统语言是否为英文
        /// </summary>
        public static bool isEnglish()
        {
            return SystemHelper.GetLanguageType() == LanguageType.EN;
        }
    }
}
