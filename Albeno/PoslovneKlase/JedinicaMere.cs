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
    /// A unit of measure.
    /// </summary>
    public class JedinicaMere : DomenskiObjekatNaziv, IJedinicaMere
    {
        /// <summary>
        /// This is a decimal factor. How it is applied is left to the code that reads it.
        /// </summary>
        public decimal VrednostKonverzije { get; set; }
    }
}
