/*
 * Reads the settings file SettingCfg.xml from the program's folder into a SettingCfgData
 * (the file is the XmlSerializer form of the class).
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Common.DataCfg
{
    public class XmlMng
    {
        /// <summary>
        /// 读取设置文件,失败时 cfg 不变,errInfo 为错误信息
        /// </summary>
        public static bool ReadCfgInfo(ref SettingCfgData cfg, ref string errInfo)
        {
            try
            {
                using (FileStream fs = new FileStream(WincePda.CommonClass.getCurPath() + "\\SettingCfg.xml", FileMode.Open, FileAccess.Read))
                {
                    cfg = (SettingCfgData)new XmlSerializer(typeof(SettingCfgData)).Deserialize(fs);
                }
                return true;
            }
            catch (Exception ex)
            {
                errInfo = ex.Message;
                return false;
            }
        }
    }
}
