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
    /// stubs/SqlServer/start.sh when the SQL Server stand-in does not answer, and gives its port.
    /// </summary>
    public static class PokretanjeBaze
    {
        public static int Pokreni()
        {
            string koren = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(koren, "Albeno.slnx"))) koren = Path.GetDirectoryName(koren);
            string podesavanja = File.ReadAllText(Path.Combine(koren, "stubs", "SqlServer", "settings.json"));
            int port = int.Parse(Regex.Match(podesavanja, "\"Port\"\\s*:\\s*(\\d+)").Groups[1].Value);
            if (!Slusa(port))
            {
                Process p = Process.Start(new ProcessStartInfo("bash", "stubs/SqlServer/start.sh") { WorkingDirectory = koren, UseShellExecute = false });
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
            return port;
        }

        static bool Slusa(int port)
        {
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }
    }
}
