using System;
using System.Data;

namespace AltaZo.Misc.EpBrziMeni.Util
{
    /// <summary>
    /// Tabele za upis brzog menija u bazu (SqlBulkCopy, kolone redom kao u tabelama
    /// dbo.s_KorisnikAplBrziMeniDefault i dbo.s_KorisnikAplBrziMeniStavka).
    /// </summary>
    public static class DB_Util
    {
        /// <summary>
        /// Both tables are shared by every caller. SaveXmlBrziMeniUserApl clears and refills them
        /// on each save, so they only ever hold the rows of the latest save.
        /// </summary>
        public static DataTable tBrziMeniZaglavlje = NapraviZaglavlje();
        public static DataTable tBrziMeniStavke = NapraviStavke();

        private static DataTable NapraviZaglavlje()
        {
            DataTable t = new DataTable("s_KorisnikAplBrziMeniDefault");
            t.Columns.Add("Fk_KorisnikApl", typeof(int));
            t.Columns.Add("DaLIDefault", typeof(bool));
            t.Columns.Add("DatumPoslednjePostavke", typeof(DateTime));
            return t;
        }

        private static DataTable NapraviStavke()
        {
            // No column mappings are set before the bulk copy, so SqlBulkCopy matches columns by
            // position. The order and types added here must follow the destination table.
            DataTable t = new DataTable("s_KorisnikAplBrziMeniStavka");
            t.Columns.Add("Fk_KorisnikApl", typeof(int));
            t.Columns.Add("ObjectName", typeof(string));
            t.Columns.Add("Forma_ID", typeof(int));
            t.Columns.Add("Forma_Namespace", typeof(string));
            t.Columns.Add("Forma_Naziv", typeof(string));
            t.Columns.Add("Icon_Text", typeof(string));
            t.Columns.Add("Icon_location_X", typeof(int));
            t.Columns.Add("Icon_location_Y", typeof(int));
            t.Columns.Add("Icon_Image", typeof(byte[]));
            return t;
        }
    }
}
