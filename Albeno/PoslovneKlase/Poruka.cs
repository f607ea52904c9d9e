using System;
using System.Data;
using Albeno.DomenskiModel;
using Albeno.Systems;

namespace Albeno.PoslovneKlase
{
    /// <summary>
    /// A message text in one language.
    /// </summary>
    public class Poruka : DomenskiObjekatNaziv
    {
        /// <summary>
        /// Reads the message from a row of sp_VratiPoruka (pk_id, poruka).
        /// </summary>
        public static Poruka UcitajPodatak(DataRow dr)
        {
            Poruka poruka = new Poruka();
            if (dr.Table.Columns.Contains("pk_id") && !dr.IsNull("pk_id"))
                poruka.Id = Convert.ToInt64(dr["pk_id"]);
            poruka.Naziv = new Naziv(dr.IsNull("poruka") ? string.Empty : dr["poruka"].ToString());
            return poruka;
        }
    }
}
