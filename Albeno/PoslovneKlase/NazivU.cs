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
    /// A name in one language.
    /// </summary>
    public class NazivU : DomenskiObjekatNaziv
    {
        public long StariId { get; set; }
        /// <summary>
        /// Held apart from the inherited name; nothing links the two.
        /// </summary>
        public string Opis { get; set; }
    }
}
