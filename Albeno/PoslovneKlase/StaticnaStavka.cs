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
    /// An item of a static (code list) table.
    /// </summary>
    public class StaticnaStavka : DomenskiObjekatNaziv, IStaticnaStavka
    {
        public string Opis { get; set; }
        public string Parametar { get; set; }
        public string Parametar1 { get; set; }
        public string Parametar2 { get; set; }
        public string Parametar3 { get; set; }
        public string Parametar4 { get; set; }
        /// <summary>
        /// Both flags are stored as integers and only 1 means true, so 0, 2 or -1 all read as not
        /// allowed or not required.
        /// </summary>
        public int DozvoljenaIzmena { get; set; }
        public bool JeDozvovljenaIzmena
        {
            get { return DozvoljenaIzmena == 1; }
        }
        public int ObavezanPodatak { get; set; }
        public bool JePodatakObavezan
        {
            get { return ObavezanPodatak == 1; }
        }
        public IStaticnaTabela StaticnaTabela { get; set; }
    }
}
