using System;
using System.Collections;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel.Systems;
using Albeno.Systems;
using Albeno.Systems.DomenskiModel.Interfejsi;

namespace Albeno.PoslovneKlase
{
    /// <summary>
    /// A document kind and its configuration.
    /// </summary>
    public class VrstaDokumenta : DomenskiObjekatNaziv, IVrstaDokumenta
    {
        public DopunskaSifra DopunskaSifra { get; set; }
        /// <summary>
        /// Whether lines of this kind check the stock.
        /// </summary>
        public bool KontrolaZaliha { get; set; }

        /// <summary>
        /// Reads the kind from a row of the document-kind configuration procedures (pk_id, sifra,
        /// sifra_alfa, naziv, kontrolaZaliha).
        /// </summary>
        public void UcitajPodatke(System.Data.DataRow dr)
        {
            if (Ima(dr, "pk_id")) Id = Convert.ToInt64(dr["pk_id"]);
            if (Ima(dr, "sifra")) Sifra = Convert.ToInt64(dr["sifra"]);
            if (Ima(dr, "sifra_alfa")) DopunskaSifra = new DopunskaSifra(dr["sifra_alfa"].ToString());
            if (Ima(dr, "naziv")) Naziv = new Naziv(dr["naziv"].ToString());
            if (Ima(dr, "kontrolaZaliha")) KontrolaZaliha = Convert.ToInt32(dr["kontrolaZaliha"]) == 1;
            JeMaterijalizovan = true;
        }
        private static bool Ima(System.Data.DataRow dr, string kolona)
        {
            return dr.Table.Columns.Contains(kolona) && !dr.IsNull(kolona);
        }
    }
}
