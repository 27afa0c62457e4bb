/*
 * Stand-in for the vendor's web services. The programs keep the URLs their SOAP proxies name; the run
 * sets http_proxy to this server, so every call arrives here with its original URL and is answered by
 * its SOAPAction. Each operation is a static method marked [SoapAction("...")] in one class per service
 * (the files beside this one); it takes the call's arguments by name and returns what the proxy reads:
 * a string, number or bool, a string[], a DataTable (written with its own IXmlSerializable.WriteXml:
 * schema + diffgram), or an Action<XmlWriter> for anything else. GET requests go to [HttpGet] methods.
 * State is kept in files under the data folder given on the command line.
 *
 *   mono StandInServer.exe <port> <data folder>
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace StandInServer
{
    [AttributeUsage(AttributeTargets.Method)]
    public class SoapActionAttribute : Attribute
    {
        public readonly string Action;
        public SoapActionAttribute(string action) { Action = action; }
    }

    /// <summary>A GET handler: (request, response) -> true when it answered.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class HttpGetAttribute : Attribute { }

    /// <summary>The arguments of one call, by parameter name ("" when absent).</summary>
    public class Args
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>();
        public Args(XElement call)
        {
            foreach (XElement e in call.Elements()) values[e.Name.LocalName] = e.Value;
        }
        public string this[string name] { get { string v; return values.TryGetValue(name, out v) ? v : ""; } }
        public int Int(string name) { int v; int.TryParse(this[name], out v); return v; }
    }

    public static class Server
    {
        /// <summary>Folder where the services keep their state.</summary>
        public static string DataDir = ".";

        static readonly Dictionary<string, MethodInfo> actions = new Dictionary<string, MethodInfo>();
        static readonly List<MethodInfo> gets = new List<MethodInfo>();

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            DataDir = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "standin-server");
            Directory.CreateDirectory(DataDir);
            foreach (MethodInfo m in typeof(Server).Assembly.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public)))
            {
                var a = m.GetCustomAttribute<SoapActionAttribute>();
                if (a != null) actions[a.Action] = m;
                if (m.GetCustomAttribute<HttpGetAttribute>() != null) gets.Add(m);
            }
            var listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            Console.WriteLine("stand-in server on port " + port + ", data in " + DataDir);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try { Handle(ctx); }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch { }
                }
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            Console.WriteLine(req.HttpMethod + " " + req.RawUrl + " " + req.Headers["SOAPAction"]);
            if (req.HttpMethod == "GET")
            {
                foreach (MethodInfo m in gets)
                    if ((bool)m.Invoke(null, new object[] { req, ctx.Response })) return;
                ctx.Response.StatusCode = 404;
                ctx.Response.Close();
                return;
            }
            string action = (req.Headers["SOAPAction"] ?? "").Trim('"');
            MethodInfo op;
            if (!actions.TryGetValue(action, out op))
            {
                ctx.Response.StatusCode = 404;
                ctx.Response.Close();
                return;
            }
            XElement call = XDocument.Load(req.InputStream).Descendants(XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/")).First().Elements().First();
            object result;
            lock (actions) result = op.Invoke(null, new object[] { new Args(call) });
            Reply(ctx.Response, call.Name, result);
        }

        static void Reply(HttpListenerResponse resp, XName call, object result)
        {
            var ms = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                const string soap = "http://schemas.xmlsoap.org/soap/envelope/";
                w.WriteStartElement("soap", "Envelope", soap);
                w.WriteStartElement("Body", soap);
                w.WriteStartElement(call.LocalName + "Response", call.NamespaceName);
                w.WriteStartElement(call.LocalName + "Result", call.NamespaceName);
                WriteValue(w, result, call.NamespaceName);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
            resp.ContentType = "text/xml; charset=utf-8";
            resp.ContentLength64 = ms.Length;
            resp.OutputStream.Write(ms.ToArray(), 0, (int)ms.Length);
            resp.Close();
        }

        static void WriteValue(XmlWriter w, object result, string ns)
        {
            if (result == null) return;
            if (result is DataTable) ((IXmlSerializable)result).WriteXml(w);
            else if (result is Action<XmlWriter>) ((Action<XmlWriter>)result)(w);
            else if (result is string[]) foreach (string s in (string[])result) w.WriteElementString("string", ns, s);
            else if (result is bool) w.WriteString(XmlConvert.ToString((bool)result));
            else w.WriteString(Convert.ToString(result, System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>Path of a state file of the services.</summary>
        public static string Data(string name)
        {
            return Path.Combine(DataDir, name);
        }
    }
}
