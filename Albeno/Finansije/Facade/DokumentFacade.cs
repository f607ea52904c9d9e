/*
 * Routes document operations (reversal, locking, average valuation, wholesale invoicing, saving,
 * deletion and reading cumulative calculation values) through static methods. Each method hands
 * off to one system-operation or controller call and returns that call's result unchanged.
 * StornirajDokument and FakturisiDokumentVP first load the document by ID within the org unit of
 * AktivnoPreduzece, while the other methods pass on an ID or an IDocument the caller has already
 * loaded. No state is kept between calls, and every catch rethrows with a bare throw, so the
 * caller gets the original exception and stack trace.
 */
using System;
using Albeno.Init;
using Albeno.PoslovneKlase;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Systems.ErrorHandling;

namespace Albeno.Finansije.Facade
{
    public sealed class DokumentFacade
    {
        #region Constructors

        /// <summary>
        /// The private constructor keeps the class from being instantiated, so only its static
        /// methods are used.
        /// </summary>
        private DokumentFacade()
        {
        }

        #endregion

        #region Methods

        public static Int32 StornirajDokument(Int64 dokumentID)
        {
            try
            {
                // The as cast yields null when the found document is not an IzlaznaFaktura, and
                // that null goes on to StornirajDokument as is.
                IzlaznaFaktura f = Kontroleri.KontrolerNadji.NadjiDokumentPoID(dokumentID, AktivnoPreduzece.IDOrgJed) as IzlaznaFaktura;
                return FinansijeKontroler.StornirajDokument(f);
            }
            catch
            {
                throw;
            }
        }

        public static Int32 ZakljucajDokument(IDocument dokument)
        {
            try
            {
                return Albeno.SistemskeOperacije.Finansije.ZakljucajDokumentSO.Execute(dokument);
            }
            catch
            {
                throw;
            }
        }

        public static Int32 UpisiProsecnuValutaciju(IDocument dokument)
        {
            try
            {
                return Albeno.SistemskeOperacije.Finansije.SnimiProsecneValutacijeSO.Execute(dokument);
            }
            catch
            {
                throw;
            }
        }

        public static Int32 FakturisiDokumentVP(Int64 dokumentID, Boolean proveriBonitet)
        {

            try
            {
                // Unlike StornirajDokument, this lookup goes through NadjiSO and keeps the result
                // as IDocument, so a document of any type is passed on to invoicing.
                IDocument f = Albeno.SistemskeOperacije.NadjiSO.NadjiDokumentPoID(dokumentID, AktivnoPreduzece.IDOrgJed);
                return Albeno.SistemskeOperacije.Finansije.FakturisiDokumentVPSO.Execute(f, proveriBonitet, true);
            }
            catch
            {
                throw;
            }
        }

        public static Int32 SnimiDokument(IDocument dokument)
        {

            try
            {
                return Albeno.SistemskeOperacije.Finansije.SnimiDokumentSO.Execute(dokument);
            }
            catch
            {
                throw;
            }
        }

        public static Int32 ObrisiDokument(Int64 dokumentID)
        {
            try
            {
                return Albeno.SistemskeOperacije.Robno.ObrisiDokumentSO.Execute(dokumentID);
            }
            catch
            {
                throw;
            }
        }

        public static Albeno.PoslovneKlase.KalkulativniElement GetKalkulativneElementeDokumenta(long dokumentID)
        {
            try
            {
                return Albeno.SistemskeOperacije.Finansije.KumulativneVrednostiSO.GetZaDokument(dokumentID);
            }
            catch
            {
                throw;
            }
        }

        #endregion
    }
}
