using System;
using Albeno.PoslovneKlase;
using Albeno.DomenskiModel;

namespace Albeno.PoslovnaLogika.Ogranicenja
{
    /// <summary>
    /// Promotional sales conditions for an article.
    /// </summary>
    public class UslovProdajeArtikalAkcijski : UslovProdajeArtikal
    {
        public decimal ProcenatPopustaAkcijski { get; set; }
    }
}
