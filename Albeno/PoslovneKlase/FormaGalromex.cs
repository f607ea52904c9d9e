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
    /// A form of the form catalogue: where it lives and the procedures it uses.
    /// </summary>
    public class FormaGalromex : DomenskiObjekat
    {
        /// <summary>
        /// FormaGalromexCollection.NadjiPoNazivu matches this name, ignoring case.
        /// </summary>
        public string Naziv { get; set; }
        public string NamespaceForme { get; set; }
        public string HelpTopicForme { get; set; }
        /// <summary>
        /// Procedure, table and database names are plain text. Nothing here checks that they exist.
        /// </summary>
        public string NazivInsertSP { get; set; }
        public string NazivDeleteSP { get; set; }
        public string NazivGlobalSP { get; set; }
        public string NazivReportSP { get; set; }
        public string NazivUpdateSP { get; set; }
        public string NazivSelectSP { get; set; }
        public string NazivGlavneTabele { get; set; }
        public string NazivBaze { get; set; }
        public short NivoPristupa { get; set; }
        public int RptModel { get; set; }
    }
}
