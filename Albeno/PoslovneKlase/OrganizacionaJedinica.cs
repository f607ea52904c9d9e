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
    /// An organizational unit of a company.
    /// </summary>
    public class OrganizacionaJedinica : DomenskiObjekatNaziv, IOrganizacionaJedinica
    {
        public string Mesto { get; set; }
        /// <summary>
        /// Nothing here stops several units from being marked default at once.
        /// </summary>
        public bool JePodrazumevajuci { get; set; }
    }
}
