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
    /// A bank account of a partner.
    /// </summary>
    public class ZiroRacun : DomenskiObjekat
    {
        /// <summary>
        /// All fields are plain strings with no format or length check here, so any value is
        /// accepted.
        /// </summary>
        public string BrojZr { get; set; }
        public string AlfaRacun { get; set; }
        public string SwiftKod { get; set; }
        public string Partija { get; set; }
    }
}
