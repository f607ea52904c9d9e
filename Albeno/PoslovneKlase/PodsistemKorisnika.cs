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
    /// A subsystem the user may work in.
    /// </summary>
    public class PodsistemKorisnika : DomenskiObjekat
    {
        public Naziv NazivPodistema { get; set; }
        public Jezik Jezik { get; set; }
        public PoslovnaGodina PoslovnaGodina { get; set; }
        /// <summary>
        /// Several subsystems of one user may be marked default; nothing here prevents it.
        /// </summary>
        public bool JePodrazumevajuci { get; set; }
    }
}
