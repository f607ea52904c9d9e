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
    /// A dependent cost (amount and percentage).
    /// </summary>
    public class ZavistanTrosak : ProcenatIznos
    {
        /// <summary>
        /// Adds nothing to ProcenatIznos. The amount and percentage are passed to it unchanged.
        /// </summary>
        public ZavistanTrosak(ICena iznos, decimal procenat) : base(iznos, procenat)
        {
        }
    }
}
