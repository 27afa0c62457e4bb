/*
 * Stand-in for the factory test-log service (WincePda_EN.pda_test_self.pda_test_log).
 * State per device, in the folder <data>/pda_test_log/<MAC>/ (MAC as the device sends it, e.g. 001122334455):
 *   log.txt     every add_log, appended: a line "[<type>] <server time>", then the log text as sent
 *   status.txt  the last test status set_pda_status received
 *   kawei.txt   the last slot (kawei) set_kawei received
 *   task.txt    the tasks get_Task hands out, one a line (written by whoever runs the server)
 *   peizhi.txt  the device's configuration get_pz_by_mac answers, the whole file as one string
 *               (written by whoever runs the server; absent: an empty answer)
 */
using System;
using System.IO;
using System.Text;

namespace StandInServer
{
    public static class PdaTestLog
    {
        const string Ns = "http://dorvator.org/";

        /// <summary>The server's current time, for the device clock.</summary>
        [SoapAction(Ns + "getSysTime")]
        public static object getSysTime(Args a)
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>Path of a state file of one device; its folder is created.</summary>
        static string File_(string mac, string name)
        {
            string dir = Path.Combine(Server.Data("pda_test_log"), mac);
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        static string Held(string mac, string name)
        {
            string p = File_(mac, name);
            return File.Exists(p) ? File.ReadAllText(p, Encoding.UTF8) : "";
        }

        [SoapAction(Ns + "add_log")]
        public static object add_log(Args a)
        {
            File.AppendAllText(File_(a["mac"], "log.txt"),
                "[" + a["type"] + "] " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n" + a["log"] + "\r\n", Encoding.UTF8);
            return "success";
        }

        [SoapAction(Ns + "set_kawei")]
        public static object set_kawei(Args a)
        {
            File.WriteAllText(File_(a["mac"], "kawei.txt"), a["kawei"], Encoding.UTF8);
            return "success";
        }

        [SoapAction(Ns + "get_Task")]
        public static object get_Task(Args a)
        {
            return Held(a["mac"], "task.txt").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        [SoapAction(Ns + "set_pda_status")]
        public static object set_pda_status(Args a)
        {
            File.WriteAllText(File_(a["mac"], "status.txt"), a["test_status"], Encoding.UTF8);
            return true;
        }

        [SoapAction(Ns + "get_pz_by_mac")]
        public static object get_pz_by_mac(Args a)
        {
            return Held(a["mac"], "peizhi.txt");
        }
    }
}
