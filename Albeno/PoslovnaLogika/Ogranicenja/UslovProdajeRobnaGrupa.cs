using System;
using Albeno.DomenskiModel;
using Albeno.PoslovneKlase;

namespace Albeno.PoslovnaLogika.Ogranicenja
{
    /// <summary>
    /// The sales conditions of a partner for a goods group.
    /// </summary>
    public class UslovProdajeRobnaGrupa : DomenskiObjekat
    {
        public RobnaGrupa RobnaGrupa { get; set; }
        public decimal ProcenatPopusta { get; set; }
        public IValutacija Valutacija { get; set; }
    }
}
