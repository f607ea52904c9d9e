    /*
     * Declares cloneable payment terms valid from DatumOd and tied to any domain object through
     * ValutacijaSeOdnosiNa. It holds a group, extra and fixed day counts, a BrojDana count, and
     * average and forced switches.
     */
    using System;
using Albeno.Systems.ErrorHandling;
using Albeno.DomenskiModel.Interfejsi;

namespace Albeno.PoslovneKlase
{
    public interface IValutacija : ICloneable
    {
        DateTime DatumOd { get; set; }
        IDomenskiObjekat ValutacijaSeOdnosiNa { get; set; }
        IGrupaValutacija GrupaValutacija { get; set; }
        int DaniDodatneValutacije { get; set; }
        short DaniFiksneValutacije { get; set; }
        int BrojDana { get; set;}
        bool JeProsecnaValutacija { get; set; }
        bool ForsiranaValutacija { get; set;}
    }
}
