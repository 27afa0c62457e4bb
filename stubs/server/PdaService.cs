/*
 * Stand-in for the update-file service (WincePda_EN.pdaService.pdaService, GetDownFilesByStr) and for
 * the web server that serves the files it offers. Layout in the data folder:
 *   update/<build>/<file>   every file offered to devices of that build ("5_en", "2_en", "3_en"),
 *                           written by whoever runs the server; no folder or no file: an empty list.
 * Each file is answered as an itemDown: fileName = its name, url = http://127.0.0.1:<port>/update/<build>/<file>
 * (this server), iconIndex = 0 for a program (.exe), 1 for anything else, bz = its size and time
 * ("<bytes> bytes, yyyy-MM-dd HH:mm"). A GET of such a url answers the file's bytes.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;

namespace StandInServer
{
    public static class PdaService
    {
        const string Ns = "http://dorvator.org/";
        /// <summary>The namespace itemDown's members are written in (its XmlType).</summary>
        const string ItemNs = "http://vendor.example/";

        static string Folder(string build)
        {
            return build == "" || build.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 ? null : Path.Combine(Server.Data("update"), build);
        }

        [SoapAction(Ns + "GetDownFilesByStr")]
        public static object GetDownFilesByStr(Args a)
        {
            string build = a["miaoshu"].Trim(), dir = Folder(build);
            string[] files = dir != null && Directory.Exists(dir) ? Directory.GetFiles(dir).OrderBy(f => f).ToArray() : new string[0];
            string port = Environment.GetCommandLineArgs().Length > 1 ? Environment.GetCommandLineArgs()[1] : "18080";
            return (Action<XmlWriter>)(w =>
            {
                foreach (string f in files)
                {
                    var info = new FileInfo(f);
                    w.WriteStartElement("itemDown", Ns);
                    w.WriteElementString("fileName", ItemNs, info.Name);
                    w.WriteElementString("url", ItemNs, "http://127.0.0.1:" + port + "/update/" + Uri.EscapeDataString(build) + "/" + Uri.EscapeDataString(info.Name));
                    w.WriteElementString("iconIndex", ItemNs, info.Extension.ToLowerInvariant() == ".exe" ? "0" : "1");
                    w.WriteElementString("bz", ItemNs, info.Length + " bytes, " + info.LastWriteTime.ToString("yyyy-MM-dd HH:mm"));
                    w.WriteEndElement();
                }
            });
        }

        /// <summary>GET /update/<build>/<file>: the file's bytes.</summary>
        [HttpGet]
        public static bool Download(HttpListenerRequest req, HttpListenerResponse resp)
        {
            string[] parts = req.Url.AbsolutePath.Split('/');
            if (parts.Length != 4 || parts[1] != "update") return false;
            string dir = Folder(Uri.UnescapeDataString(parts[2])), name = Uri.UnescapeDataString(parts[3]);
            if (dir == null || name == "" || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || !File.Exists(Path.Combine(dir, name))) return false;
            byte[] data = File.ReadAllBytes(Path.Combine(dir, name));
            resp.ContentType = "application/octet-stream";
            resp.ContentLength64 = data.Length;
            resp.OutputStream.Write(data, 0, data.Length);
            resp.Close();
            return true;
        }
    }
}
