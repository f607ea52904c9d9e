/*
 * Loads calculation elements (KalkulativniElement) for a document, an article, or the latest
 * calculation by calling stored procedures through BrokerPomocnaSO and filling a new element from
 * the first table of the result. Each call prepends the active company code and language ID from
 * AktivnoPreduzece and AktivanJezik, so those must be set beforehand. The document and article
 * lookups share GetOpsti and differ only in which of the two IDs is passed as zero.
 */
using System;
using Albeno.PoslovneKlase;
using Albeno.Brokeri;
using System.Data;
using Albeno.PR;
using Albeno;
using Albeno.Init;

namespace Albeno.SistemskeOperacije.Finansije
{
    public sealed class KumulativneVrednostiSO : Albeno.Brokeri.BrokerSO
    {
        /// <summary>
        /// Private so the class is reached only through its static methods.
        /// </summary>
        private KumulativneVrednostiSO()        {        }

        public static KalkulativniElement GetZaDokument(long dokumentID)
        {
            try
            {
                // Passes 0 as the article ID; GetZaArtikal mirrors this with 0 as the document ID.
                return GetOpsti(dokumentID, 0);
            }
            catch                 {                    throw;                }
        }
        public static KalkulativniElement GetZaArtikal(long artikalID)
        {
            try
            {
                return GetOpsti(0, artikalID);
            }
            catch               {                    throw;                }
        }

        private static KalkulativniElement GetOpsti(long dokumentID, long artikalID)
        {
            DataSet dsRezultat;
            KalkulativniElement kalkulativniElement;

            try
            {
                KumulativneVrednostiSO so = new KumulativneVrednostiSO();
                BrokerOpsta brokerOpsta = new BrokerOpsta();

                // The parameter order (company, language, document, article) must match the stored
                // procedure's signature.
                dsRezultat = BrokerPomocnaSO.IzvrsiStoredProceduruQuery("GALROMEX", "sp_VratiKumulativneVrednosti",
                    new object[]{AktivnoPreduzece.Sifra, AktivanJezik.ID, dokumentID, artikalID});
                kalkulativniElement = new KalkulativniElement();
                // Only Tables[0] is read; any further tables in the result are ignored.
                kalkulativniElement.SetKalkulativneElemente(dsRezultat.Tables[0]);
            }
            catch               {                   throw;              }

            return kalkulativniElement;
        }

        public static KalkulativniElement GetPoslednjuKalkulaciju(long vrstaDokumentaID, long stavkaID, long tipDokumenta,
            long organizacionaJedinicaID, long artikalID, DateTime datumDokumentaDO, long vrstaArtikla)
        {
            // A stavkaID of -1 is sent as DBNull instead of -1, the active year comes from
            // AktivnaGodina, and the organizational category is sent as the int value of
            // OrganizacioneKategorije.Orgjed.
            DataSet ds = BrokerPomocnaSO.IzvrsiStoredProceduruQuery("GALROMEX",  "sp_VratiVrstaDokumentKalElementSet1",
                    new object[] { AktivnoPreduzece.Sifra, AktivanJezik.ID, vrstaDokumentaID, 
                        stavkaID == -1 ? Convert.DBNull : stavkaID, 
                        AktivnaGodina.ID, 
                        tipDokumenta, (int)OrganizacioneKategorije.Orgjed, organizacionaJedinicaID,
                            artikalID, datumDokumentaDO, vrstaArtikla});
            KalkulativniElement kalkulativavniElement = new KalkulativniElement();
            kalkulativavniElement.SetKalkulativneElemente(ds.Tables[0]);
            return kalkulativavniElement;
        }
    }
}
