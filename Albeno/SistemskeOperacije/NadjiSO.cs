/*
 * Looks up single records such as business partners, application users, languages, org units,
 * business years, documents, articles, workers, accounts and attendance cards. Most methods take a
 * broker singleton, wrap one of its lookup methods (or a private adapter here) in a NadjiMetoda
 * delegate, pack positional arguments into an object array and hand all three to the inherited
 * OpsteIzvrsenjeNadjiSO. The rest run stored procedures or SQL text directly and map the first row
 * by hand. Many read Init.AktivnoPreduzece, Init.AktivanJezik or Init.AktivnaGodina, so those must
 * be set first. Loaded languages are cached in one static table shared by every instance until
 * IsprazniJezikKes empties it.
 */
using System;
using System.Collections;
using Albeno.Common.Sifarnici;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Finasijsko_Knjigovodstvo;
using Albeno.LookUpVrednosti;
using Albeno.PoslovneKlase;
using DomenskiModel = Albeno.DomenskiModel;
using Albeno.Brokeri;
using Albeno.Brokeri.Dokumenti;
using Albeno.Systems.Exceptions;
using Albeno.PoslovneKlase.Trgovina.Interfejsi;
using System.Data;
using Albeno.Kontorling;
using Albeno.Konfiguracija;
using Albeno.TransakcioniSloj.Framework;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.Systems.Constants;
using Albeno.PoslovneKlase.Magacin;
using Albeno.PoslovneKlase.Finansije;
using Albeno.Kontroleri.SistemskeOperacije;
using Albeno.PoslovneKlase.Collections;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase.Magacin.Knjigovodstvo.DomenskiModel;
using Albeno.PoslovneKlase.Kadrovska.Evidencija;

namespace Albeno.SistemskeOperacije
{
    public class NadjiSO : BrokerSO
    {
        /// <summary>
        /// Language cache keyed by the boxed int id. Because it is static, one instance's lookups
        /// serve every later instance. Null results are stored too, since Hashtable accepts null
        /// values, so a missing id keeps returning null without a new query until the cache is
        /// cleared.
        /// </summary>
        static Hashtable listaUcitanihJezika = new Hashtable();

        /// <summary>
        /// The constructor is internal, so code outside this assembly can only reach the public
        /// members, and most of those are static and build their own instance.
        /// </summary>
        internal NadjiSO() : base() { }

        /// <summary>
        /// Finds a partner by contact-person code through the private adapter below. The second
        /// argument, true, tells that adapter to also load the domestic-customer analytics before
        /// returning.
        /// </summary>
        internal PoslovniPartner NadjiPoslovnogPartneraPoKontaktOsobi(string sifraOvlascenogLica)
        {
            PoslovniPartner poslovniPartner;

            try
            {
                PoslovniPartnerBroker br = PoslovniPartnerBroker.Instance();
                NadjiMetoda metoda = new NadjiMetoda(NadjiPoslovnogPartneraPoKontaktOsobi);
                object[] parametri = new object[2];
                parametri[0] = sifraOvlascenogLica;
                parametri[1] = true;
                // The direct cast throws InvalidCastException if the base call returns an object
                // of another type. A null result passes through as null.
                poslovniPartner = (PoslovniPartner)OpsteIzvrsenjeNadjiSO(br, metoda, parametri);
            }
            catch (Exception)
            {
                throw;
            }

            return poslovniPartner;
        }

        /// <summary>
        /// The broker method receives the password first and the username second.
        /// NadjiKorisnikaAplikacijePoImenuISifri passes them in the opposite order to a different
        /// broker method, so the order must match each target.
        /// </summary>
        internal KorisnikAplikacije NadjiKorisnikaAplikacije(string korisnickoIme, string korisnickaSifra)
        {
            KorisnikAplikacijeBroker brk = KorisnikAplikacijeBroker.Instance();
            NadjiMetoda nadji = new NadjiMetoda(brk.NadjiPoKorisnickojSifriIKorisnickomImenu);
            object[] prms = new object[2];
            prms[0] = korisnickaSifra;
            prms[1] = korisnickoIme;

            return (KorisnikAplikacije)OpsteIzvrsenjeNadjiSO(brk, nadji, prms);
        }

        /// <summary>
        /// Uses the inherited NadjiPodatakPoSifri with a numeric key.
        /// NadjiPoslovnogPartneraPoSifri(string) instead calls the broker's
        /// NadjiPodatakPoSifriPartnera with a string key.
        /// </summary>
        public static PoslovniPartner NadjiPoslovnoPartnerPoSifri(long sifraPoslovnogPartnera)
        {
            NadjiSO nadjiSo = new NadjiSO();
            PoslovniPartnerBroker psb = PoslovniPartnerBroker.Instance();

            NadjiSO nso = nadjiSo;
            PoslovniPartnerBroker brk = psb;
            NadjiMetoda nadji = new NadjiMetoda(nadjiSo.NadjiPodatakPoSifri);
            object[] prms = new object[1];
            prms[0] = sifraPoslovnogPartnera;
            return (PoslovniPartner)nso.OpsteIzvrsenjeNadjiSO(brk, nadji, prms);
        }

        /// <summary>
        /// Returns the cached language when present. Otherwise it loads it through the broker and
        /// stores it, so each id hits the database once per cache lifetime. Example: two calls with
        /// 3 trigger one NadjiPoID, and the second returns the same instance.
        /// </summary>
        internal Jezik NadjiJezikPoID(int jezikId)
        {
            if (listaUcitanihJezika.ContainsKey(jezikId))
            {
                return (Jezik)listaUcitanihJezika[jezikId];
            }
            Jezik jezik;
            JezikBroker brk = JezikBroker.Instance();
            NadjiMetoda nadji = new NadjiMetoda(brk.NadjiPoID);
            object[] prms = new object[1];
            prms[0] = jezikId;
            jezik = (Jezik)OpsteIzvrsenjeNadjiSO(brk, nadji, prms);
            // The key is checked again because Hashtable.Add throws ArgumentException on a
            // duplicate key if another lookup stored the same id in the meantime.
            if (!listaUcitanihJezika.ContainsKey(jezikId))
            {
                listaUcitanihJezika.Add(jezikId, jezik);
            }
            return jezik;
        }

        /// <summary>
        /// Clears the shared cache for all instances. The next NadjiJezikPoID for any id reloads
        /// from the broker.
        /// </summary>
        internal void IsprazniJezikKes()
        {
            listaUcitanihJezika.Clear();
        }

        internal PoslovniPartner NadjiPoslovnogPartnerPoSifriPreduzeca(long preduzeceId)
        {
            PoslovniPartnerBroker nadjiPartnera = PoslovniPartnerBroker.Instance();
            NadjiMetoda nadji = new NadjiMetoda(nadjiPartnera.NadjiPoSifriPreduzeca);
            Object[] prms = new Object[1];
            prms[0] = preduzeceId;

            return (PoslovniPartner)OpsteIzvrsenjeNadjiSO(nadjiPartnera, nadji, prms);
        }

        /// <summary>
        /// Passes the inherited generic lookup by code together with the org-unit broker. Which
        /// table is read depends on the broker handed over, not on the delegate.
        /// </summary>
        internal OrganizacionaJedinica NadjiOrgJedinicu(long idOrgJed)
        {
            OrganizacionaJedinicaBroker brk = OrganizacionaJedinicaBroker.Instance();

            NadjiMetoda nadji = new NadjiMetoda(NadjiPodatakPoSifri);
            object[] prms = new object[1];
            prms[0] = idOrgJed;

            return (OrganizacionaJedinica)OpsteIzvrsenjeNadjiSO(brk, nadji, prms);
        }

        /// <summary>
        /// The year number and company code go in that order as positions 0 and 1 for
        /// NadjiPoBrojuGodine.
        /// </summary>
        internal PoslovnaGodina NadjiPoslovnuGodinu(int brojGodine, long sifraPreduzeca)
        {
            PreduzeceGodinaBroker brk = PreduzeceGodinaBroker.Instance();

            NadjiMetoda nadji = new NadjiMetoda(brk.NadjiPoBrojuGodine);
            object[] prms = new object[2];
            prms[0] = brojGodine;
            prms[1] = sifraPreduzeca;

            return (PoslovnaGodina)OpsteIzvrsenjeNadjiSO(brk, nadji, prms);
        }

        /// <summary>
        /// Adapter matching the NadjiMetoda shape. It accepts only a PoslovniPartnerBroker, looks
        /// the partner up by internal card number from parametri[0] and, when parametri[1] is true,
        /// loads the domestic-customer analytics onto the found partner. Only a non-null partner is
        /// returned. Every other path, including a wrong broker type and a lookup that found
        /// nothing, ends at the NepoznatDALException below.
        /// </summary>
        private Object NadjiPoslovnogPartneraPoKontaktOsobi(IBroker br, params Object[] parametri)
        {
            object poslovniPartner;

            if (br is PoslovniPartnerBroker)
            {
                try
                {
                    poslovniPartner = ((PoslovniPartnerBroker)br).NadjiPoBrojuInterneKartice(parametri[0].ToString());

                    if (poslovniPartner != null)
                    {
                        // The length check lets callers pass only the card number. In that case
                        // the analytics step is skipped.
                        if (parametri.Length > 1 && (bool)parametri[1])
                        {
                            try
                            {
                                ((PoslovniPartnerBroker)br).UcitajAnalitikuDomacegKupca(br, (PoslovniPartner)poslovniPartner);
                            }
                            catch (Exception)
                            {
                                throw;
                            }
                        }

                        return poslovniPartner;
                    }
                }
                catch (GalromexException)
                {
                    throw;
                }
            }

            throw new NepoznatDALException("Očekivani DAL je PoslovniPartnerBroker");
        }

        /// <summary>
        /// Builds a probe invoice carrying only the id and the active company's org unit. The
        /// broker's NadjiDokumentPoID takes this object as its single argument, so both values must
        /// be set before the call.
        /// </summary>
        internal IzlaznaFaktura NadjiOtpremnicuRacun(long idDokumenta)
        {
            IzlaznaFaktura otpremnica = new IzlaznaFaktura();
            otpremnica.Id = idDokumenta;
            otpremnica.OrganizacionaJedinica = Init.AktivnoPreduzece.OrganizacionaJedinica;

            DokumentOpstaBroker broker = DokumentOpstaBroker.Instance;
            DokumentOpstaBroker dokBroker = broker;
            NadjiMetoda nadji = new NadjiMetoda(broker.NadjiDokumentPoID);
            object[] prms = new object[1];
            prms[0] = otpremnica;

            return (IzlaznaFaktura)OpsteIzvrsenjeNadjiSO(dokBroker, nadji, prms);
        }

        /// <summary>
        /// Unlike NadjiOtpremnicuRacun, this passes the bare id to a dedicated invoice broker's
        /// primary-key load, with no org-unit probe.
        /// </summary>
        internal IzlaznaFaktura NadjiOtpremnicaRacunKupcuPoIDShowRoom(long idDokumenta)
        {
            OtpremnicaRacunKupcuBroker brk = OtpremnicaRacunKupcuBroker.Instance();
            NadjiMetoda metoda = new NadjiMetoda(brk.UcitajDokumentPoPKID);
            object[] parametri = new object[1];
            parametri[0] = idDokumenta;

            return (IzlaznaFaktura)OpsteIzvrsenjeNadjiSO(brk, metoda, parametri);
        }

        /// <summary>
        /// Uses the inherited generic code lookup with the worker broker. The static
        /// NadjiRadnikPoSifriRadnika calls RadnikBroker.NadjiRadnikaPoSifri instead.
        /// </summary>
        internal Radnik NadjiRadnikaPoSifri(long sifraRadnika)
        {
            RadnikBroker br = RadnikBroker.Instance();
            NadjiMetoda nadjiMetoda = new NadjiMetoda(NadjiPodatakPoSifri);
            object[] prms = new object[1];
            prms[0] = sifraRadnika;

            return (Radnik)OpsteIzvrsenjeNadjiSO(br, nadjiMetoda, prms);
        }

        /// <summary>
        /// Builds a search value from the scanned EAN and the configured EAN expression. It then
        /// passes the raw code, the search value and the expression, in that order, to the broker's
        /// NadjiArtikalPoEanEx.
        /// </summary>
        internal Artikal NadjiArtikalPoEanKoduEx(string eanKodArtikla)
        {
            try
            {
                ArtikalBroker brk = ArtikalBroker.Instance();
                string izrazZaEan = GalromexKonfiguracija.IzrazZaEan;
                string pretraga = Albeno.PoslovneKlase.EANFactory.KreirajEanZaPretraga(eanKodArtikla, izrazZaEan);

                NadjiMetoda metoda = new NadjiMetoda(brk.NadjiArtikalPoEanEx);
                object[] parametri = new object[3];

                parametri[0] = eanKodArtikla;
                parametri[1] = pretraga;
                parametri[2] = izrazZaEan;

                return (Artikal)OpsteIzvrsenjeNadjiSO(brk, metoda, parametri);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Runs the stored procedure with the active company code, the active language id and the
        /// name text. It returns the first result table, or null both when no table comes back and
        /// when any exception occurs. The exception is logged to the event log first, so callers
        /// must handle null.
        /// </summary>
        public DataTable UcitajSvaPreduzecaKorisnika(string prezimeIIme)
        {
            try
            {
                BrokerPomocnaSO broker = new BrokerPomocnaSO();

                DataSet ds = broker.IzvrsiStoredProceduru("Galromex", "sp_GetNosiocKarticePoPrezimenu", Init.AktivnoPreduzece.Sifra, Init.AktivanJezik.ID, prezimeIIme);
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
                return null;
            }
            catch (Exception ex)
            {
                LastError.LogErrorUEventLog("[UcitajSvaPreduzecaKorisnika] " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Static variant of NadjiOtpremnicuRacun that takes the org-unit id from the caller
        /// instead of the active company. It builds a new OrganizacionaJedinica holding only that
        /// id. The result is converted with as, so a returned object that is not an IDocument
        /// becomes null instead of throwing.
        /// </summary>
        public static IDocument NadjiDokumentPoID(long dokumentID, long orgJedinicaID)
        {
            try
            {
                NadjiSO nadjiSo = new NadjiSO();
                DokumentOpstaBroker dokBroker = DokumentOpstaBroker.Instance;

                IzlaznaFaktura fakt = new IzlaznaFaktura();
                OrganizacionaJedinica org = new OrganizacionaJedinica();
                org.Id = orgJedinicaID;
                fakt.OrganizacionaJedinica = org;
                fakt.Id = dokumentID;

                NadjiSO nso = nadjiSo;
                DokumentOpstaBroker brk = dokBroker;
                NadjiMetoda nadji = new NadjiMetoda(dokBroker.NadjiDokumentPoID);
                object[] prms = new object[1];
                prms[0] = fakt;
                return nso.OpsteIzvrsenjeNadjiSO(brk, nadji, prms) as IDocument;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// String-key partner lookup. The as conversion yields null both when nothing is found and
        /// when the result is of another type.
        /// </summary>
        public static PoslovniPartner NadjiPoslovnogPartneraPoSifri(string sifraPartnera)
        {
            try
            {
                NadjiSO nadjiSo = new NadjiSO();
                PoslovniPartnerBroker psb = PoslovniPartnerBroker.Instance();

                NadjiSO nso = nadjiSo;
                PoslovniPartnerBroker brk = psb;
                NadjiMetoda nadji = new NadjiMetoda(psb.NadjiPodatakPoSifriPartnera);
                object[] prms = new object[1];
                prms[0] = sifraPartnera;
                return nso.OpsteIzvrsenjeNadjiSO(brk, nadji, prms) as PoslovniPartner;
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Returns true when at least one row matches the article and company codes with neaktivan
        /// = 0. The format slot {0} is the company code and {1} is the article code. Null inputs
        /// become empty strings, and each single quote is doubled, so O'Neil is written as O''Neil
        /// inside the SQL literal.
        /// </summary>
        public static bool OsnovnoSredstvoPostoji(string sifraArtikla, string sifraPreduzeca)
        {
            try
            {
                NadjiSO nadji = new NadjiSO();
                string upit = string.Format("SELECT fk_Artikal, p_tab, neaktivan FROM os_OsnovnoSredstvo WHERE fk_Artikal =  dbo.fn_GetIdSifraArtikal('{0}', '{1}', 242) AND p_tab = dbo.fn_GetPtab('{0}', 'os_OsnovnoSredstvo') and neaktivan = 0", (sifraPreduzeca ?? string.Empty).Replace("'", "''"), (sifraArtikla ?? string.Empty).Replace("'", "''"));

                DataSet ds = nadji.OpsteIzvrsenjeNadjiUpitSO(upit);

                if (ds.Tables.Count > 0)
                {
                    // No returned table and an empty table both give false. Query or database
                    // errors propagate to the caller.
                    return (ds.Tables[0].Rows.Count != 0);                    
                }
                
                return false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads every form through the base OpsteIzvrsenjeSO with an Operacija delegate and no
        /// arguments. On any exception it logs the message and returns an empty collection, so a
        /// failed load looks the same as having no forms.
        /// </summary>
        public FormaGalromexCollection UcitajSveForme()
        {
            FormaGalromexBroker broker = FormaGalromexBroker.GetInstance();

            try
            {
                return OpsteIzvrsenjeSO(broker, new Operacija(broker.UcitajSvePodatke), new object[0]) as FormaGalromexCollection;
            }
            catch (Exception ex)
            {
                LastError.LogErrorUEventLog("Učitavanje svih formi nije uspešno " + ex.Message);
                return new FormaGalromexCollection();
            }
        }
        
        /// <summary>
        /// Username is position 0 and password is position 1 for NadjiKorisnikaAplikacije. This is
        /// the reverse of the internal NadjiKorisnikaAplikacije above.
        /// </summary>
        public KorisnikAplikacije NadjiKorisnikaAplikacijePoImenuISifri(string korisnickoIme, string korisnickaSifra)
        {
            try
            {
                KorisnikAplikacijeBroker brk = KorisnikAplikacijeBroker.Instance();
                NadjiMetoda metoda = new NadjiMetoda(brk.NadjiKorisnikaAplikacije);
                object[] parametri = new object[2];
                parametri[0] = korisnickoIme;
                parametri[1] = korisnickaSifra;

                return (KorisnikAplikacije)OpsteIzvrsenjeNadjiSO(brk, metoda, parametri);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Copies the two dates and loads both users by id directly from the user broker, without
        /// OpsteIzvrsenjeNadjiSO. A result that is not a KorisnikAplikacije becomes null through
        /// as.
        /// </summary>
        public static SlogAzuriran UcitajPodatkeOAzuriranju(DateTime datumInsert, DateTime datumUpdate, int korisnikInsertID, int korisnikUpdateID)
        {
            new NadjiSO();
            SlogAzuriran slog = new SlogAzuriran();

            try
            {
                slog.DatumInsert = datumInsert;
                slog.DatumUpdate = datumUpdate;
                slog.KorisnikInsert = KorisnikAplikacijeBroker.Instance().NadjiPoID(korisnikInsertID) as KorisnikAplikacije;
                slog.KorisnikUpdate = KorisnikAplikacijeBroker.Instance().NadjiPoID(korisnikUpdateID) as KorisnikAplikacije;
            }
            catch (Exception)
            {
                throw;
            }

            return slog;
        }
        
        /// <summary>
        /// Reads the audit columns k_ins, k_upd, d_ins and d_upd for the row with pk_id = idSloga
        /// from the given table. Only the first row is used. Each column fills its property only
        /// when it is not DBNull, so absent values keep SlogAzuriran's defaults. When no row
        /// matches, the returned object is empty, not null.
        /// </summary>
        public SlogAzuriran NadjiSlogPoID(int idSloga, string nazivTabele)
        {
            SlogAzuriran datakeriranje = new SlogAzuriran();

            try
            {
                NadjiSO nadji = new NadjiSO();
                // The table name goes through OznaciNazivTabele so each dotted part is
                // bracket-quoted. idSloga is an int, so its concatenation produces only digits and
                // an optional minus sign.
                string query = "SELECT k_ins,k_upd,d_ins, d_upd FROM " + OznaciNazivTabele(nazivTabele) + " WHERE pk_id = " + idSloga;

                DataSet ds = nadji.OpsteIzvrsenjeNadjiUpitSO(query);

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    DataRow row = ds.Tables[0].Rows[0];

                    if (!row.IsNull("d_ins"))
                    {
                        datakeriranje.DatumInsert = Convert.ToDateTime(row["d_ins"]);
                    }
                    if (!row.IsNull("d_upd"))
                    {
                        datakeriranje.DatumUpdate = Convert.ToDateTime(row["d_upd"]);
                    }
                    if (!row.IsNull("k_ins"))
                    {
                        // The user columns are read as Int64 and resolved through the broker one
                        // by one. This costs up to two extra lookups per call.
                        datakeriranje.KorisnikInsert = KorisnikAplikacijeBroker.Instance().NadjiPoID(Convert.ToInt64(row["k_ins"])) as KorisnikAplikacije;
                    }
                    if (!row.IsNull("k_upd"))
                    {
                        datakeriranje.KorisnikUpdate = KorisnikAplikacijeBroker.Instance().NadjiPoID(Convert.ToInt64(row["k_upd"])) as KorisnikAplikacije;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return datakeriranje;
        }

        /// <summary>
        /// Splits a possibly schema-qualified name on dots and returns each part trimmed and
        /// bracket-quoted. A part already in brackets is unwrapped and its doubled ]] is undone
        /// first, so quoting is not applied twice. Example: dbo.[Moja]]Tab] gives
        /// [dbo].[Moja]]Tab], and os_OsnovnoSredstvo gives [os_OsnovnoSredstvo]. A null name throws
        /// NullReferenceException at Split.
        /// </summary>
        private static string OznaciNazivTabele(string nazivTabele)
        {
            string[] delovi = nazivTabele.Split('.');
            for (int i = 0; i < delovi.Length; i++)
            {
                string deo = delovi[i].Trim();
                if (deo.Length > 1 && deo.StartsWith("[") && deo.EndsWith("]"))
                {
                    // The Length > 1 check keeps a lone [ from being treated as a bracketed part.
                    // Substring(1, Length - 2) removes exactly the outer pair.
                    deo = deo.Substring(1, deo.Length - 2).Replace("]]", "]");
                }
                // Every closing bracket inside the part is doubled before wrapping, which is how
                // SQL Server escapes ] within a bracketed identifier.
                delovi[i] = "[" + deo.Replace("]", "]]") + "]";
            }
            return string.Join(".", delovi);
        }


        public static StaticnaStavka NadjiStaticnuStavkuKonfiguracije(long staticnaStavkaKonfiguracijeID)
        {
            try
            {
                BrokerOpsta pomocni = new BrokerOpsta();
                return pomocni.NadjiStaticnuStavkuKonfiguarije(staticnaStavkaKonfiguracijeID);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls the account stored procedure with the active company, language and year plus the
        /// account number. It maps the first row into a new Konto, or returns null when no row
        /// comes back.
        /// </summary>
        public static Konto NadjiKontoPoSifri(string brojKonta)
        {
            try
            {
                Konto konto = null;
                BrokerPomocnaSO broker = new BrokerPomocnaSO();

                DataSet ds = broker.IzvrsiStoredProceduru("GALROMEX", "sp_VratiKonto1", Init.AktivnoPreduzece.Sifra, Init.AktivanJezik.ID, 0, brojKonta, 'd', 0, Init.AktivnaGodina.ID);

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    konto = new Konto();
                    DataRow row = ds.Tables[0].Rows[0];

                    // This cast sits outside the inner try, so a missing or DBNull vrstaAnalitike
                    // column propagates as an exception instead of being defaulted.
                    konto.VrstaAnalitike = (VrsteAnalitikeStaticnaStavka)Convert.ToInt32(row["vrstaAnalitike"]);
                    try
                    {
                        konto.VrstaAnalitike_Naziv = row["Naziv_VrstaAnalitike"].ToString();
                        konto.ParametarAnalitike1 = row["parametar_Analitike1"].ToString();
                        konto.ParametarAnalitike2 = row["parametar_Analitike2"].ToString();
                        konto.ParametarAnalitike3 = row["parametar_Analitike3"].ToString();
                        konto.ParametarAnalitike4 = row["parametar_Analitike4"].ToString();
                        // A value of "0" is stored as an empty string. Any other value is kept as
                        // text, and DBNull also becomes empty through ToString.
                        konto.ParametarAnalitike5 = (row["VrstaAnalitike1"].ToString() != "0" ? row["VrstaAnalitike1"].ToString() : string.Empty);
                        konto.ParametarSubAnalitike1 = row["Parametar_subAnalitike1"].ToString();
                        konto.ParametarSubAnalitike2 = row["Parametar_subAnalitike2"].ToString();
                        konto.ParametarSubAnalitike3 = row["Parametar_subAnalitike3"].ToString();
                        konto.ParametarSubAnalitike4 = row["Parametar_subAnalitike4"].ToString();
                        konto.ParametarSubAnalitike5 = (row["VrstaSubAnalitike1"].ToString() != "0" ? row["VrstaSubAnalitike1"].ToString() : string.Empty);
                    }
                    catch
                    {
                        // If any of the optional columns is missing, the DataRow indexer throws
                        // and this block resets every text field to empty. That includes fields
                        // that were already filled before the failure, so the result is
                        // all-or-nothing.
                        konto.VrstaAnalitike_Naziv = string.Empty;
                        konto.ParametarAnalitike1 = string.Empty;
                        konto.ParametarAnalitike2 = string.Empty;
                        konto.ParametarAnalitike3 = string.Empty;
                        konto.ParametarAnalitike4 = string.Empty;
                        konto.ParametarAnalitike5 = string.Empty;
                        konto.ParametarSubAnalitike1 = string.Empty;
                        konto.ParametarSubAnalitike2 = string.Empty;
                        konto.ParametarSubAnalitike3 = string.Empty;
                        konto.ParametarSubAnalitike4 = string.Empty;
                        konto.ParametarSubAnalitike5 = string.Empty;
                    }
                }
                return konto;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Passes a BrokerOpsta instance as the broker, but the adapter ignores it and uses
        /// VrstaDokumentaBroker. The second argument is the active company code, which the adapter
        /// converts with Convert.ToInt64, so a non-numeric code throws FormatException.
        /// </summary>
        internal static IVrstaDokumenta NadjiVrstuDokumentaPoAlfaSifri(string alfaSifra)
        {
            try
            {
                NadjiSO nadjiSo = new NadjiSO();
                BrokerOpsta pomocni = new BrokerOpsta();

                NadjiSO nso = nadjiSo;
                BrokerOpsta brk = pomocni;
                NadjiMetoda nadji = new NadjiMetoda(nadjiSo.NadjiVrstuDokumentPoAlfaSifra);
                object[] prms = new object[2];
                prms[0] = alfaSifra;
                prms[1] = Init.AktivnoPreduzece.Sifra;

                return (IVrstaDokumenta)nso.OpsteIzvrsenjeNadjiSO(brk, nadji, prms);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Adapter matching the NadjiMetoda shape. It reads the alpha code from prms[0] and the
        /// company id from prms[1] and queries VrstaDokumentaBroker directly, without looking at
        /// br.
        /// </summary>
        private object NadjiVrstuDokumentPoAlfaSifra(IBroker br, params object[] prms)
        {
            try
            {
                Albeno.Brokeri.Dokumenti.VrstaDokumentaBroker broker = Albeno.Brokeri.Dokumenti.VrstaDokumentaBroker.Instance();
                return broker.NadjiPodatakPoAlfaSifri(prms[0].ToString(), Convert.ToInt64(prms[1]));
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Two-argument form: the article id is boxed as long, and proveraVPCene is passed through
        /// to NadjiPoIDExShowRoom. A result of another type becomes null through as.
        /// </summary>
        public static Artikal NadjiArtikalIDShowRoom(long artikalID, bool proveraVPCene)
        {
            try
            {
                NadjiSO nadjiSo = new NadjiSO();
                ArtikalBroker brk = ArtikalBroker.Instance();

                NadjiSO nso = nadjiSo;
                ArtikalBroker dbr = brk;
                NadjiMetoda nadji = new NadjiMetoda(brk.NadjiPoIDExShowRoom);
                object[] prms = new object[2];
                prms[0] = artikalID;
                prms[1] = proveraVPCene;
                return nso.OpsteIzvrsenjeNadjiSO(dbr, nadji, prms) as Artikal;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Three-argument form of the same broker call. It adds the org-unit id at position 2, and
        /// here the article id is boxed as int, not long.
        /// </summary>
        public static Artikal NadjiArtikalIDShowRoom(int artikalID, bool proveraVPCene, long idOrgJedinice)
        {
            try
            {
                NadjiSO nadjiSo = new NadjiSO();
                ArtikalBroker brk = ArtikalBroker.Instance();

                NadjiSO nso = nadjiSo;
                ArtikalBroker dbr = brk;
                NadjiMetoda nadji = new NadjiMetoda(brk.NadjiPoIDExShowRoom);
                object[] prms = new object[3];
                prms[0] = artikalID;
                prms[1] = proveraVPCene;
                prms[2] = idOrgJedinice;
                return nso.OpsteIzvrsenjeNadjiSO(dbr, nadji, prms) as Artikal;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls the broker's own NadjiRadnikaPoSifri, not the inherited generic code lookup used
        /// by the internal NadjiRadnikaPoSifri.
        /// </summary>
        public static Radnik NadjiRadnikPoSifriRadnika(long sifraRadnika)
        {
            try
            {
                NadjiSO nadjiSo = new NadjiSO();
                RadnikBroker brk = RadnikBroker.Instance();

                NadjiSO nso = nadjiSo;
                RadnikBroker dbr = brk;
                NadjiMetoda nadji = new NadjiMetoda(brk.NadjiRadnikaPoSifri);
                object[] prms = new object[1];
                prms[0] = sifraRadnika;
                return nso.OpsteIzvrsenjeNadjiSO(dbr, nadji, prms) as Radnik;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Looks the worker up by primary id through RadnikBroker.NadjiPoID, not by worker code.
        /// </summary>
        public static Radnik NadjiRadnikPoID(long radnikID)
        {
            try
            {
                NadjiSO nadjiSo = new NadjiSO();
                RadnikBroker brk = RadnikBroker.Instance();

                NadjiSO nso = nadjiSo;
                RadnikBroker dbr = brk;
                NadjiMetoda nadji = new NadjiMetoda(brk.NadjiPoID);
                object[] prms = new object[1];
                prms[0] = radnikID;
                return nso.OpsteIzvrsenjeNadjiSO(dbr, nadji, prms) as Radnik;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Calls the static stored-procedure helper with the active company, the language, the card
        /// registration number and the date. It fills a new card from the first row through
        /// UcitajPodatke and returns null when no row comes back.
        /// </summary>
        public static Albeno.PoslovneKlase.Kadrovska.Evidencija.KarticaEvidencijePrisustva NadjiKarticuEvidencijePoRegBroju(string regBrojKartice,DateTime datumEvidencije)
        {
            try
            {
                NadjiSO nadjiSo = new NadjiSO();
                DataSet ds = BrokerPomocnaSO.IzvrsiStoredProceduruQuery("GALROMEX", "sp_VratiKarticuEvidencijePrisustvaByRegBroj", Init.AktivnoPreduzece.Sifra, Init.AktivanJezik.ID, regBrojKartice, datumEvidencije);

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    KarticaEvidencijePrisustva kep = new KarticaEvidencijePrisustva();

                    kep.UcitajPodatke(ds.Tables[0].Rows[0]);
                                        
                    return kep;
                }
                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same flow as the registration-number lookup, but the stored procedure is keyed by worker
        /// code. It returns null when the worker has no attendance card for that date.
        /// </summary>
        public static KarticaEvidencijePrisustva NadjiKarticuEvidencijePoSifriRadnika(int sifraRadnika, DateTime datumEvidencije)
        {
            try
            {
                NadjiSO nadjiSo = new NadjiSO();
                DataSet ds = BrokerPomocnaSO.IzvrsiStoredProceduruQuery("GALROMEX", "sp_VratiKarticuEvidencijePrisustvaBySifraRadnika", Init.AktivnoPreduzece.Sifra, Init.AktivanJezik.ID, sifraRadnika, datumEvidencije);

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    Albeno.PoslovneKlase.Kadrovska.Evidencija.KarticaEvidencijePrisustva kep = new Albeno.PoslovneKlase.Kadrovska.Evidencija.KarticaEvidencijePrisustva();

                    kep.UcitajPodatke(ds.Tables[0].Rows[0]);

                    return kep;
                }
                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
