using System;
using Albeno.SistemskeOperacije.Pretraga;
using Albeno.PoslovneKlase;
using Albeno.SistemskeOperacije.Finansije;

namespace Albeno.Kontroleri
{
    /// <summary>
    /// Each lookup adds the domestic customer balance to the partner that is found. If no partner
    /// is found, null is returned and the balance query is skipped.
    /// </summary>
    public sealed class PartnerPretraga
    {
        private PartnerPretraga()
        {
        }

        /// <summary>
        /// Metoda NadjiPoID() nalazi poslovnog partnera na osnovu prosledjenog ID-a.
        /// </summary>
        /// <param name="partnerID"></param>
        /// <returns>PoslovniPArtner - pronadjeni poslovni partner</returns>
        public static Albeno.PoslovneKlase.PoslovniPartner NadjiPoID(Int64 partnerID)
        {
            try
            {
                PoslovniPartner partner = PoslovniPartnerNadjiSO.NadjiPoID(partnerID);

                if (partner == null) return null;

                // A second database call for each lookup. The balance is read by the partner's
                // Sifra, not by the ID that was passed in.
                partner.AnalitikaKupca = UpitUStanjePartneraSO.GetStanjeDomacegKupca(partner.Sifra);

                return partner;
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Metoda NadjiPoPIB() nalazi poslovnog partnera na osnovu prosledjenog PIB-a.
        /// </summary>
        /// <param name="pibPartnera">string - PIB(Poreski identifikacioni broj) partnera.</param>
        /// <returns>PoslovniPArtner - pronadjeni poslovni partner</returns>
        public static Albeno.PoslovneKlase.PoslovniPartner NadjiPoPIB(string pibPartnera)
        {
            try
            {
                PoslovniPartner partner = PoslovniPartnerNadjiSO.NadjiPoPIB(pibPartnera);

                if (partner == null) return null;

                // Same balance enrichment as the ID lookup.
                partner.AnalitikaKupca = UpitUStanjePartneraSO.GetStanjeDomacegKupca(partner.Sifra);

                return partner;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Metoda NadjiPoslovnogPartneraPoInternojKartici() vraca poslovnog partnera prema broju interne kartice.
        /// </summary>
        /// <param name="brojInterneKartice"></param>
        /// <returns>PoslovniPartner - pronadjeni poslovni partner</returns>
        public static Albeno.PoslovneKlase.PoslovniPartner NadjiPoslovnogPartneraPoInternojKartici(string brojInterneKartice)
        {
            try
            {
                PoslovniPartner partner = PoslovniPartnerNadjiSO.NadjiPoslovnogPartneraPoInternojKartici(brojInterneKartice);

                if (partner == null) return null;

                // Same balance enrichment as the ID lookup.
                partner.AnalitikaKupca = UpitUStanjePartneraSO.GetStanjeDomacegKupca(partner.Sifra);

                return partner;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Metoda NadjiPoNazivu() nalazi poslovnog partnera na osnovu prosledjenog naziva.
        /// </summary>
        /// <param name="nazivPartnera">string - naziv partnera</param>
        /// <returns>PoslovniPArtner - pronadjeni poslovni partner</returns>
        public static Albeno.PoslovneKlase.PoslovniPartner NadjiPoNazivu(string nazivPartnera)
        {
            try
            {
                PoslovniPartner partner = PoslovniPartnerNadjiSO.NadjiPoNazivu(nazivPartnera);

                if (partner == null) return null;

                // Same balance enrichment as the ID lookup.
                partner.AnalitikaKupca = UpitUStanjePartneraSO.GetStanjeDomacegKupca(partner.Sifra);

                return partner;
            }
            catch
            {
                throw;
            }
        }
    }
}
