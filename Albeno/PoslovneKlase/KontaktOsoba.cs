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
    /// A contact person of a partner, who may hold an internal card.
    /// </summary>
    public class KontaktOsoba : Osoba, IKontaktOsoba
    {
        public IInternaKartica InternaKartica { get; set; }
    }
}
