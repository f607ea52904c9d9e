/*
 * Saves an outgoing invoice by running the inherited AzurirajPodatak operation through
 * OpsteIzvrsenjeSO with the OtpremnicaRacunKupcuBroker. The result is returned as an int.
 */
using Albeno.PoslovneKlase;
using Albeno.Systems.ErrorHandling;
using Albeno.PoslovneKlase.Dokumenti;
using Albeno.Brokeri;
using Albeno.DomenskiModel.Interfejsi;

namespace Albeno.SistemskeOperacije
{
    public class DokumentacioniCentarSO : BrokerSO
    {
        public DokumentacioniCentarSO()
        {
        }

        public int SnimiIzlaznuFakturu(IzlaznaFaktura fakturaZaSnimanje)
        {
            OtpremnicaRacunKupcuBroker broker = OtpremnicaRacunKupcuBroker.Instance();
            return (int)OpsteIzvrsenjeSO(broker,new Operacija(this.AzurirajPodatak), fakturaZaSnimanje);
        }
    }
}
