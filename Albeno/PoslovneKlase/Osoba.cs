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
    /// A person (worker, application user, contact person).
    /// </summary>
    public class Osoba : DomenskiObjekat, IOsoba
    {
        public string Ime { get; set; }
        public string Prezime { get; set; }
        public string SrednjeIme { get; set; }
        /// <summary>
        /// Email and web page are plain strings with no format check.
        /// </summary>
        public string Email { get; set; }
        public string WebStrana { get; set; }
    }
}
