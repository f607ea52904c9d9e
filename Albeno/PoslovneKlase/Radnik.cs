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
    /// A worker of the company.
    /// </summary>
    public class Radnik : Osoba
    {
        public OrganizacionaJedinica OrgJedinica { get; set; }

        /// <summary>
        /// Reads the worker from a row of the worker procedures (pk_id, sifra, ime, prezime,
        /// srednjeIme, fk_orgJedinica).
        /// </summary>
        public void UcitajPodatke(System.Data.DataRow dr)
        {
            if (Ima(dr, "pk_id")) Id = Convert.ToInt64(dr["pk_id"]);
            // Convert.ToInt64 throws if sifra is not numeric.
            if (Ima(dr, "sifra")) Sifra = Convert.ToInt64(dr["sifra"]);
            if (Ima(dr, "ime")) Ime = dr["ime"].ToString();
            if (Ima(dr, "prezime")) Prezime = dr["prezime"].ToString();
            if (Ima(dr, "srednjeIme")) SrednjeIme = dr["srednjeIme"].ToString();
            if (Ima(dr, "fk_orgJedinica"))
            {
                // A new unit carrying only the Id replaces any earlier one; its other fields stay
                // at their defaults.
                OrgJedinica = new OrganizacionaJedinica();
                OrgJedinica.Id = Convert.ToInt64(dr["fk_orgJedinica"]);
            }
            JeMaterijalizovan = true;
        }
        private static bool Ima(System.Data.DataRow dr, string kolona)
        {
            // A column missing from the row's table counts as null, leaving that property
            // unchanged.
            return dr.Table.Columns.Contains(kolona) && !dr.IsNull(kolona);
        }
    }
}
