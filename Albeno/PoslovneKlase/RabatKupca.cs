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
    /// A customer discount: a percentage of the wholesale price.
    /// </summary>
    public class RabatKupca : ProcenatIznos, IRabat
    {
        public RabatKupca(ProdajnaCena prodajnaCena, decimal procenat)
            : base(new Cena(prodajnaCena == null ? 0 : prodajnaCena.VPCena * procenat / 100), procenat)
        {
        }
    }
}
