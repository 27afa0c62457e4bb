/*
 * Stand-in for the factory test service of the "auto" test forms (WincePda_EN.auto.auto_baseWebClass).
 * <data>/test_number.txt holds the planned number of test rounds per item, a line "<item>=<count>"
 * each (items "2D", "2D_Soft", "14443A"); an item without a line answers 0 (not set).
 */
using System.IO;
using System.Linq;

namespace StandInServer
{
    public static class AutoBaseWeb
    {
        [SoapAction("http://dorvator.org/Read_Test_Number")]
        public static object Read_Test_Number(Args a)
        {
            string p = Server.Data("test_number.txt");
            if (!File.Exists(p)) return 0;
            string line = File.ReadAllLines(p).FirstOrDefault(l => l.Split('=')[0].Trim() == a["item"]);
            int n;
            return line != null && int.TryParse(line.Substring(line.IndexOf('=') + 1).Trim(), out n) ? n : 0;
        }
    }
}
