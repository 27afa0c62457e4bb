/*
 * Looks up localized text through LanguageMng, using the language from a settings file that is
 * read once on the first lookup. The settings sit in static fields shared by every instance, and
 * an instance only binds a group name so its callers pass just the item code.
 */
using Common.Language;
using Common.DataCfg;
using System.Windows.Forms;

namespace WincePda.Chinese
{
    public class LngCommon
    {
        public static SettingCfgData cfg = new SettingCfgData();
        public static bool isFirst = true;

        private string GroupName = "";
        public LngCommon(string groupName)
        {
            GroupName = groupName;
        }

        public string GetInfo(string itemCode, params string[] args)
        {
            return GetInfo(GroupName, itemCode, args);
        }

        public static string GetInfo(string groupName, string itemCode, params string[] args)
        {
            // The flag is cleared whatever ReadCfgInfo reports in errInfo, so the file is never
            // read again and cfg keeps whatever the first read left in it.
            if (isFirst)
            {
                string errInfo = "";
                Common.DataCfg.XmlMng.ReadCfgInfo(ref cfg, ref errInfo);
                isFirst = false;
            }

            return LanguageMng.GetInfo(cfg.Language, groupName, itemCode, args);
        }
    }
}
