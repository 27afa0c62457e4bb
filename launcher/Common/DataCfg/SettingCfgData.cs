/*
 * The program's settings as kept in SettingCfg.xml beside the program (read by XmlMng).
 */
namespace Common.DataCfg
{
    public class SettingCfgData
    {
        /// <summary>
        /// 界面语言(语言文件中的语言名,如 CN、EN)
        /// </summary>
        public string Language = "";
    }
}
