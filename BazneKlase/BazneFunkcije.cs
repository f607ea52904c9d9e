using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Albeno.Init;
using Albeno.Kontroleri;
using Albeno.Systems.Enums;
using Albeno.SistemskeOperacije;
using Albeno.Systems.Constants;

namespace BazneKlase
{
    /// <summary>
    /// Tekstovi iz baze (lekseme natpisa i poruke) i jezik tastature.
    /// </summary>
    public static class BazneFunkcije
    {
        private static readonly Dictionary<string, string> lekseme = new Dictionary<string, string>();
        private static readonly Dictionary<string, string> poruke = new Dictionary<string, string>();

        /// <summary>
        /// Natpis (leksema) za aktivni jezik iz Galromex_Sys (sp_VratiLeksemu); ako ga nema, oznaka nepoznate lekseme.
        /// </summary>
        public static string bfMojCaption(string idLexeme)
        {
            return Procitaj(lekseme, idLexeme, () =>
            {
                DataSet ds = BrokerPomocnaSO.IzvrsiStoredProceduruQuery("GALROMEX_SYS", "sp_VratiLeksemu", new object[] { AktivanJezik.ID, Convert.ToInt64(idLexeme) });
                if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                    return null;
                return Convert.ToString(ds.Tables[0].Rows[0]["Naziv"]);
            });
        }

        /// <summary>
        /// Tekst poruke za aktivni jezik (PorukaSO, sp_VratiPoruka).
        /// </summary>
        public static string dajTextPoruke(string idPoruke)
        {
            return Procitaj(poruke, idPoruke, () =>
            {
                string tekst = PorukaSO.NadjiTekstPoruke(Convert.ToInt64(idPoruke)).Naziv.Originalni;
                return string.IsNullOrEmpty(tekst) ? null : tekst;
            });
        }

        /// <summary>
        /// Tekst za aktivni jezik iz kesa, inace iz baze (null: nema ga); bez sesije, greske ili teksta
        /// oznaka nepoznate lekseme.
        /// </summary>
        private static string Procitaj(Dictionary<string, string> kes, string id, Func<string> ucitaj)
        {
            string kljuc;
            try
            {
                // bez sesije nema aktivnog jezika
                kljuc = AktivanJezik.ID + ":" + id;
            }
            catch
            {
                return Konstante.NEPOZNATA_LEKSEMA + id;
            }
            string tekst;
            lock (kes)
            {
                if (kes.TryGetValue(kljuc, out tekst)) return tekst;
            }
            try
            {
                tekst = ucitaj();
            }
            catch
            {
                tekst = null;
            }
            if (tekst == null)
                return Konstante.NEPOZNATA_LEKSEMA + id;
            lock (kes)
            {
                kes[kljuc] = tekst;
            }
            return tekst;
        }

        /// <summary>
        /// Prebacuje tastaturu na jezik zadatog LCID-a, kada aplikacija menja jezik unosa
        /// (EpAplUtilities.DA_LI_MENJAM_INPUT_LANGUAGE).
        /// </summary>
        public static void SetJezikTastatura(int LCID)
        {
            if (!BibliotekaKlasa.EpAplUtilities.DA_LI_MENJAM_INPUT_LANGUAGE || LCID == 0) return;
            foreach (InputLanguage il in InputLanguage.InstalledInputLanguages)
            {
                if (il.Culture.LCID == LCID)
                {
                    InputLanguage.CurrentInputLanguage = il;
                    return;
                }
            }
        }

        /// <summary>
        /// Tekstualna vrednost staticne stavke konfiguracije; prazno kada stavka nije podesena.
        /// </summary>
        public static string GetStaticneStavkeKonfiguracijaPodatakString(int stavkaID)
        {
            return KontrolerHelper.GetVrednostStaticneStavke(stavkaID, TipPovratneVrednostiStaticneStavke.StringTip) as string ?? string.Empty;
        }

        /// <summary>
        /// Celobrojna vrednost staticne stavke konfiguracije; -1 kada stavka nije podesena.
        /// </summary>
        public static int GetStaticneStavkeKonfiguracijaPodatakInt(int stavkaID)
        {
            return Convert.ToInt32(KontrolerHelper.GetVrednostStaticneStavke(stavkaID, TipPovratneVrednostiStaticneStavke.IntegerTip));
        }

        /// <summary>
        /// Da li aktivni korisnik ima pravo sa datom sifrom.
        /// </summary>
        public static bool imaPravo(string pravo)
        {
            return AktivanKorisnik.GetAktivniKorisnik.ImaPravo(Convert.ToInt32(pravo));
        }

        /// <summary>
        /// Tekstualna vrednost staticne stavke konfiguracije malim slovima; prazno kada stavka nije podesena.
        /// </summary>
        public static string GetStaticneStavkeKonfiguracijaPodatakStringToLower(int stavkaID)
        {
            return GetStaticneStavkeKonfiguracijaPodatakString(stavkaID).ToLower();
        }

        /// <summary>
        /// Da li je forma u katalogu formi (Galromex_Sys.Forma) i aktivnom korisniku nije zabranjena;
        /// tek tada se forma startuje (bfStartujFormu).
        /// </summary>
        public static bool meVratiSPzaFormu(string nazivForme)
        {
            Albeno.PoslovneKlase.FormaGalromex forma = Administracija.NadjiFormuPoNazivu(nazivForme);
            if (forma == null) return false;
            foreach (Albeno.PoslovneKlase.FormaGalromex z in AktivanKorisnik.GetAktivniKorisnik.ZabranjeneForme)
                if (z.Id == forma.Id) return false;
            return true;
        }

        /// <summary>
        /// Otvara (modalno) formu naziv iz biblioteke nazivBiblioteke (i namespace forme) preko FormFactory,
        /// kada je ispunjen njen preduslov; izbor forma vraca kroz Setuj.pGlavniVratioSam.
        /// </summary>
        public static void bfStartujFormu(string nazivBiblioteke, string naziv, params object[] parametri)
        {
            Albeno.Forme.Interfejsi.IBaznaForma f = Albeno.Factory.FormFactory.KreirajFormu(nazivBiblioteke, nazivBiblioteke + "." + naziv, parametri);
            if (f == null)
            {
                throw new ArgumentException("Forma " + nazivBiblioteke + "." + naziv + " nije nadjena.");
            }
            if (!f.IspunjenPreduslovZaStartovanje)
                return;
            using (Form forma = (Form)f)
            {
                forma.ShowDialog();
            }
        }
    }
}
