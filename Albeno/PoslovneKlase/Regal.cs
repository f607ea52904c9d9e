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
    /// A shelf address of an article.
    /// </summary>
    public class Regal : DomenskiObjekat
    {
        public string RegalnaSifra { get; set; }
    }
}
