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
    /// A discount percentage.
    /// </summary>
    public class Popust : DomenskiObjekat, IPopust
    {
        /// <summary>
        /// No range is checked; negative values or values above 100 are accepted.
        /// </summary>
        public decimal ProcenatPopusta { get; set; }
    }
}
