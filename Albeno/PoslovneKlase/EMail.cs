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
    /// An e-mail address of a partner.
    /// </summary>
    public class EMail : DomenskiObjekat
    {
        public string Podatak { get; set; }
    }
}
