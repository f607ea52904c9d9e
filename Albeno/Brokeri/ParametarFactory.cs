/*
 * Builds the parameter arrays for stored procedure calls. Most methods ask the given broker for
 * the named procedure's parameter set on its connection and fill it by fixed position from index 1
 * upward. The values come from the passed document, line, article or partner and from the static
 * AktivnoPreduzece, AktivanKorisnik, AktivnaGodina and AktivanJezik state. Because positions are
 * fixed, each method's order must match its procedure's parameter list. Depending on the method,
 * failures are wrapped in InternalGalromexException or GalromexException, or rethrown as they are,
 * and some methods also record the outcome in LastError.
 */
using System;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Init;
using Albeno.PoslovneKlase;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems.Exceptions;
using Albeno.Systems.Interfaces;
using System.Data;

namespace Albeno.Brokeri
{
    /// <summary>
    /// Holds only static builders; the private constructor prevents instances.
    /// </summary>
    public sealed class ParametarFactory
    {
        /// <summary>
        /// Row count sent in prms[6] by the page builders when the caller passes fewer than three
        /// search values.
        /// </summary>
        private const int DEFAULT_BROJ_PAGE_SLOGOVA = 100;
        private ParametarFactory()
        {
        }

        /// <summary>
        /// KreirajObradaDokumenta casts this to int, so the procedure receives 0, 1 or -1.
        /// </summary>
        public enum VrstaObradeDokumenta { Kompletna = 0, Parcijalna = 1, None = -1 }
        

        /// <summary>
        /// Fills sp_UpdateZalihaStavkaDokn for one document line, mixing line, document and article
        /// data with session state. Every failure, including a parameter set shorter than 23
        /// entries, ends as one GalromexException.
        /// </summary>
        public static IDbDataParameter[] KreirajPrmUpdateZalihaStavkaDokn(StavkaDokumenta stavka, IBroker br, string stringKalkulativniElementi)
        {
            try
            {
                // Index 0 is never assigned here or in the other builders, so it keeps whatever
                // value the returned set holds.
                IDbDataParameter[] prms = br.GetSpParametreSet(br.Konekcija, "sp_UpdateZalihaStavkaDokn");

                prms[1].Value = AktivnoPreduzece.Sifra;
                prms[2].Value = AktivanKorisnik.ID;
                prms[3].Value = AktivnaGodina.ID;
                prms[4].Value = 139; //org jed dok
                prms[5].Value = stavka.Dokument.OrganizacionaJedinica.Id;
                prms[6].Value = stavka.Artikal.Sifra;
                prms[7].Value = 104; //magacin dok
                // The date is sent as fixed yyyy-MM-dd text, independent of the current culture.
                prms[8].Value = stavka.Dokument.DatumKreiranja.ToString("yyyy-MM-dd");
                prms[9].Value = stavka.Dokument.Sifra;
                prms[10].Value = 0;
                prms[11].Value = stavka.Kolicina;
                prms[12].Value = 0;
                prms[13].Value = 0;
                prms[14].Value = stringKalkulativniElementi;
                prms[15].Value = stavka.Dokument.VrstaDokumenta.Id;
                prms[16].Value = stavka.Dokument.GetTipDokumenta;
                prms[17].Value = stavka.Dokument.Id;
                // An article without an EAN object sends an empty string rather than DBNull.
                if (stavka.Artikal.EanKod != null)
                    prms[18].Value = stavka.Artikal.EanKod.EAN;
                else
                    prms[18].Value = string.Empty;
                prms[19].Value = stavka.Id;

                prms[20].Value = stavka.BrojDanaValutacije;
                // A role of -1 is treated as no role and sent as database null instead of the
                // number.
                if (AktivanKorisnik.GetAktivniKorisnik.ShowRoomUloga == -1)
                {
                    prms[21].Value = System.Convert.DBNull;
                }
                else
                {
                    prms[21].Value = AktivanKorisnik.GetAktivniKorisnik.ShowRoomUloga;
                }

                // Narudzbina dobavljacu
                if (stavka.Artikal.JedinicaMerePoruceno == null)
                {
                    prms[22].Value = System.Convert.DBNull;
                }
                else
                {
                    prms[22].Value = stavka.Artikal.JedinicaMerePoruceno.Id;
                }

                return prms;
            }
            catch (Exception e)
            {
                // Every failure, including index errors from a parameter set that is too short, is
                // wrapped in one GalromexException.
                throw new GalromexException("Kreiranje parametara neuspešno", e);
            }
        }


        /// <summary>
        /// Fills positions 1 to 41 of sp_UpdateRtDokument2n for a document header. Success sets
        /// LastError to GRESKA_SVE_U_REDU, and any exception sets GRESKA_POSTOJI and is rethrown as
        /// InternalGalromexException with the original message.
        /// </summary>
        public static IDbDataParameter[] KreirajPrmRtDokument2(IDocument dokument, IBroker br)
        {
            try
            {
                IDbDataParameter[] prms = br.GetSpParametreSet(br.Konekcija, "sp_UpdateRtDokument2n");

                prms[1].Value = AktivnoPreduzece.Sifra;
                prms[2].Value = AktivanKorisnik.ID;
                prms[3].Value = AktivnaGodina.ID;
                prms[4].Value = dokument.GetTipDokumenta;
                prms[5].Value = dokument.VrstaDokumenta.Id;
                // ToShortDateString follows the current culture's short date pattern, so the text
                // sent depends on the thread culture.
                prms[6].Value = dokument.DatumKreiranja.ToShortDateString();
                prms[7].Value = 139;
                prms[8].Value = dokument.OrganizacionaJedinica.Sifra;
                prms[9].Value = dokument.Sifra;
                prms[10].Value = 141;
                prms[11].Value = dokument.Partner.Sifra;
                // A first worker that is present but null stops the build with its own message,
                // which the catch then wraps; otherwise that worker's Sifra goes into prms[12].
                if (dokument.Radnici.Count > 0)
                    if (dokument.Radnici[0] == null)
                        throw new Exception("Radnik nije učitan za dokument");
                prms[12].Value = ((IOsoba)dokument.Radnici[0]).Sifra;
                prms[13].Value = null;
                prms[14].Value = null;
                prms[15].Value = null;
                prms[16].Value = dokument.JeAzuriran ? 1 : 0; ;
                prms[17].Value = 0;
                prms[18].Value = 0;
                prms[19].Value = 0;
                prms[20].Value = dokument.JeIskontiran ? 1 : 0;

                // Flag is 1 when forced payment days are positive, so 15 gives 1 while 0 or a
                // negative value gives 0.
                prms[21].Value = dokument.BrojDanaForsiranaValutacije > 0 ? 1 : 0;
                prms[22].Value = null;
                prms[23].Value = null;
                // Language ID and note are packed into one string with ~^ between them; with ID 2
                // and note abc the value is 2~^abc.
                prms[24].Value = AktivanJezik.ID + "~^" + dokument.Napomena;
                prms[25].Value = null;
                prms[26].Value = null;
                prms[27].Value = null;
                prms[28].Value = null;
                prms[29].Value = null;
                prms[30].Value = null;
                prms[31].Value = dokument.DatumKreiranja.ToShortDateString();
                prms[32].Value = null;
                prms[33].Value = dokument.DatumKreiranja.ToShortDateString();
                prms[34].Value = 0;
                prms[35].Value = 0;
                prms[36].Value = 0;
                prms[37].Value = 0;
                prms[38].Value = dokument.Id;
                // A partner without a card holder sends DBNull for the internal card ID.
                if (dokument.Partner.NosiocKartice != null) prms[39].Value = dokument.Partner.NosiocKartice.InternaKartica.Id;
                else prms[39].Value = System.Convert.DBNull;
                prms[40].Value = dokument.ProcenatPopusta;

                // Broj dana valutacije
                prms[41].Value = dokument.BrojDanaValutacije;

                // Success is recorded only after every position is filled, so a failure midway
                // leaves GRESKA_POSTOJI from the catch.
                LastError.SetLastError(BrojeviGresaka.GRESKA_SVE_U_REDU);
                return prms;
            }
            catch (Exception e)
            {
                LastError.SetLastError(BrojeviGresaka.GRESKA_POSTOJI);
                throw new InternalGalromexException(e.Message, e);
            }
        }


        /// <summary>
        /// Uses the same layout as the update builder up to position 36, with three differences.
        /// prms[21] carries JeHitnaISporuka instead of the forced payment flag, prms[33] is null
        /// instead of the date, and nothing past prms[36] is filled. LastError is handled in the
        /// same way.
        /// </summary>
        public static IDbDataParameter[] KreirajInsertRtDokument2(IDocument dokument, IBroker br)
        {
            try
            {
                IDbDataParameter[] prms = br.GetSpParametreSet(br.Konekcija, "sp_InsertRtDokument2");

                prms[1].Value = AktivnoPreduzece.Sifra;
                prms[2].Value = AktivanKorisnik.ID;
                prms[3].Value = AktivnaGodina.ID;
                prms[4].Value = dokument.GetTipDokumenta;
                prms[5].Value = dokument.VrstaDokumenta.Id;
                prms[6].Value = dokument.DatumKreiranja.ToShortDateString();
                prms[7].Value = 139;
                prms[8].Value = dokument.OrganizacionaJedinica.Sifra;
                prms[9].Value = dokument.Sifra;
                prms[10].Value = 141;
                prms[11].Value = dokument.Partner.Sifra;
                if (dokument.Radnici.Count > 0)
                    if (dokument.Radnici[0] == null)
                        throw new Exception("Radnik nije učitan za dokument");
                prms[12].Value = ((IOsoba)dokument.Radnici[0]).Sifra;
                prms[13].Value = null;
                prms[14].Value = null;
                prms[15].Value = null;
                prms[16].Value = dokument.JeAzuriran ? 1 : 0; ;
                prms[17].Value = 0;
                prms[18].Value = 0;
                prms[19].Value = 0;
                prms[20].Value = dokument.JeIskontiran ? 1 : 0;
                prms[21].Value = dokument.JeHitnaISporuka ? 1 : 0;
                prms[22].Value = null;
                prms[23].Value = null;
                prms[24].Value = AktivanJezik.ID + "~^" + dokument.Napomena;
                prms[25].Value = null;
                prms[26].Value = null;
                prms[27].Value = null;
                prms[28].Value = null;
                prms[29].Value = null;
                prms[30].Value = null;
                prms[31].Value = dokument.DatumKreiranja.ToShortDateString();
                prms[32].Value = null;
                prms[33].Value = null;
                prms[34].Value = 0;
                prms[35].Value = 0;
                prms[36].Value = 0;

                LastError.SetLastError(BrojeviGresaka.GRESKA_SVE_U_REDU);
                return prms;
            }
            catch (Exception e)
            {
                LastError.SetLastError(BrojeviGresaka.GRESKA_POSTOJI);
                throw new InternalGalromexException(e.Message, e);
            }
        }


        public static IDbDataParameter[] KreirajPrmPageZalihaStavkaDok1(IDocument dokument, IBroker br)
        {
            // These checks sit outside the try, so ArgumentNullException reaches the caller
            // unwrapped; later exceptions pass through the catch.
            if (br == null) throw new System.ArgumentNullException("br");
            if (dokument == null) throw new System.ArgumentNullException("dokument");

            try
            {
                IDbDataParameter[] prms = br.GetSpParametreSet(br.Konekcija, "sp_PageZalihaStavkaDok1");

                prms[1].Value = AktivnoPreduzece.Sifra;
                prms[2].Value = AktivanJezik.ID;
                prms[3].Value = dokument.Sifra;
                prms[4].Value = null;
                prms[5].Value = "d";
                prms[6].Value = 0;
                prms[7].Value = AktivnaGodina.ID;
                prms[8].Value = dokument.VrstaDokumenta.Id;
                prms[9].Value = dokument.GetTipDokumenta;
                prms[10].Value = AktivnoPreduzece.IDOrgJed;
                prms[11].Value = dokument.Id;

                return prms;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Fills sp_PageRT_Dokument from the document type and kind plus up to three optional
        /// search values: place, type and row count. A missing position gets 0, "d" or
        /// DEFAULT_BROJ_PAGE_SLOGOVA, but an entry that is present and null leaves that parameter
        /// as the set delivered it. For example, {5} gives prms[4]=5, prms[5]="d" and prms[6]=100,
        /// while {null, "x"} leaves prms[4] untouched and gives prms[5]="x" and prms[6]=100.
        /// </summary>
        public static IDbDataParameter[] KreirajPageRTDokument(long tipDokumenta, long vrstaDokumenta, IBroker br, params object[] parametri)
        {
            try
            {
                IDbDataParameter[] prms = br.GetSpParametreSet(br.Konekcija, "sp_PageRT_Dokument" );

                prms[1].Value = AktivnoPreduzece.Sifra;
                prms[2].Value = AktivanJezik.ID;
                prms[3].Value = 0;    //nivo pretrage
                if (parametri.Length > 0)
                {
                    if (parametri[0] != null)
                        prms[4].Value = parametri[0];
                }
                else
                    prms[4].Value = 0;  //mesto pretrage

                if (parametri.Length > 1)
                {
                    if (parametri[1] != null)
                        prms[5].Value = parametri[1];
                }
                else
                    prms[5].Value = "d";  //tip pretrage

                if (parametri.Length > 2)
                {
                    if (parametri[2] != null)
                        prms[6].Value = parametri[2];
                }
                else
                    prms[6].Value = DEFAULT_BROJ_PAGE_SLOGOVA;  //Broj slogova za prikaz

                prms[7].Value = tipDokumenta;
                prms[8].Value = vrstaDokumenta;
                prms[9].Value = AktivnaGodina.ID;
                prms[10].Value = AktivnoPreduzece.IDOrgJed;
                return prms;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Works like KreirajPageRTDokument, including the defaults for missing search values, but
        /// targets sp_PageRT_Dokument_ZaKorisnika and adds the active user's ID as prms[11].
        /// </summary>
        public static IDbDataParameter[] KreirajPageRTDokumentZaKorisnika(long tipDokumenta, long vrstaDokumenta, IBroker br, params object[] parametri)
        {
            try
            {
                IDbDataParameter[] prms = br.GetSpParametreSet(br.Konekcija, "sp_PageRT_Dokument_ZaKorisnika");

                prms[1].Value = AktivnoPreduzece.Sifra;
                prms[2].Value = AktivanJezik.ID;
                prms[3].Value = 0;    //nivo pretrage
                if (parametri.Length > 0)
                {
                    if (parametri[0] != null)
                        prms[4].Value = parametri[0];
                }
                else
                    prms[4].Value = 0;  //mesto pretrage

                if (parametri.Length > 1)
                {
                    if (parametri[1] != null)
                        prms[5].Value = parametri[1];
                }
                else
                    prms[5].Value = "d";  //tip pretrage

                if (parametri.Length > 2)
                {
                    if (parametri[2] != null)
                        prms[6].Value = parametri[2];
                }
                else
                    prms[6].Value = DEFAULT_BROJ_PAGE_SLOGOVA;  //Broj slogova za prikaz

                prms[7].Value = tipDokumenta;
                prms[8].Value = vrstaDokumenta;
                prms[9].Value = AktivnaGodina.ID;
                prms[10].Value = AktivnoPreduzece.IDOrgJed;
                prms[11].Value = AktivanKorisnik.ID;

                return prms;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Delegates to KreirajPageRTDokument with the document's type and kind, search place 0,
        /// search type "d" and 2 rows. The returned set is therefore that of sp_PageRT_Dokument.
        /// </summary>
        public static IDbDataParameter[] KreirajPageRTDokumentKonkretan(IBroker broker, IDocument doc)
        {
            try
            {
                return ParametarFactory.KreirajPageRTDokument
                    (doc.GetTipDokumenta, doc.VrstaDokumenta.Id, broker, new object[] { 0, "d", 2, "sp_PageRT_DokumentKonkretan" });
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Fills sp_RptStanjeArtikla for one article in the given organizational unit.
        /// </summary>
        public static IDbDataParameter[] KreirajRptStanjeArtikla(IBroker broker, Artikal artikal, long sifraOrgJedinice)
        {
            try
            {
                IDbDataParameter[] prms = broker.GetSpParametreSet(broker.Konekcija, "sp_RptStanjeArtikla");

                prms[1].Value = AktivnoPreduzece.Sifra;
                prms[2].Value = AktivanJezik.ID;
                prms[3].Value = AktivnaGodina.ID;
                // The current local time goes in as a DateTime, not as formatted text.
                prms[4].Value = DateTime.Now;
                prms[5].Value = 139;
                prms[6].Value = sifraOrgJedinice;
                prms[7].Value = 104;
                prms[8].Value = artikal.Sifra;

                return prms;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        public static IDbDataParameter[] KreirajObradaDokumenta(IBroker broker, IDocument dokument, bool jeZakljucan, VrstaObradeDokumenta vrstaObrade)
        {
            try
            {
                IDbDataParameter[] prms = broker.GetSpParametreSet(broker.Konekcija, "sp_ObradaDokumenata");

                prms[1].Value = AktivnoPreduzece.Sifra;
                prms[2].Value = AktivanKorisnik.ID;
                prms[3].Value = AktivnaGodina.ID;
                prms[4].Value = dokument.Id;
                // The lock flag is inverted: a locked document sends 0 and an unlocked one sends
                // 1.
                prms[5].Value = jeZakljucan ? 0 : 1;
                prms[6].Value = (int)vrstaObrade;

                return prms;
            }
            catch (Exception e)
            {
                throw new InternalGalromexException("Kreiranje parametara za SP nije uspešno izvršeno", e);
            }
        }


        /// <summary>
        /// Positions 1 to 7 come from the shared helper, so this procedure and
        /// sp_PagePartnerProdajaUslovArtikal must agree on them.
        /// </summary>
        public static IDbDataParameter[] KreirajPagePartnerProdajaUslov(IBroker br, IPoslovniPartner pp)
        {
            try
            {
                IDbDataParameter[] prms = br.GetSpParametreSet(br.Konekcija, "sp_PagePartnerProdajaUslov");

                PopuniParametrePagePartnerProdajaUslov(pp, prms);

                return prms;
            }
            catch (Exception e)
            {
                throw new InternalGalromexException("Kreiranje parametara za SP nije uspešno izvršeno", e);
            }
        }
        /// <summary>
        /// Writes fixed search values (0, an empty string, the char 'D', 0) around the company,
        /// language and partner Id. It does no checks, so a null partner or a set with fewer than
        /// eight entries throws, and the callers wrap that.
        /// </summary>
        private static void PopuniParametrePagePartnerProdajaUslov(IPoslovniPartner pp, IDbDataParameter[] prms)
        {
            prms[1].Value = AktivnoPreduzece.Sifra;
            prms[2].Value = AktivanJezik.ID;
            prms[3].Value = 0;
            prms[4].Value = string.Empty;
            prms[5].Value = 'D';
            prms[6].Value = 0;
            prms[7].Value = pp.Id;
        }
        public static IDbDataParameter[] KreirajPagePartnerProdajaUslovArtikal(IBroker br, IPoslovniPartner pp, System.DateTime datum)
        {
            try
            {
                IDbDataParameter[] prms = br.GetSpParametreSet(br.Konekcija, "sp_PagePartnerProdajaUslovArtikal");

                PopuniParametrePagePartnerProdajaUslov(pp, prms);
                // Only this procedure takes a date, added after the shared seven as
                // culture-dependent short date text.
                prms[8].Value = datum.ToShortDateString();

                return prms;
            }
            catch (Exception e)
            {
                throw new InternalGalromexException("Kreiranje parametara za SP nije uspešno izvršeno", e);
            }
        }

        /// <summary>
        /// Looks up a card holder by card number, which is passed as text without checks.
        /// </summary>
        public static IDbDataParameter[] KreirajGetNosiocKarticePoBrojuKartice(IBroker br, string brojInterneKartice)
        {
            try
            {
                IDbDataParameter[] prms = br.GetSpParametreSet(br.Konekcija,
                    "sp_GetNosiocKarticePoBrojuKartice");

                prms[1].Value = AktivnoPreduzece.Sifra;
                prms[2].Value = AktivanJezik.ID;
                prms[3].Value = brojInterneKartice;
                return prms;
            }
            catch (Exception e)
            {
                throw new InternalGalromexException("Kreiranje parametara za SP nije uspešno izvršeno", e);
            }
        }

        /// <summary>
        /// Takes a document ID and average payment days. The catch rethrows the original exception
        /// with its stack trace kept.
        /// </summary>
        public static IDbDataParameter[] KreirajUpdateZalihaStavkaDokValutacijaSve(IBroker br, long dokumentID, int brojDanaProsecneValutacije)
        {
            try
            {
                IDbDataParameter[] prms = br.GetSpParametreSet(br.Konekcija,
                    "sp_UpdateZalihaStavkaDokValutacijaSve");

                prms[1].Value = dokumentID;
                prms[2].Value = System.Convert.ToInt32(brojDanaProsecneValutacije);

                return prms;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fills only the user name and password exactly as given and reads no session state.
        /// </summary>
        internal static IDbDataParameter[] KreirajInicijalniPodaciLogon(IBroker br, string korisnickoIme, string korisnickaSifra)
        {
            try
            {
                IDbDataParameter[] prms = br.GetSpParametreSet(br.Konekcija,
                    "sp_inicijalniPodaciLogon");

                prms[1].Value = korisnickoIme;
                prms[2].Value = korisnickaSifra;
                return prms;
            }
            catch (Exception e)
            {
                throw new InternalGalromexException("Kreiranje parametara za SP nije uspešno izvršeno", e);
            }
        }


        /// <summary>
        /// Fills sp_InsertZalihaStavkaDokPovracaj for a document, with the creation date as a
        /// DateTime and the packed line string in prms[6].
        /// </summary>
        internal static IDbDataParameter[] KreirajInsertZalihaStavkaDokPovracaj(IBroker br, IDocument dokument)
        {
            try
            {
                IDbDataParameter[] prms = br.GetSpParametreSet(br.Konekcija,
                    "sp_InsertZalihaStavkaDokPovracaj");

                prms[1].Value = AktivnoPreduzece.Sifra;
                prms[2].Value = AktivnaGodina.ID;
                prms[3].Value = dokument.Id;
                prms[4].Value = AktivanKorisnik.ID;
                prms[5].Value = dokument.DatumKreiranja;
                // KreirajStringZaUnos casts the document to IzlaznaFaktura, so any other document
                // type throws InvalidCastException, which is rethrown unchanged.
                prms[6].Value = KreirajStringZaUnos(dokument);
                prms[7].Value= null;
                prms[8].Value = 0;
                prms[9].Value = null;
                return prms;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private static string KreirajStringZaUnos(IDocument dokument)
        {
            IzlaznaFaktura fakt = (IzlaznaFaktura)dokument;
            int stavkeCount = fakt.Stavke.Count;
            int i = 0;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (StavkaDokumenta stavka in fakt.Stavke)
            {
              if (!stavka.JeStornirana)
              {
               sb.Append(stavka.Id);
               sb.Append("~^");
               sb.Append(stavka.Artikal.Id);
               sb.Append("~^");
               sb.Append(stavka.Kolicina);
               if (stavkeCount > i + 1) //nije poslednja iterirana stavka u nizu
               {
                   // The separator is written when any later line is not cancelled, so cancelled
                   // lines between two live ones do not join their records.
                   if (ImaNestorniranuStavkuPosle(fakt, i)) //ako su sve sledeće stornirane nemoj da dodaješ
                       if (i + 1 != stavkeCount)//dodaj ogroničavač da se ne bi desilo da se na kraju nalazi ogr.
                           sb.Append("~#");
               }
              }
                // The counter advances for cancelled lines too, so it stays the index into Stavke
                // that ImaNestorniranuStavkuPosle expects.
                i++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Scans the lines after index i and returns true at the first one that is not cancelled.
        /// For the last index the loop does not run and the result is false.
        /// </summary>
        private static bool ImaNestorniranuStavkuPosle(IzlaznaFaktura fakt, int i)
        {
            for (int j = i + 1; j < fakt.Stavke.Count; j++)
                if (!fakt.Stavke[j].JeStornirana)
                    return true;
            return false;
        }


        /// <summary>
        /// Looks up card holders by the surname-and-name text exactly as passed.
        /// </summary>
        internal static IDbDataParameter[] KreirajGetNosiocKarticePoPrezimenu(IBroker br, string prezimeIIme)
        {
            try
            {
                IDbDataParameter[] prms = br.GetSpParametreSet(br.Konekcija, "sp_GetNosiocKarticePoPrezimenu");

                prms[1].Value = AktivnoPreduzece.Sifra;
                prms[2].Value = AktivanJezik.ID;
                prms[3].Value = prezimeIIme;
                return prms;
            }
            catch (Exception e)
            {
                throw new InternalGalromexException("Kreiranje parametara za SP nije uspešno izvršeno", e);
            }
        }

        /// <summary>
        /// Fills sp_RptAnalitickaKartica for one account and analytic code. The date range is
        /// passed through as the caller formatted it, and the remaining positions are fixed
        /// constants.
        /// </summary>
        internal static IDbDataParameter[] KreirajRptAnalitickaKartica(IBroker br, string datumOd, string datumDo, 
            string brojKonta, string sifraAnalitike)
        {
            try
            {
                IDbDataParameter[] prms = br.GetSpParametreSet(br.Konekcija, "sp_RptAnalitickaKartica");

                prms[1].Value = AktivnoPreduzece.Sifra;
                prms[2].Value = AktivanJezik.ID;
                prms[3].Value = AktivnaGodina.ID;
                prms[4].Value = brojKonta;
                prms[5].Value = sifraAnalitike;
                prms[6].Value = 1;
                prms[7].Value = datumOd;
                prms[8].Value = datumDo;
                prms[9].Value = 0;
                prms[10].Value = null;
                prms[11].Value = 0;
                prms[12].Value = 0;
                prms[13].Value = 1;
                prms[14].Value = 1;

                return prms;
            }
            catch (Exception e)
            {
                throw new InternalGalromexException("Kreiranje parametara za SP nije uspešno izvršeno", e);
            }
        }

        /// <summary>
        /// Puts the EAN text into prms[3]. On any failure, LastError gets GRESKA_NEMAARTIKALAEAN
        /// with the exception message before the wrap.
        /// </summary>
        internal static IDbDataParameter[] KreirajGetArtikalEan(IBroker br, string ean)
        {
            try
            {
                IDbDataParameter[] prms = br.GetSpParametreSet(br.Konekcija, "sp_GetArtikalEan");

                prms[1].Value = AktivnoPreduzece.Sifra;
                prms[2].Value = AktivanJezik.ID;

                try
                {
                    prms[3].Value = ean; //bigint
                }
                catch (Exception e)
                {
                    // This GalromexException is caught by the outer handler, so it ends up as the
                    // inner exception of an InternalGalromexException.
                    throw new GalromexException("Bar kod nije u odgovarajućem formatu", e);
                }
                return prms;
            }
            catch (Exception e)
            {
                LastError.SetLastError(BrojeviGresaka.GRESKA_NEMAARTIKALAEAN, e.Message);
                throw new InternalGalromexException("Kreiranje parametara za SP nije uspešno izvršeno", e);
            }
        }

        /// <summary>
        /// Passes the document parameter string, the worker's organizational unit ID and the active
        /// user's show-room role.
        /// </summary>
        public static IDbDataParameter[] KreirajInsertStatusStavkeByDokumetnIDShowRoom(IBroker br, string paramDokumenta, int idOrgJediniceRanika)
        {
            try
            {
                IDbDataParameter[] prms = br.GetSpParametreSet(br.Konekcija, "sp_InsertStatusStavkeByDokumetnIDShowRoom");
                prms[1].Value = AktivnoPreduzece.Sifra;
                prms[2].Value = AktivanJezik.ID;
                prms[3].Value = AktivanKorisnik.ID;
                prms[4].Value = idOrgJediniceRanika;
                prms[5].Value = paramDokumenta;
                prms[6].Value = AktivanKorisnik.GetAktivniKorisnik.ShowRoomUloga;
                return prms;
            }
            catch (Exception e)
            {
                // Failures record the same LastError code as the EAN lookup, with the exception
                // message.
                LastError.SetLastError(BrojeviGresaka.GRESKA_NEMAARTIKALAEAN, e.Message);
                throw new InternalGalromexException("Kreiranje parametara za SP nije uspešno izvršeno", e);
            }
        }
    }
}
