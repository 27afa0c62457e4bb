/*
 * Looks up interface texts in Language.xml beside the program: <Group Name="..."> elements hold
 * <Item Code="..."> elements with one attribute per language (CN, EN). The file is read once.
 * A text may hold {0}, {1}... filled from args; a code not in the file gives the code itself.
 */
using System.IO;
using System.Xml;

namespace Common.Language
{
    public class LanguageMng
    {
        private static XmlDocument doc;

        /// <summary>
        /// 取得指定语言、组、编号的文本
        /// </summary>
        public static string GetInfo(string language, string groupName, string itemCode, params string[] args)
        {
            if (doc == null)
            {
                XmlDocument d = new XmlDocument();
                using (FileStream fs = new FileStream(WincePda.CommonClass.getCurPath() + "\\Language.xml", FileMode.Open, FileAccess.Read))
                {
                    d.Load(fs);
                }
                doc = d;
            }
            XmlElement item = doc.SelectSingleNode("/Language/Group[@Name='" + groupName + "']/Item[@Code='" + itemCode + "']") as XmlElement;
            if (item == null || !item.HasAttribute(language))
                return itemCode;
            string text = item.GetAttribute(language);
            return args.Length > 0 ? string.Format(text, args) : text;
        }
    }
}
