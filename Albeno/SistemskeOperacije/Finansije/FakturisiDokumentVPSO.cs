/*
 * Invoices a document by locking it, optionally after a credit check. When proveriBonitet is true,
 * Execute loads the partner's current customer balance and rejects the document if the credit
 * limit is already exceeded. It then computes the available amount as bonitet plus credit limit
 * minus, optionally, the value of unprocessed show-room documents, and rejects the document if
 * that amount is below its value with tax. A rejection returns an error code recorded through
 * LastError instead of throwing. A document that passes is handed to OpsteIzvrsenjeSO, which runs
 * FakturisiDokumentVP; that method saves the average payment term when the partner uses one, then
 * locks the document.
 */
using System;
using Albeno.Brokeri;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase;
using Albeno.PoslovneKlase.Finansije;
using Albeno.Brokeri.Dokumenti;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.Systems.Exceptions;

namespace Albeno.SistemskeOperacije.Finansije
{
    /// <summary>
    /// Uzima dokument i zakljucava ga uz proveru boniteta
    /// </summary>
    public sealed class FakturisiDokumentVPSO:BrokerSO
    {


        private FakturisiDokumentVPSO()
        {
        }

        public static int Execute(IDocument dokumentZaFakturisanje, Boolean proveriBonitet, Boolean ukljuciIZapocetaDokumenta)
        {
            int iRetVal;
            Konto stanje;
            FakturisiDokumentVPSO so;
            BrokerOpsta broker;
            PoslovniPartner poslPartner;
            decimal neobradjeniDok, raspolozivoStanjePartnera;
            object oRetVal;
            Boolean jePresaoKreditUlimite;

            try
            {
                if (dokumentZaFakturisanje == null)
                    throw new ArgumentNullException("Dokument ne može biti null", "dokumentZaFakturisanje");
                if (dokumentZaFakturisanje.Partner == null)
                    throw new ArgumentNullException("Partner na dokumentu ne može biti null", "dokumentZaFakturisanje");

                poslPartner = (dokumentZaFakturisanje.Partner as PoslovniPartner);

                if (proveriBonitet)
                {
                    stanje = UpitUStanjePartneraSO.GetStanjeDomacegKupca(dokumentZaFakturisanje.Partner.Sifra);
                    // Stores the fresh balance on the partner so that JePresaoKreditniLimit checks
                    // against current data.
                    poslPartner.AnalitikaKupca = stanje;
                    jePresaoKreditUlimite = poslPartner.JePresaoKreditniLimit();

                    if (jePresaoKreditUlimite)
                    {                        
                        return LastError.SetLastError(BrojeviGresaka.PreduzimanjeNalogaBezBonitetaShowRoom);
                    }


                    neobradjeniDok = new decimal(0);
                    if (ukljuciIZapocetaDokumenta)
                    {
                        neobradjeniDok = VrednostNeobradjenihDokumenataShowRoomSO.Execute(dokumentZaFakturisanje.Partner);
                    }

                    // For example, bonitet 1000, credit limit 500 and unprocessed documents worth
                    // 300 give 1200 available. A document worth 1250 with tax is rejected; one
                    // worth exactly 1200 passes, because the comparison is strictly less than.
                    raspolozivoStanjePartnera = poslPartner.Bonitet + poslPartner.IznosKreditnogLimita - neobradjeniDok;

                    if (raspolozivoStanjePartnera < dokumentZaFakturisanje.VrednostSaPorezom)
                    {                        
                        return LastError.SetLastError(BrojeviGresaka.PreduzimanjeNalogaBezBonitetaShowRoom);

                    }
                }


                so = new FakturisiDokumentVPSO();
                broker = new BrokerOpsta();
                // proveriBonitet is passed along as a second argument, but FakturisiDokumentVP
                // reads only the first.
                oRetVal = so.OpsteIzvrsenjeSO(broker, new BrokerSO.Operacija(so.FakturisiDokumentVP), dokumentZaFakturisanje, proveriBonitet);
                iRetVal = Convert.ToInt32(oRetVal);
            }
            catch
            {                
                // Records the operation name in the event log, then rethrows the original
                // exception.
                LastError.LogErrorUEventLog("FakturisiDokumentVPSO:execute");                
                throw;
            }



            return iRetVal;
        }

        private object FakturisiDokumentVP(IBroker br, params object[] prms)
        {
            IDocument dok;
            DokumentOpstaBroker brDok;
            int iRetVal;
            int iProsVal;
            object retVal;
            
            
            try
            {
                
                // prms[0] must be an IDocument; a missing or wrong first argument throws an
                // ArgumentException.
                if (prms.Length == 0)
                    throw new ArgumentException("Broj parametara je manji od očekivanog." + "Očekivano 1, prosleđeno" + prms.Length.ToString(), "prms");
                if (!(prms[0] is IDocument))
                    throw new ArgumentException("Na prvoj poziciji očekuje se tip IDocument", "prms");

                dok = prms[0] as IDocument;

                if (dok.Partner == null)
                    throw new InvalidOperationException("Partner nije dodeljen dokumentu");

                brDok = DokumentOpstaBroker.Instance;


                // The average payment term is saved before locking. The cast requires the document
                // to be an IzlaznaFaktura when the partner uses average payment terms.
                if (dok.Partner.JeProsecnaValutacija())
                {
                    iProsVal = ((IzlaznaFaktura)dok).ProsecnaValutacijaShowRoom;
                    brDok.SnimiProsecnuValitaciju(dok.Id, iProsVal);                    
                }

                iRetVal = Convert.ToInt32(brDok.ZakljucajDokument(dok.Id));
                
                //obezbedjenje od greske
                if (iRetVal == 0)
                {
                    // A result of 0 from the lock call is treated as a failed lock and turned into
                    // an exception.
                    throw new ZakljucajDokumentException();
                }



                // Returns the success code recorded through LastError, which Execute converts to
                // an int.
                retVal = LastError.SetLastError(BrojeviGresaka.Success);
                
            }
            catch
            {                
                throw;
            }

            return retVal;
        }

    }
}
