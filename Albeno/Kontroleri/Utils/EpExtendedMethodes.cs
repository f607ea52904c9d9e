using System;
using System.Drawing;
using System.IO;

namespace Albeno.Kontroleri.Utils
{
    /// <summary>
    /// Prikaz vrednosti u kolonama i poljima: decimalni broj na zadat broj decimala, datum, vreme,
    /// slika iz niza bajtova.
    /// </summary>
    public static class EpExtendedMethodes
    {
        public static bool ZenlaRix_IsNullOrWhiteSpace(string s)
        {
            return BibliotekaKlasa.AspExt.ZenlaRix_IsNullOrWhiteSpace(s);
        }

        public static string ZenlaRix_DecimalString(decimal value, int decimalPlaces)
        {
            return value.ToString("N" + Math.Max(0, decimalPlaces));
        }

        public static string ZenlaRix_ShortDateString(DateTime date)
        {
            return date.ToString("dd.MM.yyyy");
        }

        /// <summary>Vreme kao SS:MM kada je kratko, inace SS:MM:ss.</summary>
        public static string ZenlaRix_TimeToString(TimeSpan time, bool kratko)
        {
            return kratko ? string.Format("{0:00}:{1:00}", (int)time.TotalHours, time.Minutes)
                          : string.Format("{0:00}:{1:00}:{2:00}", (int)time.TotalHours, time.Minutes, time.Seconds);
        }

        /// <summary>Slika iz niza bajtova; bez bajtova (NULL ili prazan niz) nema slike (null).</summary>
        public static Image ZenlaRix_ByteArrayToImage(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;
            using (MemoryStream ms = new MemoryStream(bytes))
                return new Bitmap(Image.FromStream(ms));
        }
    }
}
