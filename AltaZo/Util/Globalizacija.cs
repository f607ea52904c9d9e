/*
 * Builds a culture from a name and sets its short date to a day-first or month-first pattern with
 * a four-digit year, and its short time to hours and minutes. The results are stored in static
 * fields, and the culture is applied to the calling thread.
 */
using System;
using System.Globalization;
using System.Threading;

namespace AltaZo.Util
{
   /// <summary>
   /// Rezervacija za buduce globalizacije - odnosno ummanju da se za rad jedne korisnicke instance moze 
   /// promeniti samo za taj instanci.
   /// </summary>
   public  class Globalizacija
   {
      /// <summary>
      /// These stay null until mePromeniKulturu runs.
      /// </summary>
      public static NumberFormatInfo NumInf = null;
      public static DateTimeFormatInfo DateInf = null;
      public static CultureInfo CultInf= null;

      public static string DatumString = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
      public static string VremeString = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
      public static string FullDatumString = string.Empty;

      public static void mePromeniKulturu(string CurCulName)
      {
          // An empty name keeps the current culture. A null or unknown name throws in
          // CreateSpecificCulture, and the catch falls back to the current culture.
          if (CurCulName == string.Empty)
          {
              CurCulName = CultureInfo.CurrentCulture.Name;
          }
          try
          {
              Globalizacija.CultInf = CultureInfo.CreateSpecificCulture(CurCulName);
          }
          catch
          {
              Globalizacija.CultInf = CultureInfo.CreateSpecificCulture(CultureInfo.CurrentCulture.Name);
          }
          Globalizacija.NumInf = (NumberFormatInfo)CultInf.NumberFormat.Clone();
         Globalizacija.DateInf = (DateTimeFormatInfo)CultInf.DateTimeFormat.Clone();

      
         if(CultInf.DateTimeFormat.ShortDatePattern.StartsWith("d") || CultInf.DateTimeFormat.ShortDatePattern.StartsWith("D"))
         {
            // For example, d.M.yyyy with separator "." becomes dd.MM.yyyy. M/d/yyyy becomes
            // MM/dd/yyyy below, and a year-first pattern is kept unchanged.
            Globalizacija.DatumString = "dd" + DateInf.DateSeparator + "MM" + DateInf.DateSeparator + "yyyy";
         }

         else if(CultInf.DateTimeFormat.ShortDatePattern.StartsWith("m") || CultInf.DateTimeFormat.ShortDatePattern.StartsWith("M"))
         {
            Globalizacija.DatumString = "MM" + DateInf.DateSeparator + "dd" + DateInf.DateSeparator + "yyyy";
         }

         else 
         {
            Globalizacija.DatumString = CultInf.DateTimeFormat.ShortDatePattern;
         }

         // Only a lowercase h, which marks a 12-hour pattern, gives hh:mm tt. Anything else,
         // including H, gives HH:mm, and seconds are dropped in both cases.
         if(CultInf.DateTimeFormat.LongTimePattern.StartsWith("h"))
         {
            Globalizacija.VremeString = "hh" + DateInf.TimeSeparator + "mm tt";
         }
         else
         {
            Globalizacija.VremeString = "HH"+ DateInf.TimeSeparator + "mm";
         }

         Globalizacija.DateInf.ShortDatePattern = Globalizacija.DatumString;
         Globalizacija.DateInf.ShortTimePattern = Globalizacija.VremeString;

         // The culture gets the same patterns, so formatting on the thread matches DateInf.
         Globalizacija.CultInf.DateTimeFormat.ShortDatePattern =Globalizacija.DatumString;
         Globalizacija.CultInf.DateTimeFormat.ShortTimePattern = Globalizacija.VremeString;

          Thread.CurrentThread.CurrentCulture = CultInf;
      }
   }
}
