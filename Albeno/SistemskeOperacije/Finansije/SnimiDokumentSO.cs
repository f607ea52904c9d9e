/*
 * Saves a document by handing it, with DokumentOpstaBroker.SnimiDokument, to the inherited
 * OpsteIzvrsenjeSO runner, and returns that result as an int. The constructor is private, so
 * Execute builds a fresh operator for each call.
 */
using Albeno.PoslovneKlase.Finansije;
using Albeno.SistemskeOperacije;
using Albeno.Brokeri.Dokumenti;
using Albeno.Brokeri;
using Albeno.DomenskiModel.Interfejsi;

namespace Albeno.SistemskeOperacije.Finansije
{
    /// <summary>
    /// Sistemski operator za snimanje dokumenta
    /// </summary>
    public sealed class SnimiDokumentSO : BrokerSO
    {
        private SnimiDokumentSO()
        {
        }

        /// <summary>
        /// Snima dokument
        /// </summary>
        /// <param name="dok">Dokument koji se snima</param>
        public static int Execute(IDocument dok)
        {
            try
            {
                SnimiDokumentSO so = new SnimiDokumentSO();
                DokumentOpstaBroker brOpsta = DokumentOpstaBroker.Instance;
                // The cast needs OpsteIzvrsenjeSO to return a boxed int; a null or non-int result
                // throws at this line.
                int zakljucanDokument = (int)so.OpsteIzvrsenjeSO(brOpsta, new Operacija(brOpsta.SnimiDokument), dok);

                return zakljucanDokument;
            }
            catch
            {
                throw;
            }
        }

    }
}
