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
    /// A business year of a company.
    /// </summary>
    public class PoslovnaGodina : DomenskiObjekat, IPoslovnaGodina
    {
        public int Godina { get; set; }
        /// <summary>
        /// Filled from the partner's company only when the year is added through
        /// PoslovniPartner.UbaciPoslovnuGodinu; otherwise it stays 0.
        /// </summary>
        public long PreduzeceID { get; set; }
        public DateTime DatumOd { get; set; }
        public DateTime DatumDo { get; set; }
        public bool JePodrazumevajucaGodina { get; set; }
        public IPoslovniPartner PoslovniPartner { get; set; }
    }
}
