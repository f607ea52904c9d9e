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
    /// A goods group.
    /// </summary>
    public class RobnaGrupa : DomenskiObjekatNaziv, IRobnaGrupa
    {
        public int JeNivoArtikla { get; set; }
        public int JeNadredjen { get; set; }
        /// <summary>
        /// PoslovniPartner.GetValutacijuZaArtikal reads the goods group sales condition for payment
        /// terms, not this property.
        /// </summary>
        public Albeno.PoslovneKlase.IValutacija Valutacija { get; set; }
        public IPopust Popust { get; set; }
    }
}
