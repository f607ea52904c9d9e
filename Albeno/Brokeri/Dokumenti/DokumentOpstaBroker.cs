/*
 * Loads and saves outgoing invoices (IzlaznaFaktura) and their items through stored procedures,
 * using the shared connection and transaction held in BrokerOpsta. NadjiDokumentPoID fills an
 * invoice passed in by the caller from a header table and an items table. It resolves the
 * referenced document type, partner, workers and organizational unit through their own brokers.
 * SnimiDokument writes the header through InsertPorudzbenica, numbering new documents with
 * GetNovaSifraZaVrstuDokumenta, and then inserts, updates or re-dates each item. Item writes pass
 * the calculation elements as one encoded string, which KreirajParamStringZaStavku builds from the
 * element list the database returns for that item.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Data.SqlClient;
using Albeno.Brokeri;
using Albeno.Brokeri.Helper;
using Albeno.Brokeri.Interfejsi;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel.Systems;
using Albeno.PoslovneKlase;
using Albeno.Brokeri.Dokumenti;
using Albeno.PoslovneKlase.Dokumenti;
using Albeno.Systems.Naplata;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems;
using Albeno.Systems.Enums;
using Albeno.Systems.Exceptions;
using Albeno.Systems.Atributi;
using Albeno.Systems.Transakcije.Interfejsi;
using Albeno.Systems.Transakcije;
using Albeno.Systems.Configurations;
using Albeno.Systems.Resources;
using Albeno.Systems.DomenskiModel.Interfejsi;
using Albeno.Systems.Drivers.Hasp;
using System.Collections;

namespace Albeno.Brokeri.Dokumenti
{
    public class DokumentOpstaBroker : BrokerApstraktna
    {
        #region Poruke i konstante
        /// <summary>
        /// Message used to wrap any failure in SnimiValutaciju, SnimiStavku and AzurirajStavku; the
        /// original exception is kept as the inner exception.
        /// </summary>
        private const string SNIMANJE_STAVKE_NEUSPESNO = "Snimanje stavke nije uspešno izvršeno";
        /// <summary>
        /// The text ends with an open key label, and GetNovaSifraZaVrstuDokumenta appends the
        /// configuration key name DBConnStr when the shared connection or transaction is missing.
        /// </summary>
        private const string KONEKCIJA_NULL = "Konekcija nije uspostavljena. \n " +
            "Razlog 1 : Pozvali ste metodu direktno koristeći broker klasu. " +
            "Poziv metode mora biti koriscenjem BrokerSO klase. \n " +
            "Razlog 2 : Veza sa bazom podataka nije uspostavljena. Resenje: proveriti da li je konekcija sa bazom uspostavljena" +
            " i da li je u konfiguracionom fajlu upisan ispravan naziv servera. Kljuc u konfig fajlu je ";
        #endregion

        private static DokumentOpstaBroker instance = null;

        /// <summary>
        /// Lazily created single shared instance; the constructor is private, so every caller goes
        /// through this property.
        /// </summary>
        public static DokumentOpstaBroker Instance
        {
            get
            {
                if (instance == null)
                    instance = new DokumentOpstaBroker();

                return DokumentOpstaBroker.instance;
            }
        }

        #region Konstruktor
        private DokumentOpstaBroker()
        { 
        }
        #endregion

        /// <summary>
        /// Left empty: documents are not mapped row by row through the base class but read by
        /// NadjiDokumentPoID and its helpers.
        /// </summary>
        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref Albeno.DomenskiModel.Interfejsi.IDomenskiObjekat domObj)
        {

        }

        #region Properties

        /// <summary>
        /// No single table backs this broker, so the base class gets an empty table name and
        /// CreateDomainObject returns null.
        /// </summary>
        protected override string NazivTabele
        {
            get { return string.Empty; }
        }

        protected override Albeno.DomenskiModel.Interfejsi.IDomenskiObjekat CreateDomainObject()
        {
            return null;
        }
        #endregion
        /// <summary>
        /// Expects prms[0] to be an IzlaznaFaktura whose Id and OrganizacionaJedinica are already
        /// set, and fills that same object in place before returning it. The procedure's result is
        /// read as two tables: table 0 is the header and table 1 holds one row per item.
        /// </summary>
        public object NadjiDokumentPoID(IBroker br, params object[] prms)
        {
            try
            {
                IzlaznaFaktura fak = prms[0] as IzlaznaFaktura;

                DataSet ds = IzvrsiStoredProceduru("GALROMEX", "sp_GetStavkeDokumentByDokumentID", Init.AktivnoPreduzece.Sifra, 
                                                Init.AktivanJezik.ID, fak.OrganizacionaJedinica.Id, fak.Id) as DataSet;
                UcitajZaglavljeDokumenta(ds.Tables[0], fak);

                if (ds.Tables.Count > 0)
                {
                    DataTable dtStavke = ds.Tables[1];
                    if (dtStavke.Rows.Count > 0)
                    {
                        foreach (DataRow drStavka in dtStavke.Rows)
                        {
                            UcitajStavku(drStavka, fak);
                        }
                    }
                }
                // Called only after all header and item values are set, the same call the save
                // methods make after writing to the database.
                fak.OznaciCist();
                return fak;

            }
            catch
            {
                throw;
            }
        }
  
        /// <summary>
        /// Copies only the first row of the header table onto the invoice; an empty table leaves
        /// the invoice unchanged. Every column is optional, so a DB null leaves the matching
        /// property as it was. Referenced entities are reloaded by id through their own brokers
        /// instead of being built from the row.
        /// </summary>
        private void UcitajZaglavljeDokumenta(DataTable tblZaglavlje, IzlaznaFaktura fak)
        {
            try
            {
                if (tblZaglavlje.Rows.Count > 0)
                {
                    DataRow drZaglavlje = tblZaglavlje.Rows[0];
                    if (!drZaglavlje.IsNull("brojDokumenta"))
                        fak.Sifra = Convert.ToInt64(drZaglavlje["brojDokumenta"]);

                    if (!drZaglavlje.IsNull("datumDokumenta"))
                        fak.DatumKreiranja = Convert.ToDateTime(drZaglavlje["datumDokumenta"]);

                    if (!drZaglavlje.IsNull("fk_VrstaDokumenta"))
                    {
                        VrstaDokumenta vrstaDok = new VrstaDokumenta();
                        vrstaDok.Id = Convert.ToInt64(drZaglavlje["fk_VrstaDokumenta"]);
                        vrstaDok = VrstaDokumentaBroker.Instance().NadjiPodatakPoID(vrstaDok.Id) as VrstaDokumenta;
                        fak.VrstaDokumenta = vrstaDok;
                    }

                    if (!drZaglavlje.IsNull("fk_Partner"))
                    {
                        PoslovniPartner partner = PoslovniPartnerBroker.Instance()
                                                    .NadjiPartneraPoID(this, Convert.ToInt64(drZaglavlje["fk_Partner"]), true) as PoslovniPartner;
                        fak.Partner = partner;
                    }

                    // Up to three workers are added with UbaciRadnika, in column order
                    // sifraRadnika1, 2, 3, and each is skipped when its column is null.
                    if (!drZaglavlje.IsNull("sifraRadnika1"))
                    {
                        Radnik radnik = RadnikBroker.Instance().NadjiRadnikaPoSifri(this, Convert.ToInt64(drZaglavlje["sifraRadnika1"])) as Radnik;
                        fak.UbaciRadnika(radnik);
                    }

                    if (!drZaglavlje.IsNull("sifraRadnika2"))
                    {
                        Radnik radnik = RadnikBroker.Instance().NadjiRadnikaPoSifri(this, Convert.ToInt64(drZaglavlje["sifraRadnika2"])) as Radnik;
                        fak.UbaciRadnika(radnik);
                    }

                    if (!drZaglavlje.IsNull("sifraRadnika3"))
                    {
                        Radnik radnik = RadnikBroker.Instance().NadjiRadnikaPoSifri(this, Convert.ToInt64(drZaglavlje["sifraRadnika3"])) as Radnik;
                        fak.UbaciRadnika(radnik);
                    }

                    // The flag is stored as a number and only 1 maps to true, so 0 or any other
                    // value gives false.
                    if (!drZaglavlje.IsNull("azuriran"))
                    {
                        fak.JeAzuriran = Convert.ToInt16(drZaglavlje["azuriran"]) == 1 ? true : false;
                    }

                    if (!drZaglavlje.IsNull("iskontiran"))
                    {
                        fak.JeIskontiran = Convert.ToInt16(drZaglavlje["iskontiran"]) == 1 ? true : false;
                    }

                    // Replaces the organizational unit that served as the lookup key with the full
                    // object loaded by id.
                    if (!drZaglavlje.IsNull("fk_orgJed"))
                    {
                        fak.OrganizacionaJedinica = OrganizacionaJedinicaBroker.Instance().NadjiPoID(Convert.ToInt64(drZaglavlje["fk_orgJed"])) as OrganizacionaJedinica;
                    }

                    if (!drZaglavlje.IsNull("Napomena"))
                    {
                        fak.Napomena = drZaglavlje["Napomena"].ToString();
                    }

                    if (!drZaglavlje.IsNull("forsiraniProcenatPopusta"))
                        fak.ProcenatPopusta = Convert.ToDecimal(drZaglavlje["forsiraniProcenatPopusta"]);

                    // Forced payment terms: when forsiranaValutacija is true and a day count
                    // exists, that count goes into both the forced field and the effective field.
                    // For example, true with 45 sets both fields to 45.
                    if (!drZaglavlje.IsNull("forsiranaValutacija"))
                        if (Convert.ToBoolean(drZaglavlje["forsiranaValutacija"]))
                            if (!drZaglavlje.IsNull("brojDanaValutacije"))
                            {
                                fak.BrojDanaForsiranaValutacije = Convert.ToInt32(drZaglavlje["brojDanaValutacije"]);
                                fak.BrojDanaValutacije = Convert.ToInt32(drZaglavlje["brojDanaValutacije"]);
                            }

                    // Without a forced value, the effective days come straight from the column.
                    // For example, forsiranaValutacija false with 30 days, while
                    // BrojDanaForsiranaValutacije is still 0, gives BrojDanaValutacije 30.
                    if (fak.BrojDanaForsiranaValutacije == 0) //nije forsirana valutacija
                        if (!drZaglavlje.IsNull("brojDanaValutacije"))
                            fak.BrojDanaValutacije = Convert.ToInt32(drZaglavlje["brojDanaValutacije"]);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds one item from a row of the items table and adds it to the invoice; the Artikal is
        /// assembled from the row's own columns, not loaded through a broker.
        /// </summary>
        private void UcitajStavku(DataRow drStavka, IzlaznaFaktura fak)
        {
            try
            {
                Artikal artikal = new Artikal();

                if (!drStavka.IsNull("fk_Artikal"))
                    artikal.Id = Convert.ToInt64(drStavka["fk_Artikal"]);
                if (!drStavka.IsNull("sifraArtikal"))
                    artikal.Sifra = Convert.ToInt64(drStavka["sifraArtikal"]);
                if (!drStavka.IsNull("staraSifra"))
                {
                    DopunskaSifra ds = new DopunskaSifra(drStavka["staraSifra"].ToString());
                    artikal.DopunskaSifra = ds;
                }
                if (!drStavka.IsNull("nazivArtikal"))
                {
                    Albeno.Systems.Naziv naziv = new Systems.Naziv(drStavka["nazivArtikal"].ToString());
                    artikal.Naziv = naziv;
                }
                if (!drStavka.IsNull("eanArtikla"))
                {
                    string eanArtikla = drStavka["eanArtikla"].ToString();
                    // Scale barcode expression: static setting 823 is the default, and it is
                    // replaced by AppSettingsHelper.IzrazZaVagu when that value is neither null
                    // nor empty.
                    string izrazZaVagu = new BrokerOpsta().GetVrednostStaticneStavke(823, 
                                                                TipPovratneVrednostiStaticneStavke.StringVrednost) as string;

                    if (AppSettingsHelper.IzrazZaVagu != null)
                        if (AppSettingsHelper.IzrazZaVagu != String.Empty)
                            izrazZaVagu = AppSettingsHelper.IzrazZaVagu;
                    artikal.EanKod = EANKod.KreirajEan(eanArtikla, izrazZaVagu, artikal);
                }

                StavkaDokumenta stavka = new Albeno.DomenskiModel.StavkaDokumenta(artikal, fak);
                // Marked as already stored, so SnimiDokument and AzurirajStavku update this item
                // instead of inserting a new row.
                stavka.JeMaterijalizovan = true;

                if (!drStavka.IsNull("stavkaID"))
                    stavka.Id = Convert.ToInt64(drStavka["stavkaID"]);

                if (!drStavka.IsNull("cena"))
                    stavka.ProdajnaCena = new Albeno.DomenskiModel.Systems.Cena(Convert.ToDecimal(drStavka["cena"]));

                if (!drStavka.IsNull("valutacijaStavke"))
                    stavka.DaniValutacijeUcitani = Convert.ToInt16(drStavka["valutacijaStavke"]);

                if (!drStavka.IsNull("kolicina"))
                    stavka.Kolicina = Convert.ToDecimal(drStavka["kolicina"]);

                if (!drStavka.IsNull("kol_rezervisana"))
                    stavka.KolicinaRezervisana = Convert.ToDecimal(drStavka["kol_rezervisana"]);

                fak.UbaciStavku(stavka);

            }
            catch (Exception)
            {
                throw;
            }
        }

        /*U OVOJ KLASI NE VRACAS EXCEPTION NEGO BACAS GA DALJE*/
        public object SnimiDokument(IBroker br, params object[] prms)
        {
            // prms[0] is the invoice. An optional prms[1], converted to bool, can turn item saving
            // off; in that case only the header is written.
            try
            {
                IzlaznaFaktura fak = prms[0] as IzlaznaFaktura;
                bool snimiStavke = true;
                if (prms.Length > 1) // Kada se umesto izlazne fakture radi baka
                    snimiStavke = Convert.ToBoolean(prms[1]);

                // Id -1 marks a document not yet in the database. It gets the next number for its
                // type and organizational unit before the header is written.
                if (fak.Id == -1)
                    fak.Sifra = (long)GetNovaSifraZaVrstuDokumenta(this, fak);
 
                // The header is always written before any item; InsertPorudzbenica itself skips an
                // existing invoice that has no changes.
                InsertPorudzbenica(fak);
                      
                if (snimiStavke)
                {                    
                    // For each item: not yet stored means insert, and stored and changed means
                    // update. For stored items the payment-days write also runs whenever
                    // AzurirajValutacijeStavki is set, even if the item itself did not change.
                    for (int i = 0; i < fak.Stavke.Count; i++)
                    {
                        StavkaDokumenta stavka = fak.Stavke[i];
                        if (!stavka.JeMaterijalizovan)
                            SnimiStavku(stavka);
                        else
                        {
                            if (stavka.JeIzmenjen)
                                AzurirajStavku(stavka);

                            if (fak.AzurirajValutacijeStavki)
                            {
                                SnimiValutaciju(stavka);
                            }
                        }
                    }
                    return LastError.SetLastError(BrojeviGresaka.Success);
                }
                return LastError.SetLastError(BrojeviGresaka.Success);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts or updates the header through sp_UpdateRtDokument2n, which serves both cases,
        /// with Id -1 choosing the insert path. An existing invoice that has no changes is skipped
        /// and reported as success.
        /// </summary>
        public int InsertPorudzbenica(IDomenskiObjekat domenskiObjekat)
        {
            IzlaznaFaktura fak = domenskiObjekat as IzlaznaFaktura;
            if (fak.Id != -1 && fak.JeIzmenjen == false)
                return LastError.SetLastError(BrojeviGresaka.Success);

            try
            {
                SqlParameter[] prms = ParametarFactory.KreirajPrmRtDokument2((IDocument)domenskiObjekat, this) as SqlParameter[];
                if (((IVrednosniObjekat)domenskiObjekat).Id == -1)
                {
                    // For a new header the scalar result is taken as the new id; it must be a
                    // long, or the cast throws.
                    long sifra = (long)SqlHelper.ExecuteScalar(BrokerOpsta.transakcija, "sp_UpdateRtDokument2n", prms);
                    fak.Id = sifra;
                    fak.OznaciCist();
                }
                else
                {
                    SqlHelper.ExecuteScalar(BrokerOpsta.transakcija, "sp_UpdateRtDokument2n", prms);
                    fak.OznaciCist();
                }
                LastError.SetLastError(BrojeviGresaka.Success);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            // Returns the code stored by SetLastError above.
            return LastError.GetLastError();

        }

        /// <summary>
        /// Writes one item's payment days. Parameter slots 1 to 3 receive the item id, the day
        /// total and the current user; slot 0 is left as GetSpParametreSet filled it.
        /// </summary>
        private void SnimiValutaciju(StavkaDokumenta stavka)
        {
            try
            {
                IDbDataParameter[] prms = GetSpParametreSet(BrokerOpsta.konekcija, "sp_UpdatetRtZalihaStavkaDokValutacijaByPkID");
                prms[1].Value = stavka.Id;
                // The total is the loaded item days plus the item's BrojDanaValutacije; for
                // example, 30 loaded plus 15 gives 45.
                prms[2].Value = stavka.DaniValutacijeUcitani + stavka.BrojDanaValutacije;
                prms[3].Value = Init.AktivanKorisnik.ID;

                SqlHelper.ExecuteScalar(BrokerOpsta.transakcija, "sp_UpdatetRtZalihaStavkaDokValutacijaByPkID", prms);
                stavka.OznaciCist();
            }
            catch (Exception exc)
            {
                throw new Exception(SNIMANJE_STAVKE_NEUSPESNO, exc);
            }
        }
 
        /// <summary>
        /// Inserts a new item with its calculation elements passed as the encoded string. The
        /// scalar result becomes the item id, and the item then counts as stored.
        /// </summary>
        private void SnimiStavku(StavkaDokumenta stavka)
        {
            try
            {
                SqlParameter[] prmS = ParametarFactory.KreirajPrmUpdateZalihaStavkaDokn(stavka, this,
                                                                                        KreirajParamStringZaStavku(stavka)) as SqlParameter[];
                stavka.Id = (long)SqlHelper.ExecuteScalar(BrokerOpsta.transakcija, "sp_UpdateZalihaStavkaDokn", prmS);
                stavka.JeMaterijalizovan = true;
                stavka.OznaciCist();
            }
            catch (Exception exc)
            {
                throw new Exception(SNIMANJE_STAVKE_NEUSPESNO, exc);
            }
        }

        /// <summary>
        /// Sends a stub invoice carrying only the id to sp_ObradaDokumenata, with the flag true and
        /// the processing kind None, and returns the procedure's scalar result unchanged.
        /// </summary>
        public object ZakljucajDokument(long dokumentID)
        {
            IDocument doc = new IzlaznaFaktura();
            doc.Id = dokumentID;
            try
            {
                SqlParameter[] prms = ParametarFactory.KreirajObradaDokumenta(this, doc, true,
                                                            ParametarFactory.VrstaObradeDokumenta.None) as SqlParameter[];
                return SqlHelper.ExecuteScalar(BrokerOpsta.transakcija, "sp_ObradaDokumenata", prms);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Single-item form of the item loop in SnimiDokument. It takes the item from prms[0] and
        /// the invoice from stavka.Dokument, which must be an IzlaznaFaktura for the
        /// AzurirajValutacijeStavki check.
        /// </summary>
        public object AzurirajStavku(IBroker br, params object[] prms)
        {
            try
            {
                StavkaDokumenta stavka = prms[0] as StavkaDokumenta;

                if (!stavka.JeMaterijalizovan)
                {
                    SnimiStavku(stavka);
                }
                else
                {
                    if (stavka.JeIzmenjen)
                    {
                        AzurirajStavku(stavka);
                    }
                    IzlaznaFaktura fak = stavka.Dokument as IzlaznaFaktura;

                    if (fak.AzurirajValutacijeStavki)
                    {
                        SnimiValutaciju(stavka);
                    }
                }

                return LastError.SetLastError(BrojeviGresaka.Success);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Updates a stored item through the same procedure as SnimiStavku and ignores the scalar
        /// result. Failures are logged to the event log before being wrapped.
        /// </summary>
        private void AzurirajStavku(StavkaDokumenta stavka)
        {
            try
            {
                SqlParameter[] prmS = ParametarFactory.KreirajPrmUpdateZalihaStavkaDokn(stavka, this,
                                                                                        KreirajParamStringZaStavku(stavka)) as SqlParameter[];
                SqlHelper.ExecuteScalar(BrokerOpsta.transakcija, "sp_UpdateZalihaStavkaDokn", prmS);
                stavka.OznaciCist();
            }
            catch (Exception exc)
            {
                LastError.LogErrorUEventLog("AzurirajStavku:" + exc.Message);
                throw new Exception(SNIMANJE_STAVKE_NEUSPESNO, exc);
            }
        }

        /// <summary>
        /// Encodes an item's calculation elements as id~^value pairs joined by ~#. The element list
        /// comes from the database, and only rows with Da_Li_Se_Prikazuje equal to 1 are kept, in
        /// row order. Their fk_st_43 ids are then matched against the properties of the item's
        /// non-public KalElementi object.
        /// </summary>
        private string KreirajParamStringZaStavku(StavkaDokumenta stavka)
        {
            DataTable tbl = GetKalkulativneElementeSaVrednostima(stavka);
            Hashtable ht = new Hashtable();
            int global = 0;
            long[] niz = null;
            int elementCount = tbl.Rows.Count;
            if (elementCount < 0)
                throw new KalkulativniElementiException();

            // niz is sized for all rows, but only its first global entries are filled, with the
            // ids of shown elements.
            niz = new long[elementCount];
            for (int j = 0, i = 0; i < niz.Length; i++)
            {
                bool daLiSePrikazuje = Convert.ToInt16(tbl.Rows[i]["Da_Li_Se_Prikazuje"]) == 1 ? true : false;
                if (daLiSePrikazuje)
                {
                    niz[j++] = Convert.ToInt64(tbl.Rows[i]["fk_st_43"]);
                    global += 1;
                }
            }
            StringBuilder sb = new StringBuilder();
            // KalElementi is read by reflection because it is not public on StavkaDokumenta.
            object calc = stavka.GetType().InvokeMember("KalElementi",
                            BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty, null, stavka, null);

            Type calcType = calc.GetType();
            for (int j = 0, i = 0; i < global; i++)
            {
                long broj = niz[i];
                PropertyInfo[] propInfo = calcType.GetProperties();
                // Every public property of the calculation object must carry
                // ElementKalkulacijeAttribute, because atributi[0] is read without a check; the
                // first property whose attribute Id matches is used.
                for (int k = 0; k < propInfo.Length; k++)
                {
                    PropertyInfo item = propInfo[k];
                    object[] atributi = item.GetCustomAttributes(typeof(ElementKalkulacijeAttribute), false);
                    if (broj == ((ElementKalkulacijeAttribute)atributi[0]).Id)
                    {
                        object vrednostElementa = item.GetGetMethod().Invoke(calc, null);
                        // A null value writes nothing for that id. For example, ids 5 and 7
                        // holding 10 and 2 produce 5~^10~#7~^2.
                        if (vrednostElementa != null)
                        {
                            decimal vrednost = Convert.ToDecimal(vrednostElementa);
                            sb.Append(broj);
                            UbaciEF(sb);
                            sb.Append(vrednost);
                            if (j + 1 != global)
                                sb.Append("~#");
                        }
                        break;
                    }
                }
                j++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Asks the database for the calculation elements of the item's document type,
        /// organizational unit and article, dated now; an item with Id -1 is sent with a null id.
        /// </summary>
        public DataTable GetKalkulativneElementeSaVrednostima(StavkaDokumenta stavka)
        {
            try
            {
                DataSet ds = IzvrsiStoredProceduru(NazivBaze, "sp_VratiVrstaDokumentKalElementSet1", Init.AktivnoPreduzece.Sifra,
                                                            Init.AktivanJezik.ID, stavka.Dokument.VrstaDokumenta.Id,
                                                            (stavka.Id == -1 ? null : (long?)stavka.Id), Init.AktivnaGodina.ID,
                                                            stavka.Dokument.GetTipDokumenta, 139,
                                                            stavka.Dokument.OrganizacionaJedinica.Id, stavka.Artikal.Sifra,
                                                            DateTime.Now, 104) as DataSet;
                return GetTabeluIzDataSeta(ds);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        private static void UbaciEF(StringBuilder sb)
        {
            sb.Append("~^");
        }

        /// <summary>
        /// Returns the next document number for the document's type and organizational unit as a
        /// long. It is the function's result plus one, 1 when the function returns null or no row,
        /// and -1 when no table comes back; for example, 41 gives 42. Throws unless the shared
        /// connection and transaction are both set.
        /// </summary>
        public object GetNovaSifraZaVrstuDokumenta(IBroker br, params object[] prms)
        {
            IDocument doc = prms[0] as IDocument;
            if (BrokerOpsta.konekcija == null || BrokerOpsta.transakcija == null)
                throw new InvalidOperationException(KONEKCIJA_NULL + "DBConnStr");

            String upit = "select [galromex].[dbo].[fn_VratiBrojRobnogDokumenta] ( {0}, {1}, {2},{3}, 'rt_dokument_2', {4})";

            string stampUpit = String.Format(upit, Init.AktivnoPreduzece.Sifra, Init.AktivnaGodina.ID, 215,
                            doc.VrstaDokumenta.Id, doc.OrganizacionaJedinica.Id);

            DataTable tbl = GetTabeluIzDataSeta(IzvrsiOpstiUpit(stampUpit));
            if (tbl != null)
            {
                if (tbl.Rows.Count > 0)
                {
                    try
                    {
                        DataRow row = tbl.Rows[0];
                        if (!row.IsNull(0))
                        {
                            return Convert.ToInt64(row[0]) + 1;
                        }
                        return 1L; //ako je null znaci prvi robni dokument je tog tipa i mora se pocinjati sa 1
                    }
                    catch (Exception exc)
                    {
                        throw exc;
                    }
                }
                return 1L; //ako nema nista znaci da je prvi dokument tog tipa koji se snima i on treba da bude broj 1   
            }
            return -1L;
        }

        /// <summary>
        /// Sets the average payment days for all items of a document in one procedure call; a value
        /// of 0 skips the call and only reports success.
        /// </summary>
        public object SnimiProsecnuValitaciju(long dokumentID, int brojProsecnihDanaValutacije)
        {
            try
            {
                if (brojProsecnihDanaValutacije != 0)
                {
                    IDbDataParameter[] prms = ParametarFactory.KreirajUpdateZalihaStavkaDokValutacijaSve(this, dokumentID,
                        brojProsecnihDanaValutacije);
                    return SqlHelper.ExecuteScalar(BrokerOpsta.transakcija, "sp_UpdateZalihaStavkaDokValutacijaSve", prms);
                }
                return LastError.SetLastError(BrojeviGresaka.Success);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
