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
    /// A tax rate valid from a date.
    /// </summary>
    public class PoreskaStopa : DomenskiObjekat, IPoreskaStopa
    {
        public DateTime DatumOd { get; set; }
        public short FiskalnaSifra { get; set; }
        public decimal Procenat { get; set; }
        /// <summary>
        /// The rate worked back from a price with tax: p / (100 + p) * 100.
        /// </summary>
        public decimal PreracunataStopa
        {
            get { return Procenat * 100 / (100 + Procenat); }
        }
    }
}
