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
    /// A group of payment terms.
    /// </summary>
    public class GrupaValutacija : DomenskiObjekat, IGrupaValutacija
    {
        public long PTab { get; set; }
        /// <summary>
        /// Payment days are held as a short.
        /// </summary>
        public short DaniValutacije { get; set; }
    }
}
