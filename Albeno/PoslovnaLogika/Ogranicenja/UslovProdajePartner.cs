using System;
using Albeno.DomenskiModel;
using Albeno.PoslovneKlase;

namespace Albeno.PoslovnaLogika.Ogranicenja
{
    /// <summary>
    /// The sales conditions of a partner: payment terms, discount, credit limit.
    /// </summary>
    public class UslovProdajePartner : DomenskiObjekat
    {
        public int DaniDodatneValutacije { get; set; }
        public short DaniFiksneValutacije { get; set; }
        public decimal KreditniLimit { get; set; }
        public decimal ProcenatPopusta { get; set; }
        public decimal ProcenatTolerancijeKl { get; set; }
        public short ZabranaProdaje { get; set; }
        public IValutacija Valutacija { get; set; }
    }
}
