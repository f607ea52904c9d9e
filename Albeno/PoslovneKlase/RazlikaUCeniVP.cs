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
    /// The wholesale price margin (amount and percentage).
    /// </summary>
    public class RazlikaUCeniVP : ProcenatIznos
    {
        /// <summary>
        /// Amount and percentage are stored as given; nothing checks that they agree.
        /// </summary>
        public RazlikaUCeniVP(decimal iznos, decimal procenat) : base(new Cena(iznos), procenat)
        {
        }
    }
}
