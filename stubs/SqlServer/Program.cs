// Stand-in for Microsoft SQL Server (which can't be had here): a small TDS 7.4 server on 127.0.0.1
// that runs what the project's System.Data.SqlClient code sends on MariaDB. It is no T-SQL
// interpreter: it maps names and rewrites only the T-SQL the code's own SQL text uses.
// Settings (settings.json beside the program): Port (TDS), MariaDbPort (MariaDB on 127.0.0.1).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string settingsPath = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "settings.json");
            JsonElement settings = JsonDocument.Parse(File.ReadAllText(settingsPath)).RootElement;
            int port = settings.GetProperty("Port").GetInt32();
            int mariaDbPort = settings.GetProperty("MariaDbPort").GetInt32();

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port + " (MariaDB on 127.0.0.1:" + mariaDbPort + ")");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                Thread t = new Thread(() =>
                {
                    using (client)
                    {
                        try { new TdsSession(client.GetStream(), mariaDbPort).Run(); }
                        catch (Exception e) when (e is IOException || e is EndOfStreamException || e is SocketException) { }
                        catch (Exception e) { Console.Error.WriteLine("session ended: " + e); }
                    }
                });
                t.IsBackground = true;
                t.Start();
            }
        }
    }
}
