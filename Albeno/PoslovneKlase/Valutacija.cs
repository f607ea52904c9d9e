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
    /// Payment terms (days) that apply to a partner, article or goods group.
    /// </summary>
    public class Valutacija : DomenskiObjekat, Albeno.PoslovneKlase.IValutacija
    {
        public DateTime DatumOd { get; set; }
        public IDomenskiObjekat ValutacijaSeOdnosiNa { get; set; }
        public IGrupaValutacija GrupaValutacija { get; set; }
        public int DaniDodatneValutacije { get; set; }
        public short DaniFiksneValutacije { get; set; }
        public int BrojDana { get; set; }
        public bool JeProsecnaValutacija { get; set; }
        public bool ForsiranaValutacija { get; set; }

        /// <summary>
        /// MemberwiseClone is shallow: the copy shares the same ValutacijaSeOdnosiNa and
        /// GrupaValutacija objects, so changing them through the copy also changes the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
