using System;

namespace BibliotekaKlasa
{
    /// <summary>
    /// Pretvaranje vrednosti iz reda (object, moze biti DBNull ili null) u tip kolone; sta ne
    /// moze da se pretvori daje 0, false ili DateTime.MinValue.
    /// </summary>
    public static class AspExt
    {
        public static int AspToInt32(object o)
        {
            return AltaZo.Misc.Konverter.KonvertujObjekatInt(o);
        }

        public static short AspToInt16(object o)
        {
            try { return Convert.ToInt16(o); } catch { return 0; }
        }

        public static decimal AspToDecimal(object o)
        {
            return AltaZo.Misc.Konverter.KonvertujObjekatDecimal(o);
        }

        /// <summary>"1" i "True" su tacno; broj razlicit od nule takodje.</summary>
        public static bool AspToBoolean(object o)
        {
            string s = Convert.ToString(o);
            if (s == "1") return true;
            try { return Convert.ToBoolean(o); } catch { return false; }
        }

        public static DateTime AspToDateTime(object o)
        {
            try { return Convert.ToDateTime(o); } catch { return DateTime.MinValue; }
        }

        public static bool ZenlaRix_IsNullOrWhiteSpace(this string s)
        {
            return string.IsNullOrWhiteSpace(s);
        }
    }
}
