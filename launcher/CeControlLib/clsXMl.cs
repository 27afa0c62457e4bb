/*
 * The fingerprint users: page id -> user name, kept in an XML file (\windows\userid.xml) as
 * <users><user id="1" name="..." /></users>.
 */
using System.IO;
using System.Xml;

namespace CeControlLib
{
    public class clsXMl
    {
        /// <summary>
        /// Public and static, so changing it redirects every later load and save.
        /// </summary>
        public static string fileName = "\\windows\\userid.xml";

        /// <summary>
        /// 创建空的用户记录文件
        /// </summary>
        public static void CreateXmlConfigFile()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            // users becomes the document element that AddXmlNode, removedItem and Find work under.
            doc.AppendChild(doc.CreateElement("users"));
            Save(doc);
        }

        /// <summary>
        /// 添加用户记录
        /// </summary>
        public static void AddXmlNode(string name, string id)
        {
            // Each call reads the whole file and writes it back; the file must already exist,
            // since Load opens it with FileMode.Open. A duplicate id is appended as a second user
            // element.
            XmlDocument doc = Load();
            XmlElement user = doc.CreateElement("user");
            user.SetAttribute("id", id);
            user.SetAttribute("name", name);
            doc.DocumentElement.AppendChild(user);
            Save(doc);
        }

        /// <summary>
        /// 移除该ID的用户记录
        /// </summary>
        public static void removedItem(string id)
        {
            XmlDocument doc = Load();
            XmlNode user;
            // Find searches afresh after each removal, so every element with this id goes, not
            // only the first, and nothing is removed from a list while it is being enumerated;
            // Save runs even when none matched.
            while ((user = Find(doc, id)) != null)
                doc.DocumentElement.RemoveChild(user);
            Save(doc);
        }

        /// <summary>
        /// 该ID的用户名称，没有记录时返回空串
        /// </summary>
        public static string GetName(string id)
        {
            XmlElement user = Find(Load(), id);
            // With duplicate ids, the first match in document order gives the name.
            return user == null ? "" : user.GetAttribute("name");
        }

        private static XmlElement Find(XmlDocument doc, string id)
        {
            // GetElementsByTagName searches all descendants, not only the direct children of
            // users.
            foreach (XmlElement user in doc.DocumentElement.GetElementsByTagName("user"))
                if (user.GetAttribute("id") == id) return user;
            return null;
        }

        private static XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                doc.Load(fs);
            return doc;
        }

        private static void Save(XmlDocument doc)
        {
            // FileMode.Create truncates an existing file, so the saved document replaces it
            // completely.
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                doc.Save(fs);
        }
    }
}
