/*
 * A static lookup facade. Each method forwards its arguments to a search in NadjiSO or PorukaSO
 * and returns the result, with no checks or conversions of its own. The cancellation, credit-check
 * and configuration code use it to turn IDs and codes into documents, document types, partners,
 * accounts, workers, attendance cards, users and messages. The catch blocks rethrow the original
 * exception, so errors from the search layer reach the caller unchanged. Only the user lookup
 * creates a NadjiSO instance; all the others call static methods.
 */
using System;
using Albeno.PoslovneKlase;
using Albeno.PoslovneKlase.Kadrovska.Evidencija;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase.Finansije;
using Albeno.Systems;
using Albeno.Systems.Interfaces;
using Albeno.SistemskeOperacije;
using System.Windows.Forms;
using Albeno.SistemskeOperacije.Pretraga;
using Albeno.SistemskeOperacije.Undo;


namespace Albeno.Kontroleri
{
    public class KontrolerNadji
    {
        /// <summary>
        /// A private constructor keeps instances from being created outside the class.
        /// </summary>
        private KontrolerNadji(){}

        /// <summary>
        /// Both arguments are codes in string form: the article code and the company code.
        /// </summary>
        public static bool OsnovnoSredstvoPostoji(string sifraArtikla, string sifraPreduzeca)
        {
            try
            {
                return NadjiSO.OsnovnoSredstvoPostoji(sifraArtikla, sifraPreduzeca);
            }
            catch (Exception ex)
            {
                throw;
            }
            
        }

        /// <summary>
        /// Builds the audit record from the insert and update dates and the IDs of the users who
        /// made them.
        /// </summary>
        public static SlogAzuriran UcitajPodatkeOAzuriranju(DateTime datumInsert, DateTime datumUpdate, int korisnikInsertID, int korisnikUpdateID)
        {
            try
            {
                return NadjiSO.UcitajPodatkeOAzuriranju(datumInsert, datumUpdate, korisnikInsertID, korisnikUpdateID);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static StaticnaStavka NadjiStaticnuStavkuKonfiguracije(long idStaticneStavke)
        {
            try
            {
                return NadjiSO.NadjiStaticnuStavkuKonfiguracije(idStaticneStavke);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static Konto NadjiKontoPoBroju(string brojKonta)
        {
            try
            {
                // The account number is searched as an account code through NadjiKontoPoSifri.
                return NadjiSO.NadjiKontoPoSifri(brojKonta);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public static PoslovniPartner NadjiPartneraPoSifri(string sifraPartnera)
        {
            try
            {
                return NadjiSO.NadjiPoslovnogPartneraPoSifri(sifraPartnera);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public static IVrstaDokumenta NadjiVrstuDokumentaPoAlfaSifri(string alfaSifraVrsteDokumenta)
        {
            try
            {
                return NadjiSO.NadjiVrstuDokumentaPoAlfaSifri(alfaSifraVrsteDokumenta);
                
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Searches by the worker's code, while NadjiRadnikaPoID below searches by internal ID.
        /// </summary>
        public static Radnik NadjiPoSifriRadnika(long sifraRadnika)
        {
            try
            {
                return NadjiSO.NadjiRadnikPoSifriRadnika(sifraRadnika);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public static Radnik NadjiRadnikaPoID(long idradnika)
        {
            try
            {
                return NadjiSO.NadjiRadnikPoID(idradnika);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Both IDs are required, because the document is searched within the given org unit.
        /// </summary>
        public static IDocument NadjiDokumentPoID(long dokumentID, long orgJedinicaID)
        {
            try
            {
               return NadjiSO.NadjiDokumentPoID(dokumentID, orgJedinicaID);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Finds the attendance card by registration number for the given date.
        /// NadjiKarticuPoSifriRadnika does the same by worker code.
        /// </summary>
        public static KarticaEvidencijePrisustva NadjiKarticuPoRegBroj(String regBroj, DateTime datumEvidencije)
        {
            try
            {
                return NadjiSO.NadjiKarticuEvidencijePoRegBroju(regBroj, datumEvidencije);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static KarticaEvidencijePrisustva NadjiKarticuPoSifriRadnika(int sifraRadnika, DateTime datumEvidencije)
        {
            try
            {
                return NadjiSO.NadjiKarticuEvidencijePoSifriRadnika(sifraRadnika, datumEvidencije);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        
        public static KorisnikAplikacije NadjiKorisnikaAplikacijePoKorisnickomImenuISifri(string korisnickoIme, string korisnickaSifra)
        {
            try
            {
                // Passes the user name and password as given and returns the matching user.
                return new NadjiSO().NadjiKorisnikaAplikacijePoImenuISifri(korisnickoIme, korisnickaSifra);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public static PoslovneKlase.Poruka NadjiPorukuPoID(long porukaID, long jezikID) 
        {
            try
            {
                // Returns the message text in the language with the given ID.
                return global::Albeno.SistemskeOperacije.PorukaSO.NadjiTekstPoruke(porukaID, jezikID);
            }
            catch
            {
                throw;
            }
        }
        public static PoslovneKlase.Poruka NadjiPorukuPoID(long porukaID)
        {
            try
            {
                // Uses the ID of Init.AktivanJezik, so the text follows the language that is
                // active at call time.
                return NadjiPorukuPoID(porukaID, global::Albeno.Init.AktivanJezik.ID);
            }
            catch
            {
                throw;
            }
        }
    }
}
