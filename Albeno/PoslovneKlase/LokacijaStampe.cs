using System;
using System.Collections;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel.Systems;
using Albeno.Systems;
using Albeno.Systems.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase.Collections;

namespace Albeno.PoslovneKlase
{
    /// <summary>
    /// A print location with its printers.
    /// </summary>
    public class LokacijaStampe : DomenskiObjekat
    {
        private StampacCollection stampaci = new StampacCollection();

        public DopunskaSifra DopunskaSifra { get; set; }
        public string OpisDopunski { get; set; }
        public StampacCollection Stampaci
        {
            get { return stampaci; }
        }
        public void UbaciStampac(Stampac stampac)
        {
            // The back-reference is set before adding, and a null printer throws here. Adding
            // directly to Stampaci skips this step.
            stampac.LokacijaStampe = this;
            stampaci.Add(stampac);
        }
    }
}
