// Stand-in for the mail server (003 EmailSender talks raw SMTP to it): a small SMTP receiver on 127.0.0.1
// that offers AUTH LOGIN, accepts any login, and stores each message it is sent as an .eml file (the data
// as sent, after a Return-Path and one Delivered-To line per recipient) in the mail folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ServicesStandIn
{
    public class SmtpPrijem
    {
        readonly int port;
        readonly string folder;
        int broj;

        public SmtpPrijem(int port, string folder)
        {
            this.port = port;
            this.folder = folder;
        }

        public void Run()
        {
            Directory.CreateDirectory(folder);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() =>
                {
                    using (client)
                    {
                        try { Sesija(client.GetStream()); }
                        catch (Exception e) when (e is IOException || e is SocketException) { }
                        catch (Exception e) { Console.Error.WriteLine("SMTP session ended: " + e); }
                    }
                }) { IsBackground = true }.Start();
            }
        }

        void Sesija(NetworkStream s)
        {
            // Each reply goes out in one write: the client reads a reply with a single Read.
            void Odgovor(string tekst)
            {
                byte[] b = Encoding.ASCII.GetBytes(tekst.Replace("\n", "\r\n") + "\r\n");
                s.Write(b, 0, b.Length);
            }
            string from = null;
            List<string> to = new List<string>();
            Odgovor("220 localhost ESMTP");
            while (true)
            {
                byte[] linija = Linija(s);
                if (linija == null) return;
                string cmd = Encoding.ASCII.GetString(linija);
                string verb = cmd.Split(' ')[0].ToUpperInvariant();
                if (verb == "EHLO") Odgovor("250-localhost\n250-AUTH LOGIN PLAIN\n250 8BITMIME");
                else if (verb == "HELO") Odgovor("250 localhost");
                else if (verb == "AUTH")
                {
                    // Any user name and password are accepted (LOGIN asks for each; PLAIN may send them along).
                    string[] d = cmd.Split(' ');
                    if (d.Length > 1 && d[1].ToUpperInvariant() == "LOGIN")
                    {
                        if (d.Length < 3) { Odgovor("334 VXNlcm5hbWU6"); if (Linija(s) == null) return; }
                        Odgovor("334 UGFzc3dvcmQ6");
                        if (Linija(s) == null) return;
                    }
                    else if (d.Length < 3) { Odgovor("334 "); if (Linija(s) == null) return; }
                    Odgovor("235 2.7.0 Authentication successful");
                }
                else if (verb == "MAIL") { from = Adresa(cmd); to.Clear(); Odgovor("250 2.1.0 OK"); }
                else if (verb == "RCPT") { to.Add(Adresa(cmd)); Odgovor("250 2.1.5 OK"); }
                else if (verb == "DATA")
                {
                    if (from == null || to.Count == 0) { Odgovor("503 5.5.1 MAIL and RCPT first"); continue; }
                    Odgovor("354 End data with <CR><LF>.<CR><LF>");
                    MemoryStream poruka = new MemoryStream();
                    StringBuilder zaglavlje = new StringBuilder("Return-Path: <" + from + ">\r\n");
                    foreach (string t in to) zaglavlje.Append("Delivered-To: " + t + "\r\n");
                    poruka.Write(Encoding.ASCII.GetBytes(zaglavlje.ToString()));
                    while (true)
                    {
                        byte[] l = Linija(s);
                        if (l == null) return;
                        if (l.Length == 1 && l[0] == '.') break;
                        int od = l.Length > 0 && l[0] == '.' ? 1 : 0;
                        poruka.Write(l, od, l.Length - od);
                        poruka.Write(new byte[] { 13, 10 });
                    }
                    string ime = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref broj) + ".eml";
                    File.WriteAllBytes(Path.Combine(folder, ime), poruka.ToArray());
                    from = null;
                    to.Clear();
                    Odgovor("250 2.0.0 OK queued as " + ime);
                }
                else if (verb == "RSET") { from = null; to.Clear(); Odgovor("250 2.0.0 OK"); }
                else if (verb == "NOOP") Odgovor("250 2.0.0 OK");
                else if (verb == "QUIT") { Odgovor("221 2.0.0 Bye"); return; }
                else Odgovor("502 5.5.2 Command not recognized");
            }
        }

        // The address of "MAIL FROM:<a>" / "rcpt to: a".
        static string Adresa(string cmd)
        {
            string a = cmd.Substring(cmd.IndexOf(':') + 1).Trim();
            int lt = a.IndexOf('<'), gt = a.IndexOf('>');
            return lt >= 0 && gt > lt ? a.Substring(lt + 1, gt - lt - 1) : a.Split(' ')[0];
        }

        // One line without its CRLF, as bytes (the data may be in any encoding); null at the end of the stream.
        static byte[] Linija(NetworkStream s)
        {
            MemoryStream m = new MemoryStream();
            int b;
            while ((b = s.ReadByte()) != -1)
            {
                if (b == '\n')
                {
                    byte[] l = m.ToArray();
                    return l.Length > 0 && l[l.Length - 1] == '\r' ? l[..^1] : l;
                }
                m.WriteByte((byte)b);
            }
            return null;
        }
    }
}
