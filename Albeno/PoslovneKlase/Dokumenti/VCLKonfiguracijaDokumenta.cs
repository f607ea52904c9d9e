using System;
using System.Data;
using Albeno.Systems;

namespace Albeno.PoslovneKlase.Dokumenti
{
    /// <summary>
    /// A configuration value (VCL item) of a document kind: the item and its value.
    /// </summary>
    public class VCLKonfiguracijaDokumenta
    {
        public StaticnaStavka KonfiguracijaVCL { get; set; }
        public string Vrednost { get; set; }

        /// <summary>
        /// Reads a row of sp_GetKonfiguracijuVrsteDokumenta (fk_KonfiguracijaVCL, naziv, vrednost).
        /// </summary>
        public void UcitajPodatak(DataRow dr)
        {
            KonfiguracijaVCL = new StaticnaStavka();
            KonfiguracijaVCL.Id = Convert.ToInt64(dr["fk_KonfiguracijaVCL"]);
            if (dr.Table.Columns.Contains("naziv") && !dr.IsNull("naziv"))
                KonfiguracijaVCL.Naziv = new Naziv(dr["naziv"].ToString());
            Vrednost = dr.IsNull("vrednost") ? string.Empty : dr["vrednost"].ToString();
        }
    }
}
