using System;
using System.IO;
using Albeno.Systems.Enums;

namespace Albeno.Systems.ErrorHandling
{
    /// <summary>
    /// Holds the last error code (and its message) of the application and writes the log.
    /// There is no Windows event log under Mono, so the "Galromex" log is the file Galromex.log in
    /// the program's folder.
    /// </summary>
    public sealed class LastError
    {
        private const string LOG_FAJL = "Galromex.log";
        private static readonly object zakljucavanje = new object();
        private static BrojeviGresaka poslednjaGreska = BrojeviGresaka.S_OK;
        private static string poslednjaPoruka = string.Empty;

        private LastError()
        {
        }

        /// <summary>
        /// Remembers the code (and its message) and returns the code as int.
        /// </summary>
        public static int SetLastError(BrojeviGresaka brojGreske)
        {
            return SetLastError(brojGreske, string.Empty);
        }
        public static int SetLastError(BrojeviGresaka brojGreske, string poruka)
        {
            poslednjaGreska = brojGreske;
            poslednjaPoruka = poruka ?? string.Empty;
            if (brojGreske != BrojeviGresaka.S_OK && poslednjaPoruka.Length > 0)
                UpisiULog(TipLogEventa.Upozorenje, (int)brojGreske + ": " + poslednjaPoruka);
            return (int)brojGreske;
        }
        public static int GetLastError()
        {
            return (int)poslednjaGreska;
        }
        public static string GetOpisGreske(BrojeviGresaka brojGreske)
        {
            return SpisakGresaka.GetOpisGreske(brojGreske);
        }
        /// <summary>
        /// Description of the last code, followed by its message when one was given.
        /// </summary>
        public static string GetOpisPoslednjeGreske()
        {
            string opis = SpisakGresaka.GetOpisGreske(poslednjaGreska);
            if (poslednjaPoruka.Length > 0)
                opis += "\n" + poslednjaPoruka;
            return opis;
        }

        public static void UbaciNoviLog(BrojeviGresaka brojGreske, TipLogEventa tipLoga)
        {
            UbaciNoviLog((int)brojGreske, SpisakGresaka.GetOpisGreske(brojGreske), tipLoga);
        }
        public static void UbaciNoviLog(BrojeviGresaka brojGreske, TipLogEventa tipLoga, string poruka)
        {
            UbaciNoviLog((int)brojGreske, SpisakGresaka.GetOpisGreske(brojGreske) + " " + poruka, tipLoga);
        }
        public static void UbaciNoviLog(int brojGreske, string poruka, TipLogEventa tipLoga)
        {
            UpisiULog(tipLoga, brojGreske + ": " + poruka);
        }

        public static void LogErrorUEventLog(string poruka)
        {
            UpisiULog(TipLogEventa.Greska, poruka);
        }
        public static void LogErrorUEventLog(Exception ex)
        {
            UpisiULog(TipLogEventa.Greska, ex == null ? string.Empty : ex.ToString());
        }
        public static void LogWarningUEventLog(string poruka)
        {
            UpisiULog(TipLogEventa.Upozorenje, poruka);
        }
        public static void LogInfoUEventlog(string poruka)
        {
            UpisiULog(TipLogEventa.Info, poruka);
        }

        /// <summary>
        /// Full name of the log file.
        /// </summary>
        public static string PutanjaLogFajla
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LOG_FAJL); }
        }

        private static void UpisiULog(TipLogEventa tipLoga, string poruka)
        {
            try
            {
                lock (zakljucavanje)
                {
                    File.AppendAllText(PutanjaLogFajla, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" +
                        tipLoga + "\t" + poruka + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // The log must never stop the program.
            }
        }
    }
}
