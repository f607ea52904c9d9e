using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests.Zajednicko
{
    /// <summary>
    /// Shared by the test projects that need the database (each links this file): starts it with
    /// stubs/SqlServer/start.sh when the SQL Server stand-in or the services stand-in (stubs/Services) does not
    /// answer, and gives the SQL Server stand-in's port.
    /// </summary>
    public static class PokretanjeBaze
    {
        public static int Pokreni()
        {
            string koren = Koren();
            int port = Podesavanje("SqlServer", "Port");
            if (!Slusa(port) || !Slusa(Podesavanje("Services", "HttpPort")))
            {
                Process p = Process.Start(new ProcessStartInfo("bash", "stubs/SqlServer/start.sh") { WorkingDirectory = koren, UseShellExecute = false });
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
            return port;
        }

        /// <summary>A number from a stand-in's settings (stubs/{stub}/settings.json).</summary>
        public static int Podesavanje(string stub, string naziv)
        {
            string podesavanja = File.ReadAllText(Path.Combine(Koren(), "stubs", stub, "settings.json"));
            return int.Parse(Regex.Match(podesavanja, "\"" + naziv + "\"\\s*:\\s*(\\d+)").Groups[1].Value);
        }

        static string Koren()
        {
            string koren = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(koren, "Albeno.slnx"))) koren = Path.GetDirectoryName(koren);
            return koren;
        }

        static bool Slusa(int port)
        {
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }
    }
}
