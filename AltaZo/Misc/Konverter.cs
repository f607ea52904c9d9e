using System;

namespace AltaZo.Misc
{
    /// <summary>
    /// Conversions that never throw and fall back to a default value. A real value equal to the
    /// fallback cannot be told apart from a failed conversion.
    /// </summary>
    public class Konverter
    {
        /// <summary>
        /// Metoda koja konvertije prosledjeni objekat ne tip decimal
        /// </summary>
        /// <param name="obj">object konverzije</param>
        /// <returns>konvertovani object u tip decimal</returns>
        public static decimal KonvertujObjekatDecimal(object obj)
        {
            decimal dec = 0;

            try
            {
                dec = Convert.ToDecimal(obj);
            }
            catch { dec = 0; }

            return dec;
        }

        /// <summary>
        /// Metoda koja konvertije prosledjeni objekat ne tip int32
        /// </summary>
        /// <param name="obj">object konverzije</param>
        /// <returns>konvertovani object u tip int32</returns>
        public static int KonvertujObjekatInt(object obj)
        {
            int integer = 0;

            try
            {
                integer = Convert.ToInt32(obj);
            }
            catch { integer = 0; }

            return integer;
        }

        /// <summary>
        /// Metoda koja konvertije prosledjeni objekat ne tip int64
        /// </summary>
        /// <param name="obj">object konverzije</param>
        /// <returns>konvertovani object u tip int64</returns>
        public static long KonvertujObjekatLong(object obj)
        {
            long longg = 0;

            try
            {
                longg = Convert.ToInt64(obj);
            }
            catch { longg = 0; }

            return longg;
        }


        /// <summary>
        /// Metoda koja konvertije prosledjeni objekat ne tip bool
        /// </summary>
        /// <param name="obj">object konverzije</param>
        /// <returns>konvertovani object u tip bool</returns>
        public static bool KonvertujObjekatBool(object obj)
        {
            bool blol = false;

            try
            {
                blol = Convert.ToBoolean(obj);
            }
            catch { blol = false; }

            return blol;
        }

        /// <summary>
        /// Metoda koja konvertije prosledjeni objekat ne tip datum
        /// </summary>
        /// <param name="obj">object konverzije</param>
        /// <returns>konvertovani object u tip datum</returns>
        public static DateTime KonvertujObjekatDatum(object obj)
        {
            DateTime dt = Convert.ToDateTime("01.01.1900");

            try
            {
                dt = Convert.ToDateTime(obj);
            }
            catch { dt = Convert.ToDateTime("01.01.1900"); }

            return dt;
        }
    }
}
