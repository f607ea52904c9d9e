/*
 * Cancels documents and checks whether a document is cancelled, by forwarding to
 * StornirajDokumentSO and ProveraStatusaDokumentaSO. The StornirajDokument overloads form a chain.
 * Shorter ones look up or fill in missing arguments and call the next longer one. All overloads
 * taking a VrstaDokumenta end in the eight-argument version, which hands everything to
 * StornirajDokumentSO.Execute. Defaults are read from the session state in Init at the moment of
 * the call, so the result depends on which business year, user and company are active then.
 */
using Albeno.SistemskeOperacije.Finansije;
using Albeno.Systems;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel;
using Albeno.Kontroleri;
using Albeno.PoslovneKlase;
using Albeno.PoslovneKlase.Finansije;
using Albeno.PoslovneKlase.Dokumenti;
using Albeno.Systems.Interfaces;
namespace Albeno.Finansije
{
    public class FinansijeKontroler
    {
        /// <summary>
        /// A private constructor means no instance can be created outside the class, so it is used
        /// through its static methods.
        /// </summary>
        private FinansijeKontroler()
        {
        }

        public static int StornirajDokument(long dokumentID)
        {
            try
            {
                // The ID is resolved within the org unit of Init.AktivnoPreduzece, and the found
                // document is then cancelled through the IDocument overload.
                IDocument dokumentZaStorniranje = KontrolerNadji.NadjiDokumentPoID(dokumentID, Init.AktivnoPreduzece.IDOrgJed);
                return StornirajDokument(dokumentZaStorniranje);
            }
            catch
            {
                throw;
            }
        }

        public static int StornirajDokument(IDocument dokumentZaStorniranje)
        {
            try
            {
                return StornirajDokumentSO.Execute(dokumentZaStorniranje);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The alpha type code is passed on unchanged, and the operation decides how it is applied.
        /// </summary>
        public static int StornirajDokument(IDocument dokumentZaStorniranje, string alfaSifraVrsteDokumenta)
        {
            try
            {
                return StornirajDokumentSO.Execute(dokumentZaStorniranje, alfaSifraVrsteDokumenta);
            }
            catch
            {
                throw;
            }
        }

        public static int StornirajDokument(Dokument dokumentZaStorniranje, string alfaSifraVrsteDokumenta, bool jeSledecaGodina)
        {
            try
            {
                return StornirajDokumentSO.Execute(dokumentZaStorniranje, alfaSifraVrsteDokumenta, jeSledecaGodina);
            }
            catch
            {
                throw;
            }
        }

        public static int StornirajDokument(Dokument dokumentZaStorniranje, string alfaSifraVrsteDokumenta, bool jeSledecaGodina,string param)
        {
            try
            {
                return StornirajDokumentSO.Execute(dokumentZaStorniranje, alfaSifraVrsteDokumenta, jeSledecaGodina, param);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Adds the active user's business year. The remaining defaults are added one per step by
        /// the overloads below.
        /// </summary>
        public static int StornirajDokument(Dokument dokumentZaStorniranje, VrstaDokumenta vrstaStornoDokumenta, bool jeSledecaGodina, string param)
        {
            try
            {
                return StornirajDokument(dokumentZaStorniranje, vrstaStornoDokumenta, jeSledecaGodina, param, Init.AktivanKorisnik.GetAktivnaPoslovnaGodina());
            }
            catch
            {
                throw;
            }
        }

        public static int StornirajDokument(Dokument dokumentZaStorniranje, VrstaDokumenta vrstaStornoDokumenta, bool jeSledecaGodina, string param, PoslovnaGodina poslovnGodina)
        {
            try
            {
                // No load order is given on this path, so null is passed for nalogZaUtovar.
                return StornirajDokument(dokumentZaStorniranje, vrstaStornoDokumenta, jeSledecaGodina, param, poslovnGodina, (IDocument)null);
            }
            catch
            {
                throw;
            }
        }

        public static int StornirajDokument(Dokument dokumentZaStorniranje, VrstaDokumenta vrstaStornoDokumenta, bool jeSledecaGodina, string param, PoslovnaGodina poslovnGodina, IDocument nalogZaUtovar)
        {
            try
            {
                // The active user is recorded as the one who cancelled, unless a caller supplies
                // korisnikStornirao directly.
                return StornirajDokument(dokumentZaStorniranje, vrstaStornoDokumenta, jeSledecaGodina, param, poslovnGodina, nalogZaUtovar, Init.AktivanKorisnik.GetAktivniKorisnik);
            }
            catch
            {
                throw;
            }
        }

        public static int StornirajDokument(Dokument dokumentZaStorniranje, VrstaDokumenta vrstaStornoDokumenta, bool jeSledecaGodina, string param, PoslovnaGodina poslovnGodina, IDocument nalogZaUtovar, KorisnikAplikacije korisnikStornirao)
        {
            try
            {
                // The company here comes from the active user, not from Init.AktivnoPreduzece as
                // in the ID-based overload.
                return StornirajDokument(dokumentZaStorniranje, vrstaStornoDokumenta, jeSledecaGodina, param, poslovnGodina, nalogZaUtovar, korisnikStornirao, Init.AktivanKorisnik.GetAktivnoPreduzece());
            }
            catch
            {
                throw;
            }
        }

        public static int StornirajDokument(Dokument dokumentZaStorniranje, VrstaDokumenta vrstaStornoDokumenta, bool jeSledecaGodina, string param, PoslovnaGodina poslovnGodina, IDocument nalogZaUtovar, KorisnikAplikacije korisnikStornirao, Preduzece preduzece)
        {
            try
            {
                // This is the end of the chain, and every VrstaDokumenta overload reaches the
                // operation only through this call.
                return StornirajDokumentSO.Execute(dokumentZaStorniranje, vrstaStornoDokumenta, jeSledecaGodina, param, poslovnGodina, nalogZaUtovar, korisnikStornirao, preduzece);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Only reports the cancellation status of the document with this ID and changes nothing.
        /// </summary>
        public static bool JeDokumentStorniran(long dokumentID)
        {
            try
            {
                return ProveraStatusaDokumentaSO.JeDokumentStorniran(dokumentID);
            }
            catch
            {
                throw;
            }
        }
    }
}
