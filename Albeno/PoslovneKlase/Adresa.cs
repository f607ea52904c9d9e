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
    /// A street address in a town.
    /// </summary>
    public class Adresa
    {
        public Adresa(string ulicaIBroj, Grad grad)
        {
            UlicaIBroj = ulicaIBroj;
            Grad = grad;
        }
        public string UlicaIBroj { get; set; }
        public Grad Grad { get; set; }
        public override string ToString()
        {
            // Without a town only the street is shown. "Glavna 5" in "Novi Sad" gives "Glavna 5,
            // Novi Sad".
            return Grad == null ? UlicaIBroj : UlicaIBroj + ", " + Grad.Naziv;
        }
    }
}
