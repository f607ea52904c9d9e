/*
 * Saves the average valuation for an outgoing invoice by running the broker's
 * SnimiProsecnuValutacijuShowRoom through OpsteIzvrsenjeSO.
 */
using System;
using Albeno.Brokeri;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Systems.ErrorHandling;
using VPKasa;

namespace Albeno.SistemskeOperacije.Finansije
{
    public class SnimiProsecneValutacijeSO : BrokerSO
    {
        private SnimiProsecneValutacijeSO()
        {}

        public static int Execute(IDocument tekucaIzlaznaFaktura)
        {
            try
            {
                SnimiProsecneValutacijeSO so = new SnimiProsecneValutacijeSO();
                OtpremnicaRacunKupcuBroker broker = OtpremnicaRacunKupcuBroker.Instance();
                so.OpsteIzvrsenjeSO(broker, new Operacija(broker.SnimiProsecnuValutacijuShowRoom), tekucaIzlaznaFaktura);
                
                // The return value is the LastError code, not the operation's own result. It is
                // read after the operation so that it reflects that run.
                return LastError.GetLastError();
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
