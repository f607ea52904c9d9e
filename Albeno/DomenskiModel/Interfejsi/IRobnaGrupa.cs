/*
 * Declares a goods group with int-typed JeNivoArtikla and JeNadredjen, plus its own payment terms
 * and discount.
 */
using Albeno.PoslovneKlase;
using Albeno.Systems.DomenskiModel.Interfejsi;

namespace Albeno.DomenskiModel.Interfejsi
{
    public interface IRobnaGrupa : IDomenskiObjekat
    {
        int JeNivoArtikla { get; set; }
        int JeNadredjen { get; set; }
        IValutacija Valutacija { get; set; }
        IPopust Popust { get; set; }
    }
}
