/*
 * Locks a document by running the broker's ZakljucajDokument through the inherited OpsteIzvrsenje
 * with the document's Id, then returns the error code that LastError reports.
 */
using System;
using Albeno.PoslovneKlase;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Brokeri;
using Albeno.Systems.ErrorHandling;

namespace Albeno.SistemskeOperacije.Finansije
{
    public sealed class ZakljucajDokumentSO : Albeno.Brokeri.BrokerSO
    {
        private ZakljucajDokumentSO() { }

        public static int Execute(IDocument dokument)
        {
            ZakljucajDokumentSO so;
            OtpremnicaRacunKupcuBroker br;
            int Greska;

            try
            {
                so = new ZakljucajDokumentSO();
                br = OtpremnicaRacunKupcuBroker.Instance();
                so.OpsteIzvrsenje(br.ZakljucajDokument, new object[] {dokument.Id});
                // Read right after the call so the code belongs to this operation; exceptions are
                // rethrown unchanged rather than turned into a code.
                Greska = LastError.GetLastError();
            }
            catch (Exception )
            {
                throw;               
            }

            return Greska;            
        }
    }
}
