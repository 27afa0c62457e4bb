/*
 * Keeps a list of items (text, path and image index) in an XML configuration file chosen by the
 * device language. GetRootNode loads the file into one shared XmlDocument, AddXmlNode edits that
 * document, and xmlSave writes it back. A save therefore writes whatever the last GetRootNode call
 * loaded. If the file does not exist, AddXmlNode first writes a new one containing a Root element
 * with a pda entry.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using WincePda;
using System.Xml;

namespace WincePda
{
    public class clsXMl
    {
        /// <summary>
        /// Holds the document last loaded by GetRootNode, and every method works on it.
        /// </summary>
        static XmlDocument xmlDoc = new XmlDocument();
        public static string fileName = string.Empty;

        public static string fileNameCN = "Flash Disk\\测试程序\\Config_CN.xml";
        public static string fileNameEN = @"\Flash Disk\AppCenter\Config_EN.xml";

        public static bool YuYan_isEnglish = false;

        // 配置文件名在首次使用前即确定(与GetRootNode读取的文件相同)
        static clsXMl()
        {
            fileName = function.isEnglish() ? fileNameEN : fileNameCN;
        }

        /// <summary>
        /// 获得根节点
        /// </summary>
        /// <returns></returns>
        public static XmlNode GetRootNode()
        {
            // The language is read again on each call, so fileName follows a language change made
            // after the static constructor ran.
            if(function.isEnglish())
                fileName = fileNameEN;
            else
                fileName = fileNameCN;
            // Returns without loading, so xmlDoc still holds any earlier document.
            if (!File.Exists(fileName))
            {
                return null;
            }
            // With a null resolver, no external DTDs or entities are fetched while loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(fileName);
            return xmlDoc.DocumentElement;
        }
        /// <summary>
        /// 保存文档
        /// </summary>
        public static void xmlSave()
        {
            xmlDoc.Save(fileName);
        }

        #region 增
        /// <summary>
        /// 第一次时创建配置文件
        /// </summary>
        public static void CreateXmlConfigFile(string pda_type)
        {
            // Overwrites any existing file at fileName. The new root holds one pda element whose
            // text is pda_type.
            XmlTextWriter xmlWrite = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
            xmlWrite.Formatting = Formatting.Indented;
            #region 创建根节点
            xmlWrite.WriteStartDocument();
            xmlWrite.WriteStartElement("Root");
            xmlWrite.WriteStartElement("pda");
            xmlWrite.WriteString(pda_type);
            xmlWrite.WriteEndElement();
            xmlWrite.WriteEndElement();
            xmlWrite.Close();
            xmlWrite = null;
            GC.Collect();
            #endregion
        }

        /// <summary>
        /// 添加节点
        /// </summary>
        /// <param name="name"></param>
        /// <param name="path"></param>
        /// <param name="imageIndex"></param>
        public static void AddXmlNode(string name, string path, int imageIndex)
        {
            XmlNode root = clsXMl.GetRootNode();
            // 当前语言的配置文件还不存在时先创建
            if (root == null)
            {
                // The pda entry is always "EN", even when fileName points to the Chinese file.
                CreateXmlConfigFile("EN");
                root = clsXMl.GetRootNode();
            }
            XmlElement xmlElement1 = xmlDoc.CreateElement("Item");

            //添加Text
            XmlElement xe1 = xmlDoc.CreateElement("Text");
            xe1.InnerText = name;
            xmlElement1.AppendChild(xe1);

            //添加路径
            XmlElement xe2 = xmlDoc.CreateElement("path");
            xe2.InnerText = path;
            xmlElement1.AppendChild(xe2);

            //添加 图片索引
            XmlElement xe3 = xmlDoc.CreateElement("imageIndex");
            xe3.InnerText = imageIndex.ToString();
            xmlElement1.AppendChild(xe3);

            // Each call appends after the existing children, so adding the same name twice gives
            // two Item elements.
            root.AppendChild(xmlElement1);
            xmlSave();
        }
        #endregion
    }
}
