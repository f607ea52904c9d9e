using System;
using System.Windows.Forms;
using System.IO;
using Albeno.Systems.ErrorHandling;

namespace Albeno.Systems
{
    /// <summary>
    /// Creates folders relative to the application's startup folder and logs failures instead of
    /// throwing.
    /// </summary>
    public class FileHelper
    {
        static readonly string startupPutanjaAplikacije = Application.StartupPath + @"\";
        /// <summary>
        /// Proverava da li direktorijum postoji na disku. 
        /// Ukoliko ne postoji, kreira se. Kreira se ako ne postoji bilo koji folder u prosledjenoj putanji 
        /// </summary>
        /// <param name="nazivDirektorijuma">Naziv direktorijuma koji se proverava. To je bez backslash-a na kraju. Mogu se koristitit dve tacke na pocetku da se opise relativna putanja</param>
        /// <returns>true/false - da li postoji odnosno da li je uspesno kreiran</returns>
        public static bool DirektorijumPostoji(string nazivDirektorijuma)
        {
            try
            {
                // Turns the name into a path under the startup folder; when building the path
                // fails the result is empty, and creating that fails and returns false.
                string putanja = ObrisiBackslashNaKraju(nazivDirektorijuma);
                return KreirajDirektorijum(putanja);               
                                    
            }
            catch (Exception e)
            {
                LastError.LogErrorUEventLog("Greska pri kreiranju direktorijuma: "+e.Message);
                return false;
            }
        }

        /// <summary>
        /// Ukoliko se na kraj putanje po tipu: C:\folder1\ backslash poslednji backslash.
        /// </summary>
        private static string ObrisiBackslashNaKraju(string putanja)
        {
            try
            {
                string apsolutnaPutanja = startupPutanjaAplikacije + putanja;

                // When the input ends with a backslash, the startup prefix is dropped, so such
                // input is used as given rather than under the startup folder.
                if (putanja.EndsWith(@"\"))
                {
                    int poz = putanja.Length;
                    apsolutnaPutanja=putanja.Remove(poz-1, 1);
                }

                return apsolutnaPutanja;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public static bool KreirajDirektorijum(string nazivDirektorijuma)
        {
            try
            {
                // Creates every missing folder on the path and does nothing when the folder
                // already exists.
                Directory.CreateDirectory(nazivDirektorijuma);
                return true;
            }
            catch (Exception e)
            {
                LastError.LogErrorUEventLog("Greska pri kreiranju direktorijuma: " + e.Message);
                return false;
            }
        }      
    }
}
