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
    /// A language of the application.
    /// </summary>
    public class Jezik : DomenskiObjekat
    {
        public Jezik(long id, short lcid, bool jePodrazumevajuci)
        {
            // NazivKulture is not set by the constructor and stays null until it is assigned.
            Id = id;
            Lcid = lcid;
            JePodrazumevajuci = jePodrazumevajuci;
        }
        /// <summary>
        /// The culture identifier is held as a short.
        /// </summary>
        public short Lcid { get; set; }
        public string NazivKulture { get; set; }
        public bool JePodrazumevajuci { get; set; }
    }
}
