using System;
using Albeno.DomenskiModel;
using Albeno.PoslovneKlase;

namespace Albeno.PoslovnaLogika.Ogranicenja
{
    /// <summary>
    /// The sales conditions of a partner for an article.
    /// </summary>
    public class UslovProdajeArtikal : DomenskiObjekat
    {
        public Artikal Artikal { get; set; }
        public decimal ProcenatPopusta { get; set; }
        public IValutacija Valutacija { get; set; }
    }
}
