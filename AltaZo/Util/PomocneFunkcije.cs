using System;
using System.Data;

namespace AltaZo.Util
{
    public class PomocneFunkcije
    {
        //Pomocna Varijabla namenjena da prebaci kontroli vrednost po kojoj da setuje tekuci red
        public static string PodatakZaSetDataGridCurrentRowIndex = string.Empty;
        /// <summary>
        /// Metoda vraca row index iz data grid view-a
        /// </summary>
        /// <param name="drcol"></param>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        public static int SetDataGridCurrentRowIndex(DataRowCollection drcol, string ColumnName)
        {
            int rez = 0;

            int brojac = 0;
            try
            {
                foreach (DataRow dr in drcol)
                {
                    // Both sides are lowered and trimmed, so " ABC" and "abc " count as equal.
                    if (dr[ColumnName].ToString().ToLower().Trim() == PomocneFunkcije.PodatakZaSetDataGridCurrentRowIndex.ToLower().Trim())
                    {
                        rez = brojac;
                        break;
                    }
                    
                    brojac++;
                }
            }
            catch
            {
            }

            return rez;
        }

    }
}
