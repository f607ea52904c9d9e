/*
 * Checks a domestic customer's credit standing through ValidirajBonitetDomacegKupcaSO. The three
 * overloads differ only in how they obtain the partner. One takes the partner directly, one
 * attaches a looked-up document to a given partner first, and one takes the partner from a
 * looked-up document.
 */
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase;
using Albeno.SistemskeOperacije.Validacija;
using Albeno.Systems.ErrorHandling;

namespace Albeno.Prodaja
{
    public class PartnerKomercijalniUsloviProdaje
    {
        private PartnerKomercijalniUsloviProdaje()
        {
        }

        public static bool JeBonitetDomacegKupcaValidan(PoslovniPartner partnerZaProveru)
        {
            try
            {
                return ValidirajBonitetDomacegKupcaSO.Execute(partnerZaProveru);
            }
            catch
            {
                throw;
            }
        }

        public static bool JeBonitetDomacegKupcaValidan(IPoslovniPartner domaciKupac, long dokumentID, long idOrgJed)
        {
            try
            {
                IDocument dokument = Kontroleri.KontrolerNadji.NadjiDokumentPoID(dokumentID,idOrgJed);
                // Sets the document on the caller's partner object before the check, and the
                // change stays on that object afterwards.
                domaciKupac.Dokument = dokument;
                // The as cast yields null when the partner is an IPoslovniPartner of another type,
                // and that null is passed on to the check.
                return JeBonitetDomacegKupcaValidan(domaciKupac as PoslovniPartner);
            }
            catch
            {
                throw;
            }
        }
        public static bool JeBonitetDomacegKupcaValidan(long dokumentID,long idOrgJed)
        {
            try
            {
                IDocument dokument = Kontroleri.KontrolerNadji.NadjiDokumentPoID(dokumentID, idOrgJed);
                
                // The partner comes from the found document, so a null document throws
                // NullReferenceException here.
                return JeBonitetDomacegKupcaValidan(dokument.Partner as PoslovniPartner);
            }
            catch
            {
                throw;
            }
        }
    }
}
