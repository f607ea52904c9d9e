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
    /// A packaging of an article: its kind (Id) and the quantity in it.
    /// </summary>
    public class Pakovanje : DomenskiObjekat
    {
        public decimal Kolicina { get; set; }
        public string NazivPakovanja { get; set; }
    }
}
