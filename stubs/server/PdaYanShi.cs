/*
 * Stand-in for the demo cloud service (WincePda_EN.pdaYanShi.pdaYanShi). A phone number gets one
 * cloud (backup) per day; a cloud keeps one record per barcode, the last upload wins. State in the
 * data folder, tab-separated lines:
 *   yanshi_clouds.txt  ID, phone, day (yyyy-MM-dd)
 *   yanshi_logs.txt    ID, cloud ID, count, barcode
 *   peizhi/<MAC>.txt   the device configuration of that MAC address (its whole text), as the
 *                      vendor binds it; get_pda_peizhi answers with an empty table when there is none.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace StandInServer
{
    public static class PdaYanShi
    {
        const string Ns = "http://tempuri.org/";
        /// <summary>Free users see the backups of the last 30 days.</summary>
        const int FreeDays = 30;
        /// <summary>Records answered per get_cloudlog call.</summary>
        const int Page = 20;

        static List<string[]> Read(string file)
        {
            string p = Server.Data(file);
            return File.Exists(p) ? File.ReadAllLines(p).Where(l => l != "").Select(l => l.Split('\t')).ToList() : new List<string[]>();
        }

        static void Write(string file, List<string[]> rows)
        {
            File.WriteAllLines(Server.Data(file), rows.Select(r => string.Join("\t", r)));
        }

        static int NextId(List<string[]> rows)
        {
            return rows.Count == 0 ? 1 : rows.Max(r => int.Parse(r[0])) + 1;
        }

        /// <summary>The phone number's cloud of today, made on its first upload of the day.</summary>
        [SoapAction(Ns + "get_cloudid")]
        public static object get_cloudid(Args a)
        {
            string phone = a["phone"].Trim(), day = DateTime.Today.ToString("yyyy-MM-dd");
            if (phone == "") return "";
            List<string[]> clouds = Read("yanshi_clouds.txt");
            string[] cloud = clouds.FirstOrDefault(c => c[1] == phone && c[2] == day);
            if (cloud == null)
            {
                cloud = new[] { NextId(clouds).ToString(), phone, day };
                clouds.Add(cloud);
                Write("yanshi_clouds.txt", clouds);
            }
            return cloud[0];
        }

        [SoapAction(Ns + "add_cloudLogById")]
        public static object add_cloudLogById(Args a)
        {
            string cloudid = a["cloudid"], barcode = a["barcode"];
            if (barcode == "" || !Read("yanshi_clouds.txt").Any(c => c[0] == cloudid)) return false;
            List<string[]> logs = Read("yanshi_logs.txt");
            string[] log = logs.FirstOrDefault(l => l[1] == cloudid && l[3] == barcode);
            if (log == null)
                logs.Add(new[] { NextId(logs).ToString(), cloudid, a.Int("num").ToString(), barcode });
            else
                log[2] = a.Int("num").ToString();
            Write("yanshi_logs.txt", logs);
            return true;
        }

        /// <summary>The phone number's backups ("ID", "riqi"), oldest first.</summary>
        [SoapAction(Ns + "get_dt_cloudid")]
        public static object get_dt_cloudid(Args a)
        {
            var dt = new DataTable("cloud");
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("riqi", typeof(string));
            string phone = a["phone"].Trim(), since = DateTime.Today.AddDays(-FreeDays).ToString("yyyy-MM-dd");
            foreach (string[] c in Read("yanshi_clouds.txt"))
                if (c[1] == phone && string.CompareOrdinal(c[2], since) >= 0)
                    dt.Rows.Add(int.Parse(c[0]), c[2]);
            return dt;
        }

        /// <summary>The cloud's records with an ID above num, ascending, a page at a time.</summary>
        [SoapAction(Ns + "get_cloudlog")]
        public static object get_cloudlog(Args a)
        {
            var dt = new DataTable("cloudlog");
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("barcode", typeof(string));
            dt.Columns.Add("num", typeof(int));
            int after = a.Int("num");
            foreach (string[] l in Read("yanshi_logs.txt").Where(l => l[1] == a["cloudid"] && int.Parse(l[0]) > after)
                         .OrderBy(l => int.Parse(l[0])).Take(Page))
                dt.Rows.Add(int.Parse(l[0]), l[3], int.Parse(l[2]));
            return dt;
        }

        /// <summary>The configuration bound to the MAC address: column 1 of the one row.</summary>
        [SoapAction(Ns + "get_pda_peizhi")]
        public static object get_pda_peizhi(Args a)
        {
            var dt = new DataTable("peizhi");
            dt.Columns.Add("mac", typeof(string));
            dt.Columns.Add("peizhi", typeof(string));
            string mac = a["mac"].Trim(), p = Server.Data(Path.Combine("peizhi", mac + ".txt"));
            if (mac != "" && mac.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && File.Exists(p))
                dt.Rows.Add(mac, File.ReadAllText(p).Trim());
            return dt;
        }
    }
}
