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
    /// A printer.
    /// </summary>
    public class Stampac : DomenskiObjekatNaziv
    {
        public string Putanja { get; set; }
        public int Prioritet { get; set; }
        /// <summary>
        /// Set by LokacijaStampe.UbaciStampac; a printer added any other way keeps null here.
        /// </summary>
        public LokacijaStampe LokacijaStampe { get; set; }
    }
}
