/*
 * Reverses (storno) a document through a chain of Execute overloads. Each overload fills in one
 * more argument from configuration or from the active session and passes the rest on. The chain
 * reads the storno document type's alpha code from the document type's VCL configuration,
 * serializes the document's items into a parameter string and resolves the alpha code to a
 * VrstaDokumenta. It then adds the active business year, an empty load order, the active user and
 * the active company. The last overload calls the sp_InsertZalihaStavkaDokPovracaj stored
 * procedure, and the result is the last error code recorded after that call.
 */
using System;
using System.Text;
using Albeno.Brokeri;
using Albeno.SistemskeOperacije;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Systems.Exceptions;
using Albeno.PoslovneKlase.Dokumenti;
using Albeno.Kontroleri;
using Albeno.DomenskiModel;
using Albeno.PoslovneKlase;
using Albeno.Systems.ErrorHandling;
using Albeno.PoslovneKlase.Collections;
using Albeno.Konfiguracija;

namespace Albeno.SistemskeOperacije.Finansije
{
    public class StornirajDokumentSO:BrokerSO       
    {


        private StornirajDokumentSO()
        {

        }
                
        /// <summary>
        /// Entry point when the caller knows only the document; the storno document type comes from
        /// the configuration.
        /// </summary>
        public static int Execute(IDocument dokumentZaStorniranje)
        {
            int iRetVal;            
            VCLKonfiguracijaDokumentaCollection vclCollection;            
            String sAlfaSifraVrsteStornoDokumenta;
            
            try
            {
                if (dokumentZaStorniranje.VrstaDokumenta == null)
                {                    
                    throw new GalromexException("Prosleđeni dokument nema postavljenu vrstu dokumenta.");

                }

                if (((VrstaDokumenta)dokumentZaStorniranje.VrstaDokumenta).DopunskaSifra == null)
                {                    
                    throw new GalromexException("Postavljena vrsta dokumenta nema definisanu alfa šifru");

                }

                // Ako je dobro definisana confiugracia, koristi podesene podatke za stora                
                vclCollection = GalromexKonfiguracija.GetVCLKonfiguracijuDokumenta(((VrstaDokumenta)dokumentZaStorniranje.VrstaDokumenta).DopunskaSifra.SifraAlfa);
                // An empty VCL configuration for the document type is a configuration error, not
                // an empty result.
                if (vclCollection.Count == 0)
                {
                    throw new GalromexKonfiguracijaException("Vrsta dokumenta " + ((VrstaDokumenta)dokumentZaStorniranje.VrstaDokumenta).DopunskaSifra.SifraAlfa + " nema podešen VCL");                    
                }
                sAlfaSifraVrsteStornoDokumenta = string.Empty;
                // If more than one item has ID 1230, the last one wins; if none does, the code
                // stays empty and the check below throws.
                foreach (VCLKonfiguracijaDokumenta vclStavka in vclCollection)
                {
                    if(vclStavka.KonfiguracijaVCL.Id == 1230)
                    {
                        sAlfaSifraVrsteStornoDokumenta = vclStavka.Vrednost;
                    }
                }
                
                if ((sAlfaSifraVrsteStornoDokumenta == null) || (sAlfaSifraVrsteStornoDokumenta.Length == 0))
                {
                    throw new GalromexKonfiguracijaException("Za vrstu dokumenta sa alfa šifrom " + sAlfaSifraVrsteStornoDokumenta + " nije definisan storno dokument.\nStatična stavka 1130 u VCL konfiguracije");

                }

                // The configuration path always treats the storno as belonging to the current
                // year, not the next one.
                iRetVal = Execute(dokumentZaStorniranje, sAlfaSifraVrsteStornoDokumenta, false);                
            }
            catch
            {                
                throw;
            }

            return iRetVal;
        }

        /// <summary>
        /// Same as the configuration path, but the caller supplies the alpha code and the next-year
        /// flag is false.
        /// </summary>
        public static int Execute(IDocument dokumentZaStorniranje, string alfaSifraVrsteDokumenta)
        {
            int iRetVal;            
            
            try
            {         
                iRetVal = Execute(dokumentZaStorniranje, alfaSifraVrsteDokumenta, false);
            }
            catch
            {                
                throw;
            }

            return iRetVal;
        }

        /// <summary>
        /// Serializes the items as item ID, article ID and quantity, separated by "~^", with "~#"
        /// between items and no trailing separator. For example, items (10, 3, 2) and (11, 4, 1)
        /// give "10~^3~^2~#11~^4~^1".
        /// </summary>
        public static int Execute(IDocument dokumentZaStorniranje, string alfaSifraVrsteDokumenta, Boolean jeSledecaGodina)
        {
            int iRetVal;            
            StringBuilder sbParam;
            int iBrojac;
            int iCount;

            try
            {
                sbParam = new StringBuilder();

                iBrojac = 0;
                iCount = (dokumentZaStorniranje as Dokument).Stavke.Count;
                // A document without items returns the "no items" error code instead of throwing.
                if (iCount == 0)
                {
                    return LastError.SetLastError(BrojeviGresaka.DumentNemaStavki);
                }

                foreach (StavkaDokumenta stavka in (dokumentZaStorniranje as Dokument).Stavke)
                {
                    sbParam.Append(stavka.Id.ToString());
                    sbParam.Append("~^");
                    sbParam.Append(((IVrednosniObjekat)stavka.Artikal).Id.ToString());
                    sbParam.Append("~^");
                    sbParam.Append(((StavkaDokumenta)stavka).Kolicina.ToString());
                    // Appends the item separator only when another item follows.
                    if (iBrojac + 1 < iCount)
                    {
                        sbParam.Append("~#");
                    }

                    iBrojac++;

                }

                iRetVal = Execute(dokumentZaStorniranje, alfaSifraVrsteDokumenta, jeSledecaGodina, sbParam.ToString());
            }
            catch
            {                
                throw;
            }

            return iRetVal;
        }

        public static int Execute(IDocument dokumentZaStorniranje, string alfaSifraVrsteDokumenta, Boolean jeSledecaGodina, string param)
        {
            int iRetVal;            
            VrstaDokumenta vStornoDokument;

            try
            {
                // A null or empty alpha code throws before any lookup.
                if ((alfaSifraVrsteDokumenta == null) || (alfaSifraVrsteDokumenta.Length == 0))
                {                    
                    throw new GalromexKonfiguracijaException("Alfa šifra storno dokumenta nije postavljena.\nVrednost:" + alfaSifraVrsteDokumenta);
                }

                // Nadji vrstu dokumenta za alfa sifru
                vStornoDokument = KontrolerNadji.NadjiVrstuDokumentaPoAlfaSifri(alfaSifraVrsteDokumenta) as VrstaDokumenta;
                // An alpha code that matches no document type is reported as a configuration
                // error.
                if (vStornoDokument == null)
                {
                    throw new GalromexKonfiguracijaException("Storno dokument nije pronadjen za alfa šifru:" + alfaSifraVrsteDokumenta);

                }

                iRetVal = Execute(dokumentZaStorniranje, vStornoDokument, jeSledecaGodina, param);                
            }
            catch
            {                
                throw;
            }

            return iRetVal;
        }

        /// <summary>
        /// Defaults the business year to the active user's year.
        /// </summary>
        public static int Execute(IDocument dokumentZaStorniranje, VrstaDokumenta vrstaStornoDokumenta, Boolean jeSledecaGodina, string param)
        {
            int iRetVal;            
            
            try
            {
                iRetVal = Execute(dokumentZaStorniranje, vrstaStornoDokumenta, jeSledecaGodina, param, Init.AktivanKorisnik.GetAktivnaPoslovnaGodina());
            }
            catch
            {
                throw;
                
            }

            return iRetVal;
        }

        /// <summary>
        /// Defaults the load order to none.
        /// </summary>
        public static int Execute(IDocument dokumentZaStorniranje, VrstaDokumenta vrstaStornoDokumenta, Boolean jeSledecaGodina, string param, PoslovnaGodina poslovnGodina)
        {
            int iRetVal;            
            
            try
            {
                iRetVal = Execute(dokumentZaStorniranje, vrstaStornoDokumenta, jeSledecaGodina, param, poslovnGodina, null);
            }
            catch
            {
                throw;
            }

            return iRetVal;
        }


        /// <summary>
        /// Defaults the user who performs the storno to the active user.
        /// </summary>
        public static int Execute(IDocument dokumentZaStorniranje, VrstaDokumenta vrstaStornoDokumenta, Boolean jeSledecaGodina, string param, PoslovnaGodina poslovnGodina, IDocument nalogZaUtovar)
        {
            int iRetVal;            
            

            try
            {
                iRetVal = Execute(dokumentZaStorniranje, vrstaStornoDokumenta, jeSledecaGodina, param, poslovnGodina, nalogZaUtovar, Init.AktivanKorisnik.GetAktivniKorisnik);
            }
            catch
            {
                throw;
            }

            return iRetVal;
        }

        /// <summary>
        /// Defaults the company to the active company.
        /// </summary>
        public static int Execute(IDocument dokumentZaStorniranje, VrstaDokumenta vrstaStornoDokumenta, Boolean jeSledecaGodina, string param, PoslovnaGodina poslovnGodina, IDocument nalogZaUtovar, KorisnikAplikacije korisnikStornirao)
        {
            int iRetVal;            


            try
            {
                iRetVal = Execute(dokumentZaStorniranje, vrstaStornoDokumenta, jeSledecaGodina, param, poslovnGodina, nalogZaUtovar, korisnikStornirao, Init.AktivanKorisnik.GetAktivnoPreduzece());
            }
            catch
            {
                throw;
            }

            return iRetVal;
        }

        public static int Execute(IDocument dokumentZaStorniranje, VrstaDokumenta vrstaStornoDokumenta, Boolean jeSledecaGodina, string param, PoslovnaGodina poslovnGodina, IDocument nalogZaUtovar, KorisnikAplikacije korisnikStornirao, Preduzece preduzece)
        {
            string sParams;
            int i;
            object nalogZaUtovarSifra;
            int iRetVal;

            try
            {

                sParams = "";
                for (i = 0; i < param.Length; i++)
                {

                    if (i != param.Length)
                    {
                        sParams = sParams + ",";
                    }
                }


                // DBNull makes the procedure receive SQL NULL when there is no load order.
                nalogZaUtovarSifra = Convert.DBNull;

                if (nalogZaUtovar != null)
                {
                    nalogZaUtovarSifra = nalogZaUtovar.Sifra;
                }

                StornirajDokumentSO stornoSO = new StornirajDokumentSO();

                string strbaza = "GALROMEX";
                string storedprozedura = "sp_InsertZalihaStavkaDokPovracaj";
                // The nine parameters are positional, so their order must match the procedure's
                // signature.
                object[] pars = new object[9];
                pars[0] = preduzece.Sifra;
                pars[1] = poslovnGodina.Id;
                pars[2] = dokumentZaStorniranje.Id;
                pars[3] = korisnikStornirao.Id;
                pars[4] = dokumentZaStorniranje.DatumKreiranja;
                pars[5] = param;
                pars[6] = nalogZaUtovarSifra;
                pars[7] = jeSledecaGodina;
                pars[8] = vrstaStornoDokumenta.DopunskaSifra.SifraAlfa;

                // The procedure's result set is ignored; the outcome is read from the last
                // recorded error code.
                BrokerPomocnaSO.IzvrsiStoredProceduruEx(strbaza, storedprozedura, pars);
                iRetVal = LastError.GetLastError();
            }
            catch
            {
                throw;
            }

            return iRetVal;

        }
    }
}
