/*
 * Loads articles (Artikal) and their stock, prices, discounts, packagings, units of measure,
 * producer and label location from the database into domain objects, mostly by calling stored
 * procedures on the GALROMEX database and copying the first result row field by field. A single
 * shared instance is handed out by Instance, and the stock cut-off date it holds is overwritten
 * each time Instance(DateTime) is called, so later calls see the most recent date. The lookups by
 * ID, by old code, by EAN and for the show room all end in the same chain of private loaders, and
 * the order of that chain matters because the price loader reads the code and name set before it.
 * The base-class overrides (NazivTabele, UcitajVrstuUObjekatKonkretna, CreateDomainObject,
 * NapuniParametreKonkretnimVrednostima) instead build an article from a plain m_Artikal row, with
 * a separate query or broker call for each part. Errors are rethrown to the caller, in some places
 * after logging an error number first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Albeno.DomenskiModel;
using System.Diagnostics;
using Albeno.Brokeri.Helper;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase;
using Albeno.PoslovneKlase.Robno;
using Albeno.Systems;
using Albeno.Init;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems.Sifarnici;
using Albeno.DomenskiModel.Systems;
using Albeno.Systems.Brokeri.Interfejsi;

namespace Albeno.Brokeri
{    
    public class ArtikalBroker : BrokerApstraktna
    {
        #region fields
        /// <summary>
        /// Column names read from result rows; DataRow lookups ignore letter case by default, so a
        /// constant matches a column whatever its casing in the result.
        /// </summary>
        private const string FK_ARTIKAL = "FK_Artikal";
        private const string KOL_REZ = "kolicina_rezervacija";
        private const string OPT_ZAL = "opt_zal";
        private const string MIN_Z = "min_zal";
        private const string MAX_Z = "max_zal";
        private const string ULAZ = "ulaz";
        private const string IZLAZ = "izlaz";

        private const string SIFRA_ALFA = "Sifra_Alfa";
        private const string STARA_SIFRA = "Stara_Sifra";

        private const string FK_ST_22 = "FK_St_22";
        private const string FK_ROBNA_GRUPA = "Fk_RobnaGrupa";
        private const string VAZI_ZA_KOLICINU = "vazi_za_kolicinu";
        private const string NAZIV_ARTIKLA = "naziv_artikla";
        private const string DA_LI_SE_MERI = "daliSeMeri";
        private const string DA_LI_ZA_VAGU = "daliZaVagu";

        /// <summary>
        /// The one instance shared by every caller of Instance; it is created lazily on the first
        /// call and is never replaced afterwards.
        /// </summary>
        private static ArtikalBroker instance = null;
        /// <summary>
        /// Stock cut-off date passed to the stored procedure through
        /// NapuniParametreKonkretnimVrednostima; it defaults to the moment the instance was built
        /// and is overwritten by every Instance(DateTime) call.
        /// </summary>
        private DateTime krajnjiDatumZaZalihe = DateTime.Now;

        /// <summary>
        /// Backing value for ProdajnaCenaZaFakturisanje; it starts at 0 and, since the broker is
        /// shared, one caller's value is seen by all others.
        /// </summary>
        private decimal prodajnaCenaZaFatkruisanje = 0;
        #endregion

        #region constructors
        private ArtikalBroker() { }
        private ArtikalBroker(DateTime krajnjiDatum)
        {
            this.krajnjiDatumZaZalihe = krajnjiDatum;
        }
        #endregion

        #region Singleton
        /// <summary>
        /// On the first call the date goes into the new instance; on later calls it replaces the
        /// date of the existing one, so two callers passing different dates share whichever was set
        /// last.
        /// </summary>
        public static ArtikalBroker Instance(DateTime krajnjiDatum)
        {
            if (instance == null) instance = new ArtikalBroker(krajnjiDatum);
            else instance.krajnjiDatumZaZalihe = krajnjiDatum;
            return instance;
        }
        /// <summary>
        /// Leaves the stored cut-off date unchanged, so it returns the date from the last
        /// Instance(DateTime) call, or the creation time if there was none.
        /// </summary>
        public static ArtikalBroker Instance()
        {
            if (instance == null) instance = new ArtikalBroker();
            return instance;
        }
        #endregion

        #region stanje zalihe
        /// <summary>
        /// parametri[0] must be the Artikal and parametri[1] a value convertible to long (the goods
        /// or service ID); a wrong type or a missing element throws, is logged as ERR_150 and is
        /// thrown again.
        /// </summary>
        public object UcitajStanjeZaliha(IBroker br, params object[] parametri)
        {
            try
            {
                Artikal artikal = (Artikal)parametri[0];
                long robaUslugaID = Convert.ToInt64(parametri[1]);

                // The Zaliha is returned even when the procedure gives no row; in that case it
                // keeps its default values and is not attached to the article.
                Zaliha zaliha = new Zaliha(artikal);

                IDbDataParameter[] sqlParametri = ParametarFactory.KreirajRptStanjeArtikla(this, artikal, robaUslugaID);

                DataSet zalihe = IzvrsiStoredProceduru("sp_RptStanjeArtikla", sqlParametri);

                if (DataSetImaPodataka(zalihe))
                {
                    DataTable tzalihe = zalihe.Tables[0];
                    if (tzalihe.Rows.Count > 0)
                    {
                        // Only the first row is read; each quantity is copied only when its column
                        // is not DBNull, otherwise the Zaliha default stays.
                        DataRow dr = tzalihe.Rows[0];
                        if (!dr.IsNull(IZLAZ))
                            zaliha.Izlaz = Convert.ToDecimal(dr[IZLAZ]);
                        if (!dr.IsNull(ULAZ))
                            zaliha.Ulaz = Convert.ToDecimal(dr[ULAZ]);
                        if (!dr.IsNull(MAX_Z))
                            zaliha.MaximalneZalihe = Convert.ToDecimal(dr[MAX_Z]);
                        if (!dr.IsNull(MIN_Z))
                            zaliha.MinimalneZalihe = Convert.ToDecimal(dr[MIN_Z]);
                        if (!dr.IsNull(OPT_ZAL))
                            zaliha.OptimalneZalihe = Convert.ToDecimal(dr[OPT_ZAL]);
                        if (!dr.IsNull(KOL_REZ))
                            zaliha.RezervisanaKolicina = Convert.ToDecimal(dr[KOL_REZ]);
                        // The stock is attached to the article only after a row was read, so the
                        // article keeps its earlier Zaliha when nothing is found.
                        artikal.Zaliha = zaliha;
                    }
                }
                return zaliha;
            }
            catch (Exception ex)
            {
                LastError.UbaciNoviLog(BrojeviGresaka.ERR_150, Albeno.Systems.Enums.TipLogEventa.Error, ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Thin wrapper over NadjiPoIDEx that only rethrows, so both have the same behaviour and
        /// the same exceptions.
        /// </summary>
        public Artikal NadjiPoID(long idObjekta, bool proveraVpCene)
        {
            try
            {
                return NadjiPoIDEx(idObjekta, proveraVpCene);
            }
            catch (Exception)
            {
                
                throw;
            }
        }

        /// <summary>
        /// Returns a new Artikal whose Id is set before loading; when the procedure returns no row,
        /// UcitajPodatkeOArtiklu returns null but that result is ignored here, so the caller gets
        /// an article carrying only the Id.
        /// </summary>
        public Artikal NadjiPoIDEx(long artikalID, bool proveraVpCene)
        {
            try
            {
                Artikal art = new Artikal();
                art.Id = artikalID;
                // Arguments are passed by position: company code, article ID, language ID,
                // organisational unit of the active company and today's date formatted yyyy-M-dd,
                // which means months have no leading zero.
                DataSet ds = this.IzvrsiStoredProceduru("GALROMEX", "sp_GetArtikalByID", AktivnoPreduzece.Sifra, artikalID, AktivanJezik.ID, AktivnoPreduzece.IDOrgJed, DateTime.Today.ToString("yyyy-M-dd")) as DataSet;
                UcitajPodatkeOArtiklu(art, ds, proveraVpCene);
                return art;
            }
            catch
            {

                throw;
            }
        }

        /// <summary>
        /// Expects three result tables: 0 holds the article row, 1 the packagings and 2 the
        /// additional units of measure; only the first row of table 0 is read.
        /// </summary>
        private Artikal UcitajPodatkeOArtiklu(Artikal ucitaniArtikal, DataSet ds, bool proveraVpCene)
        {
            try
            {
                if (ds.Tables.Count > 0)
                {
                    DataTable artikli = ds.Tables[0];
                    // No matching article yields null, with nothing written into the object passed
                    // in.
                    if (artikli.Rows.Count == 0)
                    {
                        return null;
                    }
                    DataTable pakovanja = ds.Tables[1];
                    DataRow dr = ds.Tables[0].Rows[0];
                    if (!dr.IsNull("sifra_artikla"))
                        ucitaniArtikal.Sifra = Convert.ToInt64(dr["sifra_artikla"]);
                    
                    // The "kolicina" column is used twice: here as the stock input quantity and
                    // later in UcitajProdajnuCenu as the quantity the price applies to.
                    Zaliha zaliha = new Zaliha(ucitaniArtikal);
                    if (!dr.IsNull("kolicina"))
                        zaliha.Ulaz = Convert.ToDecimal(dr["kolicina"]);

                    ucitaniArtikal.Zaliha = zaliha;


                    if (!dr.IsNull(DA_LI_SE_MERI))
                        ucitaniArtikal.JeZaMerenje = Convert.ToInt16(dr[DA_LI_SE_MERI]) == 1 ? true : false;

                    if (!dr.IsNull(DA_LI_ZA_VAGU))
                        ucitaniArtikal.JeZaVagu = Convert.ToInt16(dr[DA_LI_ZA_VAGU]) == 1 ? true : false;


                    // The ID from the row replaces the ID set by the caller, when the column is
                    // present.
                    if (!dr.IsNull("artikalID"))
                        ucitaniArtikal.Id = Convert.ToInt64(dr["artikalID"]);

                    Regal r = new Regal();
                    // The shelf is attached only when regalnaSifra is present; fk_regalnaAdresa is
                    // then read without a null check, so a row that has a code but no address
                    // throws on the conversion.
                    if (!dr.IsNull("regalnaSifra"))
                    {
                        r.Sifra = Convert.ToInt64(dr["regalnaSifra"]);
                        r.Id = Convert.ToInt64(dr["fk_regalnaAdresa"]);
                        ucitaniArtikal.Regal = r;
                    }

                    // The name has to be set before UcitajProdajnuCenu, whose missing-price
                    // exception message reads art.Sifra and art.Naziv.Originalni.
                    PostaviNaziv(ucitaniArtikal, dr);
                    UcitajDopunskuSifru(ucitaniArtikal, dr);
                    UcitajValutacijeIPopustArtikla(ucitaniArtikal, dr);
                    // Replaces any goods group on the article with a new one built from the "_RG"
                    // columns of the same row.
                    PopuniRobnuGrupuIValutacije(ucitaniArtikal, dr);

                    UcitajVrstaPakovanja(ucitaniArtikal, pakovanja);

                    this.UcitajProdajnuCenu(ucitaniArtikal, dr, proveraVpCene);
                    UcitajLokacije(ucitaniArtikal, dr);
                    DataTable dTBJediniceMere = ds.Tables[2];
                    UcitajOsnovnuJedinicuMere(ucitaniArtikal, dr);
                    UcitajDopunskeJM(ucitaniArtikal, dTBJediniceMere);
                    UcitajStatusArtikla(ucitaniArtikal,dr);
                    UcitajProizvodjaca(ucitaniArtikal, dr);
                }
                return ucitaniArtikal;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Always attaches a new PoslovniPartner as producer, even when every producer column is
        /// DBNull, in which case the partner keeps its default values.
        /// </summary>
        private void UcitajProizvodjaca(Artikal art, DataRow dr)
        {
            try
            {
                PoslovniPartner p = new PoslovniPartner();
                if (!dr.IsNull("sifraProizvodjaca"))
                    p.Sifra = Convert.ToInt64(dr["sifraProizvodjaca"]);
                if (!dr.IsNull("nazivProizvodjaca"))
                {
                    Naziv n = new Naziv(dr["nazivProizvodjaca"].ToString());
                    p.Naziv = n;
                }
                if (!dr.IsNull("staraSifraProizvodjaca"))
                {
                    DopunskaSifra ds = new DopunskaSifra(dr["staraSifraProizvodjaca"].ToString());
                    p.DopunskaSifra = ds;
                }
                if (!dr.IsNull("fk_proizvodjac"))
                {
                    p.Id = Convert.ToInt32(dr["fk_proizvodjac"]);
                }
                // The EAN code is set here from the row; NadjiArtikalPoEanEx later replaces it
                // with one built from the scanned code.
                if (!dr.IsNull("ean"))
                {
                    art.EanKod = EANFactory.GetEanClass(dr["ean"].ToString());

                }
                art.Proizvodjac = p;
            }
            catch
            {

                throw;
            }
        }

        /// <summary>
        /// Copies three foreign-key IDs as plain integers, each only when its column is not DBNull;
        /// a DBNull column leaves the earlier value on the article.
        /// </summary>
        private void UcitajStatusArtikla(Artikal ucitaniArtikal, DataRow dr)
        {
            try
            {
                if (!dr.IsNull("fk_id_fk_st_23"))
                {
                    ucitaniArtikal.NamenaArtikal = Convert.ToInt32(dr["fk_id_fk_st_23"]);
                }
                if (!dr.IsNull("fk_id_fk_st_192"))
                {
                    ucitaniArtikal.StatusArtikla = Convert.ToInt32(dr["fk_id_fk_st_192"]);
                }
                if (!dr.IsNull("fk_id_fk_st_197"))
                {
                    ucitaniArtikal.NacinNabavkeArtikla = Convert.ToInt32(dr["fk_id_fk_st_197"]);
                }
            }
            catch
            {

                throw;
            }
        }

        /// <summary>
        /// Uses the organisational unit of the logged-in user's worker with no null checks, unlike
        /// the params overload, which falls back to the company's unit.
        /// </summary>
        public Artikal NadjiPoIDExShowRoom(long artikalID, bool proveraVpCene)
        {
            try
            {
                return NadjiPoIDExShowRoom(artikalID, proveraVpCene, Init.AktivanKorisnik.GetAktivniKorisnik.Radnik.OrgJedinica.Id);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Repeats the loading chain of UcitajPodatkeOArtiklu against the given organisational
        /// unit, but it keeps the caller's artikalID instead of reading the artikalID column and
        /// does not load the status fields.
        /// </summary>
        public Artikal NadjiPoIDExShowRoom(long artikalID, bool proveraVpCene, long idOrgJedinice)
        {
            try
            {
                Artikal art = new Artikal();

                DataSet ds = this.IzvrsiStoredProceduru("GALROMEX", "sp_GetArtikalByID", AktivnoPreduzece.Sifra, artikalID, AktivanJezik.ID, idOrgJedinice, DateTime.Today.ToString("yyyy-M-dd")) as DataSet;


                // When the procedure returns no tables, a bare Artikal with no Id is returned;
                // when table 0 has no rows, null is returned.
                if (ds.Tables.Count > 0)
                {
                    DataTable artikli = ds.Tables[0];
                    if (artikli.Rows.Count == 0)
                    {
                        return null;
                    }

                    DataTable dTBPakovanja = ds.Tables[1];

                    DataRow dr = ds.Tables[0].Rows[0];
                    art.Id = artikalID;
                    if (!dr.IsNull("sifra_artikla"))
                    {
                        art.Sifra = Convert.ToInt64(dr["sifra_artikla"]);
                    }
                    Zaliha zaliha = new Zaliha(art);
                    if (!dr.IsNull("kolicina"))
                        zaliha.Ulaz = Convert.ToDecimal(dr["kolicina"]);
                    art.Zaliha = zaliha;

                    if (!dr.IsNull(DA_LI_SE_MERI))
                        art.JeZaMerenje = Convert.ToInt16(dr[DA_LI_SE_MERI]) == 1 ? true : false;
                    if (!dr.IsNull(DA_LI_ZA_VAGU))
                        art.JeZaVagu = Convert.ToInt16(dr[DA_LI_ZA_VAGU]) == 1 ? true : false;

                    Regal r = new Regal();
                    if (!dr.IsNull("regalnaSifra"))
                    {
                        r.Sifra = Convert.ToInt64(dr["regalnaSifra"]);
                        r.Id = Convert.ToInt64(dr["fk_regalnaAdresa"]);
                        art.Regal = r;
                    }
                    PostaviNaziv(art, dr);
                    UcitajDopunskuSifru(art, dr);

                    UcitajValutacijeIPopustArtikla(art, dr);
                    PopuniRobnuGrupuIValutacije(art, dr);

                    UcitajVrstaPakovanja(art, dTBPakovanja);
                    this.UcitajProdajnuCenu(art, dr, proveraVpCene);
                    UcitajLokacije(art, dr);
                    DataTable dTBJediniceMere = ds.Tables[2];
                    UcitajOsnovnuJedinicuMere(art, dr);
                    UcitajDopunskeJM(art, dTBJediniceMere);

                    UcitajProizvodjaca(art, dr);


                }
                return art;
            }
            catch (Exception)
            {

                throw;
            }
        }


        /// <summary>
        /// obj[0] is the article ID; obj[1] (optional) is the price-check flag, and obj[2]
        /// (optional) overrides the organisational unit. Example: {15, false} loads article 15
        /// without the price check, using the worker's unit if the worker has one, otherwise the
        /// company's.
        /// </summary>
        public object NadjiPoIDExShowRoom(IBroker br, params Object[] obj)
        {
            try
            {
                bool proveraVpCene = true;

                long orgJedinica = -1;
                // Falls back to the active company's unit whenever there is no worker or the
                // worker has no unit, so orgJedinica never stays -1.
                if (Init.AktivanKorisnik.GetAktivniKorisnik.Radnik != null)
                {
                    if (Init.AktivanKorisnik.GetAktivniKorisnik.Radnik.OrgJedinica != null)
                        orgJedinica = Init.AktivanKorisnik.GetAktivniKorisnik.Radnik.OrgJedinica.Id;
                    else
                        orgJedinica = Init.AktivnoPreduzece.IDOrgJed;

                }
                else
                {
                    orgJedinica = Init.AktivnoPreduzece.IDOrgJed;
                }

                if (obj.Length > 1)
                    proveraVpCene = Convert.ToBoolean(obj[1]);
                if (obj.Length > 2) orgJedinica = Convert.ToInt64(obj[2]);

                return this.NadjiPoIDExShowRoom(Convert.ToInt64(obj[0]), proveraVpCene, orgJedinica);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// The base unit is set only when its foreign key is present; its name is optional, and
        /// without one the unit has an Id but no Naziv.
        /// </summary>
        private void UcitajOsnovnuJedinicuMere(Artikal art, DataRow dr)
        {
            if (!dr.IsNull("fk_S_JedinicaMerenja"))
            {
                JedinicaMere jm = new JedinicaMere();
                jm.Id = Convert.ToInt64(dr["fk_S_JedinicaMerenja"]);
                if (!dr.IsNull("naziv_JediniceMerenja"))
                {
                    Naziv n = new Naziv(dr["naziv_JediniceMerenja"].ToString());
                    jm.Naziv = n;
                }
                art.JedinicaMereOsnovna = jm;
            }
        }

        /// <summary>
        /// Adds one JedinicaMere per row, in row order; a row with DBNull columns is still added,
        /// carrying default values for those fields.
        /// </summary>
        private void UcitajDopunskeJM(Artikal art, DataTable tblDodanteJM)
        {
            try
            {
                foreach (DataRow drJM in tblDodanteJM.Rows)
                {
                    JedinicaMere jm = new JedinicaMere();
                    if (!drJM.IsNull("FK_S_JedinicaMerenja"))
                    {
                        jm.Id = Convert.ToInt64(drJM["FK_S_JedinicaMerenja"]);
                    }
                    if (!drJM.IsNull("naziv"))
                    {
                        Naziv n = new Naziv(drJM["naziv"].ToString());
                        jm.Naziv = n;
                    }
                    if (!drJM.IsNull("IznosKonverzije"))
                        jm.VrednostKonverzije = Convert.ToDecimal(drJM["IznosKonverzije"]);
                    art.UbaciDopunskuJedinicuMere(jm);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Checks that the array is not null, not empty and that its first element is a string,
        /// then looks up the EAN using the text of the second element, so at least two elements are
        /// required. Returns the first row of the first table, or null when no table comes back.
        /// </summary>
        private DataRow GetArtikalFromEan(object[] parametri)
        {
            try
            {
                if (parametri == null) throw new System.ArgumentNullException("parametri");
                if (parametri.Length == 0) throw new System.ArgumentException("Parametri moraju sadržati koji EAN artikla", "parametri");
                if (parametri[0].GetType() != typeof(string)) throw new System.ArgumentException("Očekivani tip podatka je string. Prosleđeni tip podatka je " + parametri[0].GetType().ToString());
                string ean = parametri[1].ToString();
                IDbDataParameter[] sqlParametri = ParametarFactory.KreirajGetArtikalEan(this, ean);
                DataSet artikli = IzvrsiStoredProceduru("sp_GetArtikalEan", sqlParametri);
                DataTable dtArtikli = GetTabeluIzDataSeta(artikli);
                if (dtArtikli == null) return null;
                DataRow drArtikal = BrokerOpsta.GetPrvuVrstu(dtArtikli);
                return drArtikal;
            }
            catch
            {

                throw;
            }
        }
        /// <summary>
        /// The result is an Artikal only when the EAN row exists and its FK_St_22 value equals 104.
        /// Every other case returns null. parametri holds the scanned EAN, its search form (which
        /// finds the row) and the EAN expression, so at least three arguments are needed.
        /// </summary>
        public object NadjiArtikalPoEanEx(IBroker br, params object[] parametri)
        {
            try
            {
                bool proveraVpCene = true;
                // Argument errors from GetArtikalFromEan surface here before any element is read.
                DataRow drArtikal = GetArtikalFromEan(parametri);
                string ean = parametri[0].ToString();
                string izrazZaEan = parametri[2].ToString();
                // An optional fourth argument switches off the selling-price check; by default it
                // stays on.
                if (parametri.Length > 3) proveraVpCene = Convert.ToBoolean(parametri[3]);
                if (drArtikal != null)
                {
                    if (!drArtikal.IsNull(FK_ST_22))
                    {
                        long idStaticneStavke = Convert.ToInt64(drArtikal[FK_ST_22]);
                        if (idStaticneStavke == 104)
                        {
                            // Loads the full article by its primary key through NadjiPoIDEx, so a
                            // missing or zero VP price throws here when the check is on.
                            Artikal art = NadjiPoIDEx(Convert.ToInt64(drArtikal["pk_id"]), proveraVpCene);
                            // The pack quantity stored with the EAN row overrides whatever the
                            // article load set.
                            if (!drArtikal.IsNull(VAZI_ZA_KOLICINU))
                                art.KolicinaUPakovanju = Convert.ToDecimal(drArtikal[VAZI_ZA_KOLICINU]);
                            // The number of decimals for the scale is queried only for scale
                            // articles, and only the first cell of the first row is used.
                            if (art.JeZaVagu == true)
                            {
                                DataSet ds = this.IzvrsiOpstiUpit(QueryHelper.GetBrojDecimalaNaVagi);
                                if (DataSetImaPodataka(ds))
                                {
                                    art.BrojDecimalaNaVagi = Convert.ToInt16(ds.Tables[0].Rows[0][0]);
                                }
                            }
                            // Replaces the EAN set by UcitajProizvodjaca with one built from the
                            // scanned code, the expression and the loaded article.
                            art.EanKod = EANKod.KreirajEan(ean, izrazZaEan, art);
                            return art;
                        }
                    }
                }
                return null;

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// parametri[0] is the article code and parametri[1] an optional business partner; the
        /// partner is checked only by Debug.Assert, which has no effect in release builds.
        /// </summary>
        public object NadjiGotovProizvod(IBroker br, params object[] parametri)
        {
            try
            {
                long sifra = Convert.ToInt64(parametri[0]);
                IPoslovniPartner ipp = null;
                if (parametri.Length > 1)
                    ipp = parametri[1] as IPoslovniPartner;
                Debug.Assert(ipp != null, "Poslovni partner nije prosleđen pozivu NadjiGotovProizovd");
                // The inactive flag and the fk_st_22 = 104 filter are concatenated into the format
                // string before string.Format fills the table name and the code, so the query
                // takes only active rows with that same 104 value the EAN lookup accepts.
                string query = string.Format("SELECT * FROM {0} WHERE sifra = {1} AND " +
                S_NEAKTIVAN_AKTUELNO_POLJE + "=0 AND fk_st_22=" + 104, NazivTabele, sifra);

                // IzvrsiUpit's result is cast with as, so anything other than an Artikal,
                // including no match, comes back as null and skips the valuation load.
                Artikal sto = this.IzvrsiUpit(query) as Artikal;
                if (sto != null)
                {
                    sto.Valutacija = UcitajValutaciju(sto);
                }
                return sto;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Loads by old code through sp_GetArtikalByStaraSifra with the VP price check always on;
        /// when nothing is found the result of UcitajPodatkeOArtiklu is ignored and a new empty
        /// Artikal is returned.
        /// </summary>
        public object NadjiGotovProizvodPoStarojSifri(IBroker br, params Object[] parametri)
        {
            try
            {
                string sifra = parametri[0].ToString();

                IPoslovniPartner ipp = null;
                if (parametri.Length > 1)
                    ipp = parametri[1] as IPoslovniPartner;

                Artikal a = new Artikal();
                DataSet ds = this.IzvrsiStoredProceduru("GALROMEX", "sp_GetArtikalByStaraSifra", AktivnoPreduzece.Sifra, sifra, AktivanJezik.ID, AktivnoPreduzece.IDOrgJed, DateTime.Today.ToString("yyyy-M-dd")) as DataSet;
                UcitajPodatkeOArtiklu(a, ds, true);
                return a;


            }
            catch
            {

                throw;
            }
        }

        #endregion
        #region metode iz brokerApstraktna
        /// <summary>
        /// Table name of the article master; NadjiGotovProizvod also inserts it into its query
        /// text.
        /// </summary>
        protected override string NazivTabele
        {

            get
            {
                return "m_Artikal";
            }
        }

        /// <summary>
        /// Builds an article from a plain m_Artikal row, fetching the group, the static item, the
        /// name, the packaging, the prices, the discounts and the scale flags each through another
        /// broker or query.
        /// </summary>
        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
            try
            {

                Artikal artikal = (Artikal)domObj;
                DopunskaSifra dopSifra;
                dopSifra = new DopunskaSifra();
                if (!dr.IsNull(SIFRA_ALFA))
                    dopSifra.SifraAlfa = dr[SIFRA_ALFA].ToString();
                if (!dr.IsNull(STARA_SIFRA))
                    dopSifra.StaraSifra = dr[STARA_SIFRA].ToString();

                artikal.DopunskaSifra = dopSifra;
                if (!dr.IsNull(FK_ROBNA_GRUPA))
                    artikal.RobnaGrupa = (IRobnaGrupa)RobnaGrupaArtikalBroker.Instance().NadjiPoID(Convert.ToInt32(dr[FK_ROBNA_GRUPA]));

                if (!dr.IsNull(FK_ST_22))
                    artikal.DodatniPodaci = (IStaticnaStavka)StaticneStavkeBroker.Instance().NadjiPoID(Convert.ToInt32(dr[FK_ST_22]));


                // The name comes from the m_Artikal_U table keyed by FK_Artikal and the article
                // ID; when none is found a placeholder name is used so later code can rely on
                // Naziv being set.
                NazivU naziv = NazivUBroker.Instance("m_Artikal_U", FK_ARTIKAL).NadjiPoID(artikal.Id);
                if (naziv != null)
                    artikal.Naziv = naziv.Naziv;
                else
                    artikal.Naziv = new Naziv("[naziv nepoznat]", string.Empty);

                UcitajVrstaPakovanja(ref artikal);

                ProdajnaCena pc = UcitajProdajnuCenu(artikal);
                if (!dr.IsNull("fk_robnaGrupa"))
                    artikal.RobnaGrupa = (IRobnaGrupa)RobnaGrupaArtikalBroker.Instance().NadjiPoID(Convert.ToInt32(dr["fk_robnaGrupa"]));


                if (pc == null)
                {
                }
                else artikal.ProdajnaCena = pc;
                // UcitajPopuste needs RobnaGrupa to be set first; without a group it records
                // ERR_188 and returns before loading any discount, including the article's own.
                UcitajPopuste(artikal);
                artikal.ProdajnaCena = UcitajProdajnuCenu(artikal);


                UcitajJeZaVagu(artikal);
                UcitajValutaciju(artikal);
            }
            catch
            {

                throw;
            }



        }

        /// <summary>
        /// Runs both queries in one batch, so the first result table holds the article discount and
        /// the second the goods-group discount; each query takes only the active discount group
        /// with the latest DatumOD.
        /// </summary>
        private void UcitajPopuste(Artikal noviArtikal)
        {
            try
            {


                string query = " SELECT TOP 1 gp.sifra, gp.sifra_alfa, gp.procenatpopusta,pa.datumod FROM pcv_grupaPopusta as gp  inner join pcv_PopustArtikal pa on pa.fk_artikal = " + noviArtikal.Id + " AND pa.fk_grupaPopusta = gp.pk_id AND gp.s_neaktivan = 0 ORDER BY pa.DatumOD DESC ";

                string queryRG = string.Empty;

                    if (noviArtikal.RobnaGrupa == null)
                    {
                        LastError.SetLastError(BrojeviGresaka.ERR_188);
                        return;
                    }
                    queryRG = "SELECT TOP 1 gp.sifra, gp.sifra_alfa, gp.procenatpopusta,pa.datumod FROM pcv_grupaPopusta as gp  inner join pcv_PopustRobnaGrupa pa on pa.fk_robnagrupa = " + noviArtikal.RobnaGrupa.Id + " AND pa.fk_grupaPopusta = gp.pk_id AND gp.s_neaktivan = 0 ORDER BY pa.DatumOD DESC ";
                DataSet ds = IzvrsiOpstiUpit(query + "  " + queryRG);
                if (ds.Tables.Count == 0)
                {
                    // An empty result is only logged to the event log; the article keeps its
                    // previous discounts.
                    LastError.LogInfoUEventlog("Popusti za artikal " + noviArtikal.Id + " nisu definisani");
                }
                DataTable dtArtikal = null, dtGrupa = null;
                if (ds.Tables.Count > 0) dtArtikal = ds.Tables[0];
                if (ds.Tables.Count > 1) dtGrupa = ds.Tables[1];

                if (dtArtikal != null)
                {
                    if (dtArtikal.Rows.Count > 0)
                    {


                        Popust popustArtikla = new Popust();

                        DataRow dr = dtArtikal.Rows[0];
                        popustArtikla.ProcenatPopusta = Convert.ToDecimal(dr["procenatPopusta"]);

                        noviArtikal.Popust = popustArtikla;
                    }
                }
                if (dtGrupa != null)
                {
                    if (dtGrupa.Rows.Count > 0)
                    {


                        Popust popustGrupe = new Popust();

                        DataRow dr = dtGrupa.Rows[0];
                        popustGrupe.ProcenatPopusta = Convert.ToDecimal(dr["procenatPopusta"]);

                        // The group discount is written onto the article's RobnaGrupa object,
                        // which is non-null at this point because of the earlier early return.
                        noviArtikal.RobnaGrupa.Popust = popustGrupe;
                    }
                }

            }
            catch
            {

                throw;
            }
        }

        /// <summary>
        /// Reads the scale flags from m_ArtikalVaga in the galromex database using the first row
        /// only; a value of 1 means true and any other number false, and a missing row leaves both
        /// flags unchanged.
        /// </summary>
        private void UcitajJeZaVagu(Artikal noviArtikal)
        {
            try
            {
                string query = "SELECT DaLiZaVagu,DaLiSeMeri FROM [galromex].[dbo].m_ArtikalVaga where fk_artikal = " + noviArtikal.Id;
                DataSet ds = IzvrsiOpstiUpit(query);
                DataRow dr = BrokerOpsta.GetPrvuVrstu(ds);

                if (dr != null)
                {
                    if (!dr.IsNull("dalizavagu"))
                        noviArtikal.JeZaVagu = Convert.ToInt16(dr["dalizavagu"]) == 1 ? true : false;
                    if (!dr.IsNull("dalisemeri"))
                        noviArtikal.JeZaMerenje = Convert.ToInt16(dr["dalisemeri"]) == 1 ? true : false;
                    
                }
            }
            catch (Exception)
            {
                // A failed query records ERR_228 as the last error before the exception
                // propagates.
                LastError.SetLastError(BrojeviGresaka.ERR_228);
                throw;
            }
        }

        /// <summary>
        /// Delegates to ValutacijaArtikalBroker and returns the latest valuation for the article
        /// without assigning it.
        /// </summary>
        private Valutacija UcitajValutaciju(Artikal noviArtikal)
        {
            return ValutacijaArtikalBroker.Instance().DajPoslednjuValutacijuZaArtikal(noviArtikal);
        }

        /// <summary>
        /// Static overload used by the table-row path: it asks ArtikalProdajnaCenaBroker for the
        /// article's price and may return null, unlike the row-based overload below, which always
        /// builds a price.
        /// </summary>
        private static ProdajnaCena UcitajProdajnuCenu(Artikal noviArtikal)
        {
            ProdajnaCena pc = ArtikalProdajnaCenaBroker.Instance().NadjiPoIDArtikla(noviArtikal);
            return pc;
        }

        /// <summary>
        /// Returns a new Artikal on every call; UcitajVrstuUObjekatKonkretna casts domObj to
        /// Artikal, so the two must keep creating and expecting the same type.
        /// </summary>
        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new Artikal();
        }

        /// <summary>
        /// Fills the parameters strictly by position, so the array needs at least eight entries in
        /// this order. Index 3 takes the shared cut-off date, index 6 the same 104 value the
        /// lookups filter on, and index 7 the code of the object.
        /// </summary>
        protected override void NapuniParametreKonkretnimVrednostima(SqlParameter[] sqlParametri, IDomenskiObjekat domObj)
        {
            sqlParametri[0].Value = AktivnoPreduzece.Sifra;
            sqlParametri[1].Value = AktivanJezik.ID;
            sqlParametri[2].Value = AktivnaGodina.ID;
            sqlParametri[3].Value = this.krajnjiDatumZaZalihe;
            sqlParametri[4].Value = 139;
            sqlParametri[5].Value = AktivnoPreduzece.SifraOrgJedinice;
            sqlParametri[6].Value = 104;
            sqlParametri[7].Value = domObj.Sifra;

        }

        /// <summary>
        /// Always attaches a new group with a Valutacija object, even when all "_RG" valuation
        /// columns are DBNull; a Popust is created only when procenatPopusta_RG has a value.
        /// </summary>
        public void PopuniRobnuGrupuIValutacije(Artikal art, DataRow drNadjeniArtikal)
        {
            try
            {

                RobnaGrupa rg = new RobnaGrupa();
                if (!drNadjeniArtikal.IsNull("idRobneGrupe"))
                    rg.Id = Convert.ToInt64(drNadjeniArtikal["idRobneGrupe"]);
                if (!drNadjeniArtikal.IsNull("nazivRobneGrupe"))
                    rg.Naziv = new Naziv(drNadjeniArtikal["nazivRobneGrupe"].ToString());
                if (!drNadjeniArtikal.IsNull("sifra_RG"))
                    rg.Sifra = Convert.ToInt64(drNadjeniArtikal["sifra_RG"]);
                if (!drNadjeniArtikal.IsNull("jeNadredjen_RG"))
                    rg.JeNadredjen = Convert.ToInt32(drNadjeniArtikal["jeNadredjen_RG"]);
                if (!drNadjeniArtikal.IsNull("dali_nivoArtikla_RG"))
                    rg.JeNivoArtikla = Convert.ToInt32(drNadjeniArtikal["dali_nivoArtikla_RG"]);
                Valutacija val = new Valutacija();
                if (!drNadjeniArtikal.IsNull("valutacijaID_RG"))
                    val.Id = Convert.ToInt64(drNadjeniArtikal["valutacijaID_RG"]);
                if (!drNadjeniArtikal.IsNull("daniValutacije_RG"))
                    val.BrojDana = Convert.ToInt32(drNadjeniArtikal["daniValutacije_RG"]);
                if (!drNadjeniArtikal.IsNull("valutacijaDatumOD_RG"))
                    val.DatumOd = Convert.ToDateTime(drNadjeniArtikal["valutacijaDatumOD_RG"]);
                rg.Valutacija = val;
                if (!drNadjeniArtikal.IsNull("procenatPopusta_RG"))
                {
                    Popust popust = new Popust();
                    popust.ProcenatPopusta = Convert.ToDecimal(drNadjeniArtikal["procenatPopusta_RG"]);
                    rg.Popust = popust;
                }
                art.RobnaGrupa = rg;
            }
            catch
            {

                throw;
            }
        }

        /// <summary>
        /// Adds one Pakovanje per row of the packaging table; an empty table adds none and leaves
        /// the existing packagings on the article.
        /// </summary>
        private void UcitajVrstaPakovanja(Artikal art, DataTable tblPakovanja)
        {
            try
            {


                foreach (DataRow drPakovanja in tblPakovanja.Rows)
                {
                    Pakovanje p = new Pakovanje();
                    if (!drPakovanja.IsNull("Kolicina_U_Pakovanju"))
                        p.Kolicina = Convert.ToDecimal(drPakovanja["Kolicina_U_Pakovanju"]);
                    if (!drPakovanja.IsNull("fk_st_32"))
                        p.Id = Convert.ToInt32(drPakovanja["fk_st_32"]);
                    if (!drPakovanja.IsNull("NazivPakovanje"))
                        p.NazivPakovanja = drPakovanja["NazivPakovanje"].ToString();

                    art.UbaciPakovanje(p);
                    
                    
                }
            }
            catch
            {
                
                throw;
            }
        }

        /// <summary>
        /// A DBNull name column leaves the article's existing name in place rather than clearing
        /// it.
        /// </summary>
        private void PostaviNaziv(Artikal art, DataRow drArtikal)
        {
            if (!drArtikal.IsNull(NAZIV_ARTIKLA))
            {
                Naziv naziv = new Naziv(drArtikal[NAZIV_ARTIKLA].ToString());
                art.Naziv = naziv;
            }
        }

        /// <summary>
        /// Always replaces DopunskaSifra; the alphanumeric code here comes from the "alfaSifra"
        /// column, while the table-row path reads "Sifra_Alfa".
        /// </summary>
        private void UcitajDopunskuSifru(Artikal art, DataRow drArtikal)
        {
            try
            {
                DopunskaSifra ds = new DopunskaSifra();
                if (!drArtikal.IsNull("alfaSifra"))
                    ds.SifraAlfa = drArtikal["alfaSifra"].ToString();
                if (!drArtikal.IsNull(STARA_SIFRA))
                    ds.StaraSifra = drArtikal[STARA_SIFRA].ToString();

                art.DopunskaSifra = ds;
            }
            catch (Exception)
            {
                
                throw;
            }
        }

        /// <summary>
        /// Reads the article-level "_Art" columns: a valuation is attached only when its ID is
        /// present, and a discount only when its percentage is present, so either may keep an
        /// earlier value.
        /// </summary>
        private void UcitajValutacijeIPopustArtikla(Artikal ucitaniArtikal, DataRow drNadjeniArtikal)
        {
            try
            {
                if (!drNadjeniArtikal.IsNull("valutacijaID_Art"))
                {
                    Valutacija val = new Valutacija();
                    val.Id = Convert.ToInt64(drNadjeniArtikal["valutacijaID_Art"]);
                    if (!drNadjeniArtikal.IsNull("daniValutacije_Art"))
                        val.BrojDana = Convert.ToInt32(drNadjeniArtikal["daniValutacije_Art"]);
                    if (!drNadjeniArtikal.IsNull("valutacijaDatumOD_Art"))
                        val.DatumOd = Convert.ToDateTime(drNadjeniArtikal["valutacijaDatumOD_Art"]);

                    ucitaniArtikal.Valutacija = val;
                }
                if (!drNadjeniArtikal.IsNull("procenatPopusta_Art"))
                {
                    Popust popust = new Popust();
                    popust.ProcenatPopusta = Convert.ToDecimal(drNadjeniArtikal["procenatPopusta_Art"]);

                    ucitaniArtikal.Popust = popust;
                }
            }
            catch
            {

                throw;
            }
        }

        /// <summary>
        /// Without fk_LokacijeStampe the method returns early and the article's print location is
        /// left unchanged.
        /// </summary>
        private void UcitajLokacije(Artikal art, DataRow dr)
        {
            try
            {
                LokacijaStampe ls = new LokacijaStampe();
                if (!dr.IsNull("fk_LokacijeStampe"))
                    ls.Id = Convert.ToInt64(dr["fk_LokacijeStampe"]);
                else return;
                if (!dr.IsNull("sifraLokacijeStampe"))
                {
                    DopunskaSifra ds = new DopunskaSifra(dr["sifraLokacijeStampe"].ToString());
                    ls.DopunskaSifra = ds;
                }
                if (!dr.IsNull("opisLokacijeStampe"))
                {
                    ls.OpisDopunski = dr["opisLokacijeStampe"].ToString();
                }
                art.LokacijaStampe = ls;
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// Builds a new ProdajnaCena and always assigns it. With proveraVPCene true, a missing or
        /// zero vpCena throws and stops the whole article load; with it false, a zero price is
        /// accepted. Example: vpCena 0 with the check on throws; the same row with the check off
        /// yields VPCena 0.
        /// </summary>
        private void UcitajProdajnuCenu(Artikal art, DataRow drNadjeniArtikal, bool proveraVPCene)
        {
            ProdajnaCena pc = new ProdajnaCena();
            // The IsNull check and the read use the same column spelled with different casing,
            // which DataRow treats as one name.
            if (!drNadjeniArtikal.IsNull("pc_akcizaPRocenat"))
                pc.AkcizaProcenat = (decimal)Convert.ToInt32(drNadjeniArtikal["pc_akcizaProcenat"]);
            if (!drNadjeniArtikal.IsNull("vpCena"))
            {
                pc.VPCena = Convert.ToDecimal(drNadjeniArtikal["vpCena"]);
                if (proveraVPCene)
                {
                    if (pc.VPCena == 0) throw new Exception("VP Cena nije definisana za artikal : " + art.Sifra + " Naziv: " + art.Naziv.Originalni);
                }
            }
            else
                if (proveraVPCene)
                    throw new Exception("VP Cena nije definisana za artikal : " + art.Sifra + " Naziv: " + art.Naziv.Originalni);
            if (!drNadjeniArtikal.IsNull("mpCena"))
                pc.MPCena = Convert.ToDecimal(drNadjeniArtikal["mpCena"]);
            if (!drNadjeniArtikal.IsNull("kolicina"))
                pc.VaziZaKolicinu = Convert.ToDecimal(drNadjeniArtikal["kolicina"]);
            // The tax rate is attached only when poreskaStopa is present; the fiscal code and the
            // start date are optional within it.
            if (!drNadjeniArtikal.IsNull("poreskaStopa"))
            {
                
                PoreskaStopa ps = new PoreskaStopa();
                ps.Procenat = Convert.ToDecimal(drNadjeniArtikal["poreskaStopa"]);
                if (!drNadjeniArtikal.IsNull("fiskalnaSifra"))
                    ps.FiskalnaSifra = Convert.ToInt16(drNadjeniArtikal["fiskalnaSifra"]);
                if(!drNadjeniArtikal.IsNull("datum_od_poreska_stopa"))
                    ps.DatumOd = Convert.ToDateTime(drNadjeniArtikal["datum_od_poreska_stopa"]);
                
                pc.PoreskaStopa = ps;
            }

            art.ProdajnaCena = pc;
        }

        #endregion

        #region IIzvestaj Members
        /// <summary>
        /// Holds a price for invoicing on the shared instance; this broker neither sets it nor
        /// reads it beyond the accessor.
        /// </summary>
        public decimal ProdajnaCenaZaFakturisanje
        {
            get
            {
                return this.prodajnaCenaZaFatkruisanje;
            }
            set
            {
                this.prodajnaCenaZaFatkruisanje = value;
            }
        }
        #endregion
        /// <summary>
        /// Reference overload used by the table-row path; the packaging broker writes the
        /// commercial pack quantity into the article passed by ref.
        /// </summary>
        private void UcitajVrstaPakovanja(ref Artikal artikal)
        {
            ArtikalPakovanjeBroker.Instance().UcitajKolicinuUKomercijalnomPakovanjuZaArtikal(ref artikal);
        }


        /// <summary>
        /// prms[0] is the article ID; the price-check flag is read only when exactly two arguments
        /// are given. Example: {7, false} turns the check off, while {7, false, x} leaves it on.
        /// </summary>
        public object NadjiArtikalPoID(IBroker br, params Object[] prms)
        {
            try
            {
                bool proveraVpCene = true;

                if (prms.Length == 2) proveraVpCene = Convert.ToBoolean(prms[1]);

                return this.NadjiPoIDEx(Convert.ToInt64(prms[0]), proveraVpCene);
            }
            catch (Exception)
            {

                throw;
            }
        }
    }

}
