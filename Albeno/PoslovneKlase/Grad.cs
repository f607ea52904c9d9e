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
    /// A town (place).
    /// </summary>
    public class Grad : DomenskiObjekatNaziv
    {
        public int Ptt_broj { get; set; }
        /// <summary>
        /// StariId is kept separate from the inherited Id.
        /// </summary>
        public long StariId { get; set; }
        public Opstina Opstina { get; set; }
    }
}
