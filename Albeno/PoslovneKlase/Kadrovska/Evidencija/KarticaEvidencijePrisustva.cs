using System;
using System.Data;
using Albeno.DomenskiModel;

namespace Albeno.PoslovneKlase.Kadrovska.Evidencija
{
    /// <summary>
    /// An attendance card of a worker.
    /// </summary>
    public class KarticaEvidencijePrisustva : DomenskiObjekat
    {
        public string RegistarskiBroj { get; set; }
        public long RadnikID { get; set; }
        public string SifraRadnika { get; set; }
        public string ImeIPrezime { get; set; }

        /// <summary>
        /// Reads the card from a row of the attendance-card procedures (pk_id, regBroj, fk_radnik,
        /// sifraRadnika, imeIPrezime).
        /// </summary>
        public void UcitajPodatke(DataRow dr)
        {
            if (Ima(dr, "pk_id")) Id = Convert.ToInt64(dr["pk_id"]);
            if (Ima(dr, "regBroj")) RegistarskiBroj = dr["regBroj"].ToString();
            if (Ima(dr, "fk_radnik")) RadnikID = Convert.ToInt64(dr["fk_radnik"]);
            if (Ima(dr, "sifraRadnika")) SifraRadnika = dr["sifraRadnika"].ToString();
            if (Ima(dr, "imeIPrezime")) ImeIPrezime = dr["imeIPrezime"].ToString();
            JeMaterijalizovan = true;
        }
        private static bool Ima(DataRow dr, string kolona)
        {
            return dr.Table.Columns.Contains(kolona) && !dr.IsNull(kolona);
        }
    }
}
