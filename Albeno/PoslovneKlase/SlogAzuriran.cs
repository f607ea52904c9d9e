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
    /// Who inserted and updated a record, and when.
    /// </summary>
    public class SlogAzuriran
    {
        public KorisnikAplikacije KorisnikInsert { get; set; }
        public KorisnikAplikacije KorisnikUpdate { get; set; }
        /// <summary>
        /// Dates never set stay at DateTime.MinValue, and users never set stay null.
        /// </summary>
        public DateTime DatumInsert { get; set; }
        public DateTime DatumUpdate { get; set; }
    }
}
