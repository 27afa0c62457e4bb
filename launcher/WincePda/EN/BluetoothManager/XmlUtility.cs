using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace WincePda.EN.BluetoothManager
{
    /// <summary>
    /// 蓝牙设备历史记录(地址 -> 名称),保存在程序目录的XML文件中
    /// </summary>
    public class XmlUtility
    {
        public static Dictionary<string, string> DevicesRecord = new Dictionary<string, string>();

        private static string FileName
        {
            get { return Path.Combine(WincePda.CommonClass.getCurPath(), "BluetoothDevices.xml"); }
        }

        /// <summary>
        /// 读取历史记录
        /// </summary>
        public static void InitializeConfig()
        {
            DevicesRecord.Clear();
            if (!File.Exists(FileName))
                return;
            XmlDocument doc = new XmlDocument();
            using (FileStream fs = File.OpenRead(FileName))
                doc.Load(fs);
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("Device"))
                DevicesRecord[e.GetAttribute("Address")] = e.GetAttribute("Name");
        }

        /// <summary>
        /// 记录当前设备,同一地址只保留一条
        /// </summary>
        public static void AddCurrentRecord(string name, string address)
        {
            DevicesRecord[address] = name;
        }

        /// <summary>
        /// 保存历史记录
        /// </summary>
        public static void SaveDeviecs()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Devices");
            doc.AppendChild(root);
            foreach (KeyValuePair<string, string> d in DevicesRecord)
            {
                XmlElement e = doc.CreateElement("Device");
                e.SetAttribute("Address", d.Key);
                e.SetAttribute("Name", d.Value);
                root.AppendChild(e);
            }
            using (FileStream fs = File.Create(FileName))
                doc.Save(fs);
        }
    }
}
