// Stand-ins for outside servers the code calls, which can't be had here: the SOAP services
// albeno.web.select (WebSelect.cs) and albeno.wpos.server (WposServer.cs) on one HTTP port, and an SMTP
// receiver (SmtpPrijem.cs) that stores each message it is sent as an .eml file.
// Settings (settings.json, path given as the first argument): HttpPort, SmtpPort, MailFolder (relative to
// the repository root), WposConnectionString (the database of the wpos server, on the SQL Server stand-in).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Xml.Linq;

namespace ServicesStandIn
{
    public static class Program
    {
        public static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        public static int Main(string[] args)
        {
            string settingsPath = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "settings.json"));
            JsonElement settings = JsonDocument.Parse(File.ReadAllText(settingsPath)).RootElement;
            int httpPort = settings.GetProperty("HttpPort").GetInt32();
            int smtpPort = settings.GetProperty("SmtpPort").GetInt32();
            string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(settingsPath), "..", ".."));
            string mailFolder = Path.Combine(root, settings.GetProperty("MailFolder").GetString());
            WposServer wpos = new WposServer(settings.GetProperty("WposConnectionString").GetString());

            new Thread(() => new SmtpPrijem(smtpPort, mailFolder).Run()) { IsBackground = true }.Start();

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
            listener.Start();
            Console.WriteLine("albeno.web.select and albeno.wpos.server on http://127.0.0.1:" + httpPort + "/, SMTP on 127.0.0.1:" + smtpPort + " into " + mailFolder);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try { Answer(ctx, wpos); }
                    catch (Exception e) { Console.Error.WriteLine("request failed: " + e); }
                    finally { ctx.Response.Close(); }
                });
            }
        }

        static void Answer(HttpListenerContext ctx, WposServer wpos)
        {
            string path = ctx.Request.Url.AbsolutePath.ToLowerInvariant();
            if (ctx.Request.HttpMethod != "POST" ||
                path != "/albeno.web.select/service.asmx" && path != "/albeno.wpos.server/service.asmx")
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            XElement body;
            XElement answer;
            int status = 200;
            try
            {
                XDocument request = XDocument.Load(ctx.Request.InputStream);
                body = request.Root.Element(Soap + "Body").Elements().First();
                answer = path.StartsWith("/albeno.web.select/") ? WebSelect.Answer(body) : wpos.Answer(body);
            }
            catch (Exception e)
            {
                // A request the service can't read gets a SOAP fault, as ASP.NET web services give.
                status = 500;
                answer = new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Client"),
                    new XElement("faultstring", e.Message));
            }
            XDocument reply = new XDocument(new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XAttribute(XNamespace.Xmlns + "xsi", "http://www.w3.org/2001/XMLSchema-instance"),
                new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
                new XElement(Soap + "Body", answer)));
            byte[] bytes = new UTF8Encoding(false).GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + reply.ToString(SaveOptions.DisableFormatting));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
