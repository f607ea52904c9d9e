using System;
using Albeno.PoslovneKlase;
using Albeno.DomenskiModel;

namespace Albeno.PoslovnaLogika.Ogranicenja
{
    /// <summary>
    /// Promotional sales conditions for a goods group.
    /// </summary>
    public class UslovProdajeRobnaGrupaAkcijski : UslovProdajeRobnaGrupa
    {
    }
}
