/*
 * Loads an application user and the session data that goes with it from the database. Both login
 * paths run fn_logon with the user name and password, load the user row by the returned pk_id and
 * register that user as active. They then read a multi-table init DataSet, which comes either from
 * a stored procedure or from the caller. From it they put languages, subsystems, companies with
 * their business years and org units, rights, form entries and defaults onto the user object. A
 * lighter validation path loads only the worker and the rights. JezikBroker is a small singleton
 * broker that maps language rows.
 */
namespace Albeno.Brokeri 
{
	using Albeno.Init;
	using Albeno.PoslovneKlase;
	using Albeno.PoslovneKlase.Collections;
	using Albeno.Systems;
	using Albeno.Systems.Brokeri.Interfejsi;
	using Albeno.Systems.Configurations;
	using Albeno.Systems.ErrorHandling;
	using System;
	using System.Data;
	
	using Albeno.DomenskiModel.Interfejsi;
	using Albeno.Systems.Exceptions;
	using Albeno.DomenskiModel;
	using Albeno.DomenskiModel.Systems;

	/// <summary>
	/// Maps s_KorisnikApl rows to KorisnikAplikacije and assembles the logged-in user's init data.
	/// The load helpers must run in the order UcitajPodatkeIzDataSet calls them, because later
	/// steps read objects that earlier steps placed on the user.
	/// </summary>
	public class KorisnikAplikacijeBroker : OsobaBroker
	{
		#region Enumeracije

		/// <summary>
		/// Gives the position of each result table in the init DataSet: the numeric value, from
		/// Jezik = 0 to OrgJed = 8, is the table index. Members must stay in the order the result
		/// sets arrive; inserting or reordering a member shifts every later index.
		/// </summary>
		private enum IndexTabele
		{
			Jezik,
			PoslovnaGodina,
			Preduzece,
			Podsistem,
			Meni,
			Lekseme,
			PreduzeceJezik,
			PravaPristupa,
			OrgJed
		}

		#endregion
        /// <summary>
        /// Created lazily by Instance() and reused by every later call.
        /// </summary>
        private static KorisnikAplikacijeBroker instance = null;

		#region Konstante
		
		private const string JEZIK_ID= "jezik_id";
		private const string SKR_NAZIV = "skr_naziv";
		private const string PODSISTEM_ID="podsistem_id";

		/// <summary>
		/// Column holding the default flag in the language, subsystem and business-year tables; a
		/// value of 1 means default.
		/// </summary>
		private const string DEFAULT="default";
		/// <summary>
		/// Prefix for table-valued function queries; the function name and its arguments are
		/// appended directly after it.
		/// </summary>
		private const string OPSTI_SELECT_UPIT_ZA_FUNKCIJU = "select * from [GALROMEX].dbo.";
		private const string FK_PREDGODINA = "fk_PredGodina";

		/// <summary>
		/// Column names of s_KorisnikApl read by UcitajVrstuUObjekatKonkretna.
		/// </summary>
		private const string CERT_SERIAL="CertificateSerial";
		private const string WIN_USER ="WindowsUser";
		private const string PASSW="User_pasw";
		private const string USER_NAME = "User_Name";
		private const string NIVO = "Nivo";
		#endregion
        /// <summary>
        /// Private, so the only instance is the one Instance() creates.
        /// </summary>
        private KorisnikAplikacijeBroker()
        {
            S_NEAKTIVAN_AKTUELNO_POLJE = S_NEAKTIVAN;
        }
        #region Apstraktne Metode
        public static KorisnikAplikacijeBroker Instance()
        {
            if (instance == null)
                instance = new KorisnikAplikacijeBroker();
            return instance;
        }
        protected override string NazivTabele
        {
            get { return "s_KorisnikApl"; }
        }

        /// <summary>
        /// Copies one s_KorisnikApl row onto the user object. Columns checked only with IsNull must
        /// exist in the row's table, because DataRow.IsNull throws ArgumentException for an unknown
        /// column. ime, prezime and srednjeIme are optional because Columns.Contains is checked
        /// first. A null value leaves the property as it was.
        /// </summary>
        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
            try
            {
                KorisnikAplikacije kAp = (KorisnikAplikacije)domObj;

                bool bl1 = dr.IsNull(CERT_SERIAL);
                if (!bl1)
                    kAp.CertificateSerial = dr[CERT_SERIAL].ToString();

                bool bl = dr.IsNull(WIN_USER);
                if (!bl)
                    kAp.WindowsUser = dr[WIN_USER].ToString();

                bl = dr.IsNull(NIVO);
                if (!bl)
                    kAp.NivoPristupa = Convert.ToInt16( dr[NIVO]);

                // The same User_pasw value is stored twice: raw here as KriptovanaKorisnickaSifra,
                // and below decoded to text as KorisnickaSifra.
                bl = dr.IsNull(PASSW);
                if (!bl)
                    kAp.KriptovanaKorisnickaSifra = dr[PASSW];

                bl = dr.IsNull(USER_NAME);
                if (!bl)
                    kAp.KorisnickoIme = dr[USER_NAME].ToString();

                // The cast requires the column to hold a byte array. Each byte becomes one ASCII
                // character, and bytes above 127 become '?'.
                bl = dr.IsNull(PASSW);
                if(!bl)
                    kAp.KorisnickaSifra = System.Text.Encoding.ASCII.GetString((byte[])dr[PASSW]);

                // Only the worker id is known at this point. The Radnik is a stub that the login
                // paths later replace with the full record from RadnikBroker.
                bl = dr.IsNull("fk_radnik");
                if (!bl)
                {
                    Radnik r = new Radnik();
                    r.Id = Convert.ToInt64(dr["fk_radnik"]);
                    kAp.Radnik = r;
                }

                bl = !dr.Table.Columns.Contains("ime");
                if (!bl)
                {
                    bl = dr.IsNull("ime");
                    if (!bl)
                        kAp.Ime = dr["ime"].ToString();
                }
                bl = !dr.Table.Columns.Contains("prezime");
                if (!bl)
                {
                    bl = dr.IsNull("prezime");
                    if (!bl)
                        kAp.Prezime = dr["prezime"].ToString();
                }
                // Unlike ime and prezime, this value is not null-checked; a DBNull converts to an
                // empty string.
                bl = !dr.Table.Columns.Contains("srednjeIme");
                if (!bl)
                    kAp.SrednjeIme = dr["srednjeIme"].ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override IDomenskiObjekat CreateDomainObject()
        {
            return new KorisnikAplikacije();
        }

        #endregion

        #region Metode

        /// <summary>
        /// Casts the base lookup result. A null result stays null; an object of another type raises
        /// InvalidCastException.
        /// </summary>
        public IOsoba NadjiPoID(long korisnikID)
        {
            try
            {
                KorisnikAplikacije ka = (KorisnikAplikacije)NadjiPoIDOpstaSveAktivne(korisnikID);
                return ka;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Full login path. parametri[0] is the password and parametri[1] the user name, the
        /// reverse of the order NadjiKorisnikaAplikacije and SetInicijalniPodaci use. Fewer than
        /// two values makes the indexing throw. Returns null when fn_logon or the id lookup finds
        /// no user. Otherwise the user is already registered as active before the init stored
        /// procedure runs and fills in the rest.
        /// </summary>
        public object NadjiPoKorisnickojSifriIKorisnickomImenu(IBroker br, params object[] parametri)
        {
            try
            {
                string korisnickaSifra = parametri[0].ToString();
                string korisnickoIme = parametri[1].ToString();

                KorisnikAplikacije ka = UcitajPodatkeZaKorisnika(korisnickoIme, korisnickaSifra);
                
                if (ka == null)
                    return null;

                IzvrsiSPInicijalniPodaciLogon(korisnickoIme, korisnickaSifra, ka);

                return ka;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Loads the init DataSet, whose tables must follow IndexTabele order. The copy stored in
        /// AppSettingsHelper.DS_INIT is a separate DataSet, so later changes to dsInitPodaci do not
        /// reach it. Languages load before subsystems because each subsystem looks up its language
        /// on the user.
        /// </summary>
        private void UcitajPodatkeIzDataSet(DataSet dsInitPodaci, KorisnikAplikacije ka)
        {
            try
            {
                AppSettingsHelper.DS_INIT = dsInitPodaci.Copy();
                UcitajJezike(dsInitPodaci, ka);
                UcitajPodsisteme(dsInitPodaci, ka);
                UcitajPreduzece(dsInitPodaci, ka);
                UcitajPravaKorisnika(dsInitPodaci, ka);
                UcitajPravaNaForme(ka);
                if (ka.Radnik != null)
                    ka.Radnik = RadnikBroker.Instance().NadjiPoID(RadnikBroker.Instance(), ka.Radnik.Id) as Radnik;

                UcitajOrganizacionuJedinicuRadnika(ka);
                // These two calls pass AktivnoPreduzece.Sifra and AktivanJezik.ID, so they use
                // whatever those hold at this moment. A failure in either is only logged.
                UcitajDefaultOrgJedinicuKorisnika(ka);
                UcitajDefaultPartneraZaFakturisanjeKorisnika(ka);
            }
            catch 
            {
                throw;
            }
        }

        

        /// <summary>
        /// Sets the worker's organisational unit from kad_RadnikRaspored, using the active row
        /// (S_NEAKTIVAN = 0) with the latest d_upd. Returns without change when the user has no
        /// worker, the query gives no rows, or the unit column is null.
        /// </summary>
        private void UcitajOrganizacionuJedinicuRadnika(KorisnikAplikacije ka)
        {
            try
            {
                bool bl = (ka.Radnik == null);
                if (bl)
                {
                    return;
                }

                Radnik radnik = ka.Radnik;
                string upit = "SELECT top 1 fk_orgJedinica FROM kad_RadnikRaspored WHERE " +
                                " fk_Radnik =  " + radnik.Id + " AND S_NEAKTIVAN = 0 order by d_upd desc";
                DataSet ds = IzvrsiOpstiUpit(upit);
                bl = (ds.Tables.Count > 0);
                if (bl)
                {
                    bl = (ds.Tables[0].Rows.Count > 0);
                    if (bl)
                    {
                        DataRow prvaVrsta = GetPrvuVrstu(ds.Tables[0]);
                        bl = (!prvaVrsta.IsNull("fk_orgJedinica"));
                        if (bl)
                        {
                            ka.Radnik.OrgJedinica = OrganizacionaJedinicaBroker.Instance().NadjiPoID(prvaVrsta["fk_orgJedinica"])
                                                        as OrganizacionaJedinica;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Validation-only lookup: parametri[0] and [1] go to fn_logon as user name and password.
        /// It reloads the worker and adds rights from fn_aspGetRights, but does not register the
        /// active user or load init data. Any exception, including the argument check below, is
        /// wrapped in a new exception whose message carries the original text.
        /// </summary>
        public object NadjiKorisnikaAplikacije(IBroker br, params object[] parametri)
        {
            try
            {
                if (parametri.Length == 0 || parametri.Length == 1)
                    throw new ArgumentException("Očekivani parametri korisničko ime i korisnička šifra nisu prosleđeni", "parametri");
                string upit = OPSTI_SELECT_UPIT_ZA_FUNKCIJU +
                    "fn_logon('" + ZameniNavodnike(parametri[0].ToString()) + "','" +
                                   ZameniNavodnike(parametri[1].ToString()) + "')";
                KorisnikAplikacije ka = null;

                DataSet ds = IzvrsiOpstiUpit(upit);
                if (DataSetImaPodataka(ds))
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        ka = (KorisnikAplikacije)NadjiPoID(Convert.ToInt64(ds.Tables[0].Rows[0]["pk_id"]));
                        if (ka != null)
                        {
                            if (ka.Radnik != null)
                                ka.Radnik = RadnikBroker.Instance().NadjiPoID(RadnikBroker.Instance(), ka.Radnik.Id) as Radnik;

                            //Ucitavanje Prava Korisnika
                            string upitPrava = "select * from  [GALROMEX].dbo.fn_aspGetRights(" + ka.Id + ")";
                            DataSet dsPrava = IzvrsiOpstiUpit(upitPrava);
                            // Only the first result table of the rights query is read.
                            UcitajPravaKorisnika(dsPrava.Tables[0], ka);
                        }
                        // ka may be null here when fn_logon returned a row but NadjiPoID found no
                        // user; in that case LastError is not set.
                        return ka;
                    }
                }
                // Reached only when the function returned no rows; callers can read the validation
                // error code from LastError.
                LastError.SetLastError(BrojeviGresaka.POGRESAN_REZULTAT_VALIDACIJE_KORISNIKA);
                return null;
            }
            catch (Exception e)
            {

                throw new GalromexException("Validacija korisnika nije uspešno izvršena.\nOriginalna poruka: " + e.Message, e);
            }
        }

        /// <summary>
        /// Collects forms linked to the user through its groups in s_KorisnikGrupa, only while the
        /// user row is active. All forms are loaded once through the form broker before the loop.
        /// Each returned Forma_Naziv is matched by name in that collection and passed to
        /// UbaciUListuZabranjenihFormi. When the collection is empty, nothing is added.
        /// </summary>
        private void UcitajPravaNaForme(KorisnikAplikacije ka)
        {
            try
            {
                string upitPravaForme = " select frm.Forma_Naziv, frm.forma_id"+
                                        " from s_KorisnikApl as ka,s_KorisnikGrupa as kg," +
                                        "  galromex_sys.dbo.grupakorisnik as gksys, " +
	                                    " galromex_sys.dbo.forma as frm, " +
	                                    "galromex_sys.dbo.grupaKorisnikForma as gkf"+ 
                                        " where ka.pk_id = kg.fk_KorisnikApl and"+
		                                "\tka.Pk_id ="+ka.Id+" and " +
                                        "gksys.pk_id = kg.fk_grupaKorisnik and " +
                                        " gkf.fk_grupaKorisnik = gksys.pk_id and " +
                                        "frm.forma_id = gkf.fk_Forma and"+ 
                                        " ka.S_Neaktivan = 0";
                DataSet ds = IzvrsiOpstiUpit(upitPravaForme);
                // A query with no result tables leaves the user's form list unchanged and skips
                // loading the forms.
                if (ds.Tables.Count == 0) return;
                FormaGalromexCollection svaUpravljackaRadnjaForme = (FormaGalromexCollection)FormaGalromexBroker.GetInstance().UcitajSvePodatke(this);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (svaUpravljackaRadnjaForme.Count > 0)
                    {
                        ka.UbaciUListuZabranjenihFormi(svaUpravljackaRadnjaForme.NadjiPoNazivu(dr["Forma_Naziv"].ToString()));
                    }
                }
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Adds each row's integer id as a right. The whole loop is inside one try, so a bad row
        /// stops the remaining rows. Rights already added stay, and the failure is only logged as a
        /// warning.
        /// </summary>
        private void UcitajPravaKorisnika(DataTable tblPrava, KorisnikAplikacije ka)
        {
            try
            {   
                foreach (DataRow dr in tblPrava.Rows)
                {
                    int prId = Convert.ToInt32(dr["id"]);
                    ka.UbaciPravoKorisnika(prId);

                }
            }
            catch(Exception e)
            {
                LastError.LogWarningUEventLog("Ucitavanje prava korisnika nije uspesno izvrseno" + e.Message);
            }

        }
        /// <summary>
        /// Reads the rights table at index 7 (PravaPristupa). If the DataSet has fewer tables, the
        /// indexer exception is logged as a warning and no rights come from this source.
        /// </summary>
        private void UcitajPravaKorisnika(DataSet dsInitPodaci, KorisnikAplikacije ka)
        {
            try
            {
                DataTable tblPrava = dsInitPodaci.Tables[(int)IndexTabele.PravaPristupa];
                UcitajPravaKorisnika(tblPrava, ka);
            }
            catch (Exception e)
            {
                LastError.LogWarningUEventLog("Ucitavanje prava korisnika nije uspesno izvrseno" + e.Message);
            }
           
        }

        /// <summary>
        /// For each row of the Preduzece table, builds a company with its business partner,
        /// business years and organisational units, then adds the partner to the user. The two
        /// table lookups sit outside the try, so a missing table throws without a log entry. Inside
        /// the try, any failure is logged and rethrown, which aborts the whole init load.
        /// </summary>
        private void UcitajPreduzece(DataSet ds, KorisnikAplikacije ka)
        {
            DataTable tblPrzDetalji = ds.Tables[(int)IndexTabele.Preduzece];
            DataTable tblPoslovneGodine = ds.Tables[(int)IndexTabele.PoslovnaGodina];

            try
            {
                foreach (DataRow dr in tblPrzDetalji.Rows)
                {

                    PoslovniPartner pp = null;
                    // -1 marks a company row without sifra; the partner lookup below still uses
                    // it.
                    long ppsifra=-1;
                    bool bl =  dr.IsNull("sifra");
                       
                    if(!bl)
                        ppsifra=Convert.ToInt64(dr["sifra"]);
                    Preduzece pd = new Preduzece(
                                    dr["naziv"].ToString(),
                                    dr["skraceniNaziv"].ToString(),
                                    Convert.ToInt64(dr["pk_id"]),
                                    dr["adresa"].ToString(),
                                    Convert.ToInt32(dr["ASP_Customer"]),
                                    Convert.ToInt32(dr["ASP_Sifra_Customer"]),
                                    dr["NazivAlbevikBaze"].ToString());
                    bl = dr.IsNull("fk_mesto");
                    if (!bl)
                    {
                        // Rebuilds the address, keeping the street from the constructor and
                        // attaching the city found by fk_mesto.
                        pd.Adresa = new Adresa(pd.Adresa.UlicaIBroj,GradBroker.Instance().NadjiPoID(Convert.ToInt64((dr["fk_mesto"]))));
                    }
                    // An unreadable ZabranaInsUpdDel value is ignored, and the flag stays as the
                    // constructor set it.
                    try
                    {
                        bl = dr.IsNull("ZabranaInsUpdDel");
                        if (!bl)
                        {
                            pd.ZabranaInsUpdDel = Convert.ToBoolean(dr["ZabranaInsUpdDel"]);
                        }
                    }
                    catch
                    {
                    }
                    pd.Sifra = ppsifra;

                    //Default
                    if (Convert.ToInt32(dr["def"]) == 1)
                    {

                        // Only a def value of exactly 1 marks the default company; any other value
                        // leaves the flag as constructed.
                        pd.JePodrazumevajuce = true;
                    }


                    // The partner is searched by the company sifra and its ASP customer fields.
                    // When none is found, an empty PoslovniPartner is used so that the company
                    // still reaches the user.
                    pp = (PoslovniPartner)PoslovniPartnerBroker.Instance().NadjiPoSifriPreduzeca(
                        this, ppsifra, pd.ASP_ID_Customer, pd.ASP_Sifra_Customer, pd.ASP_NazivAlbevikBaze);
                    if(pp == null) 
                        pp = new PoslovniPartner();
                    pp.Preduzece = pd;


                    // Both helpers filter their tables by this company's Id, so pd.Id must already
                    // come from pk_id.
                    UcitajPoslovnuGodinuZaPreduzece(tblPoslovneGodine, pp, pd);
                    UcitajOrganizacioneJedinice(ds, pd);

                    ka.UbaciPoslovnogPartnera(pp);
                }
            }
            catch (Exception e)
            {
                LastError.LogErrorUEventLog("UcitajPreduzece:" + e.Message);
                throw;
            }
        }


        /// <summary>
        /// Adds one company's default-pricing organisational units from the OrgJed table, filtered
        /// by fk_preduzece. Rows with a null def_orgjed_za_cene are skipped entirely, including
        /// their period and retroactive fields. For every other row, the period end date and the
        /// retroactive flag are written onto the company, so with several rows the last non-null
        /// value wins.
        /// </summary>
        static void UcitajOrganizacioneJedinice(DataSet ds, Preduzece pred)
        {
            DataTable tblOrgJedinice = ds.Tables[(int)IndexTabele.OrgJed];
            DataRow[] redovi = tblOrgJedinice.Select("fk_preduzece=" + pred.Id);
            foreach (DataRow dr in redovi)
            {
                bool bl = dr.IsNull("def_orgjed_za_cene");
                if (bl)
                {
                    continue;
                }
                OrganizacionaJedinica ordJed = (OrganizacionaJedinica)OrganizacionaJedinicaBroker.Instance().NadjiPoID(Convert.ToInt64(dr["def_orgjed_za_cene"]));

                bl = dr.IsNull("datumKrajObracunPerioda");
                if (!bl)
                {
                    pred.DatumKrajObracunskogPerioda = Convert.ToDateTime(dr["datumKrajObracunPerioda"]);
                }

                bl = dr.IsNull("daliRetroaktivniUnosDokumenata");
                if (!bl)
                {
                    // Only the value 1 enables retroactive entry; 0 or any other number disables
                    // it.
                    pred.JeDozvoljenRetroaktivniUnosDokumenta = Convert.ToInt16(dr["daliRetroaktivniUnosDokumenata"]) == 1 ? true : false;
                }
                

                // The company fields above are already set when this throws. The exception reaches
                // UcitajPreduzece, which logs and rethrows it.
                if (ordJed == null)
                {
                    throw new GalromexException("Za podrazumevajuću organizacionu jedinicu u bazi postavljen podatak nepostojeće org.jed.\nID:" + dr["def_orgjed_za_cene"].ToString());
                }
                ordJed.JePodrazumevajuci = true;
                pred.UbaciOrgJedinicu(ordJed);
            }
        }

        /// <summary>
        /// Adds a PoslovnaGodina for each row matching the company. Id comes from fk_predGodina and
        /// Godina from poslovna_Godina; unlike NadjiPoslovnaGodina, no dates are read. The default
        /// column must be exactly 1 for the default year: 1 gives true, while 0 or 2 give false.
        /// </summary>
        private static void UcitajPoslovnuGodinuZaPreduzece(DataTable tblPoslovneGodine, PoslovniPartner pp, Preduzece pred)
        {
            DataRow[] redoviPoslovneGodine = tblPoslovneGodine.Select("fk_preduzece=" + pred.Id);
            foreach (DataRow drPG in redoviPoslovneGodine)
            {
                int sifra = Convert.ToInt32(drPG["poslovna_Godina"]);

                PoslovnaGodina pg = new PoslovnaGodina();
                pg.Id = Convert.ToInt32(drPG["fk_predGodina"]);
                pg.Godina = sifra;

                short def = Convert.ToInt16(drPG[DEFAULT]);
                if (def == 1)
                    pg.JePodrazumevajucaGodina = true;
                else
                    pg.JePodrazumevajucaGodina = false;

                pp.UbaciPoslovnuGodinu(pg);
            }
        }
        /// <summary>
        /// Fills a business year from a PoslovnaGodina row; datum_od and datum_do must be text in
        /// exact yyyyMMdd form. A failure is logged and swallowed, so fields after the failing step
        /// keep their defaults. A bad datum_od leaves all four fields unset; a bad pk_id leaves
        /// only Id unset.
        /// </summary>
        private void PrebaciVrstuUobjekatPoslovnaGodina(DataRow dr, PoslovnaGodina pg)
        {
            try
            {
                string format = "yyyyMMdd";

                string opis = dr["datum_od"].ToString();
                String opis1 = dr["datum_do"].ToString();

                pg.DatumOd = DateTime.ParseExact(opis, format, null);
                pg.DatumDo = DateTime.ParseExact(opis1, format, null);
                pg.Sifra = Convert.ToInt64(dr["poslovna_Godina"]);
                pg.Id = Convert.ToInt64(dr["pk_id"]);
            }
            catch (Exception e)
            {
                LastError.LogErrorUEventLog(e.Message);
            }
        }
        /// <summary>
        /// Adds each language row to the user. The default flag is set only when the default column
        /// equals 1, and the culture name comes from the optional ID column. A DataSet with no
        /// tables returns early. A failing row ends the loop and is logged, and languages already
        /// added stay.
        /// </summary>
        private void UcitajJezike(DataSet ds, KorisnikAplikacije ka)
        {
            //ucitavam jezike
            if (ds.Tables.Count == 0) return;
            DataTable tblJezika = ds.Tables[(int)IndexTabele.Jezik];

            try
            {
                foreach (DataRow dr in tblJezika.Rows)
                {
                    bool def = false;
                    if (Convert.ToInt16(dr[DEFAULT]) == 1)
                    {
                        def = true;
                    }
                    Jezik j = new Jezik(Convert.ToInt64(dr["jezik_ID"]), Convert.ToInt16(dr["lcid"]), def);
                    if (!dr.IsNull("ID"))
                    {
                        j.NazivKulture = dr["ID"].ToString();
                    }
                    ka.UbaciJezik(j);
                }
            }
            catch (Exception e)
            {
                LastError.LogErrorUEventLog("UcitajJezike" + e.Message);
            }
        }

        /// <summary>
        /// Adds a subsystem for each row. Its name uses skr_naziv for both Naziv parts, and its
        /// language is found among the user's already loaded languages by jezik_id. Its business
        /// year is the PoslovnaGodina row whose pk_id equals korprgod_pk_id, or null when none
        /// matches. One failing row ends the loop and is only logged.
        /// </summary>
        private void UcitajPodsisteme(DataSet ds, KorisnikAplikacije ka)
        {
            DataTable tblPodsistema = ds.Tables[(int)IndexTabele.Podsistem];

            try
            {
                foreach (DataRow dr in tblPodsistema.Rows)
                {
                    PodsistemKorisnika pk = new PodsistemKorisnika();
                    pk.Id = Convert.ToInt64(dr["podsistem_ID"]);
                    pk.NazivPodistema = new Naziv(dr[SKR_NAZIV].ToString(), dr[SKR_NAZIV].ToString());
                    pk.Jezik = ka.GetJezik(Convert.ToInt32(dr[JEZIK_ID]));
                    long pkidPG = Convert.ToInt64(dr["korprgod_pk_id"]);
                    pk.PoslovnaGodina = NadjiPoslovnaGodina(pkidPG, ds);
                    if (Convert.ToInt32(dr[DEFAULT]) == 1)
                        pk.JePodrazumevajuci = true;
                    else
                        pk.JePodrazumevajuci = false;
                    ka.UbaciPodsistem(pk);
                }
            }
            catch (Exception e)
            {
                LastError.LogErrorUEventLog("UcitajPodsisteme:" + e.Message);
            }
        }

        /// <summary>
        /// Returns a year built from the first row with the given pk_id, filled by
        /// PrebaciVrstuUobjekatPoslovnaGodina, or null when no row matches.
        /// </summary>
        private PoslovnaGodina NadjiPoslovnaGodina(long pkID, DataSet ds)
        {
            DataRow[] drPGodina = ds.Tables[(int)IndexTabele.PoslovnaGodina].Select("pk_id=" + pkID);
            if (drPGodina.Length > 0)
            {
                PoslovnaGodina pk = new PoslovnaGodina();
                PrebaciVrstuUobjekatPoslovnaGodina(drPGodina[0], pk);
                return pk;
            }
            else
                return null;
        }
        /// <summary>
        /// Login variant whose init DataSet comes from the caller in prms[2] rather than from the
        /// stored procedure. prms[0] is the user name and prms[1] the password. If prms[2] is not a
        /// DataSet, the as cast gives null and the load throws once the user is found.
        /// </summary>
        public object SetInicijalniPodaci(IBroker br, params object[] prms)
        {
            try
            {
                string korisnickoIme = prms[0].ToString();
                string korisnickaSifra = prms[1].ToString();
                DataSet dsInitPodaci = prms[2] as DataSet;

                KorisnikAplikacije ka = UcitajPodatkeZaKorisnika(korisnickoIme, korisnickaSifra);


                if (ka == null)
                    return null;

                UcitajPodatkeIzDataSet(dsInitPodaci, ka);

                return ka;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Doubles each single quote so a value with an apostrophe stays inside its quoted literal;
        /// for example ab'c becomes ab''c. Null passes through unchanged.
        /// </summary>
        private static string ZameniNavodnike(string vrednost)
        {
            return vrednost == null ? null : vrednost.Replace("'", "''");
        }

        /// <summary>
        /// Runs fn_logon and, when it returns a row, loads the user by that row's pk_id. A found
        /// user is registered through AktivanKorisnik.SetPodatke with the name and password read
        /// from the user row, not from the arguments. Returns null when there is no row or no user.
        /// Tables[0] is read without a table-count check, so an empty DataSet throws.
        /// </summary>
        private KorisnikAplikacije UcitajPodatkeZaKorisnika(string korisnickoIme, string korisnickaSifra)
        {
            string upit = OPSTI_SELECT_UPIT_ZA_FUNKCIJU +
                "fn_logon('" + ZameniNavodnike(korisnickoIme) + "','" +
                               ZameniNavodnike(korisnickaSifra) + "')";
            KorisnikAplikacije ka = null;
            try
            {
                DataSet ds = IzvrsiOpstiUpit(upit);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    ka = (KorisnikAplikacije)NadjiPoID(Convert.ToInt64(ds.Tables[0].Rows[0]["pk_id"]));
                    if (ka != null)
                        Albeno.Init.AktivanKorisnik.SetPodatke(ka, ka.KorisnickoIme, ka.KorisnickaSifra);
                    else
                        return null;

                    return ka;
                }
                return null;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Fetches the init DataSet from sp_inicijalniPodaciLogon, with parameters built from the
        /// user name and password, and loads it onto the user. A result with no tables is treated
        /// as an error rather than loaded empty.
        /// </summary>
        private void IzvrsiSPInicijalniPodaciLogon(string
            korisnickoIme, string korisnickaSifra, KorisnikAplikacije ka)
        {
            try
            {
                IDbDataParameter[] idP = ParametarFactory.KreirajInicijalniPodaciLogon(this,
                                                korisnickoIme, korisnickaSifra);
                DataSet ds = IzvrsiStoredProceduru("sp_inicijalniPodaciLogon", idP);
                if (ds.Tables.Count == 0)
                {
                    throw new GalromexException("Inicijalni podaci logon nije vratio podatke za korisnika.");
                }
                UcitajPodatkeIzDataSet(ds, ka);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Sets the user's default billing partner from the first row of
        /// sp_GetKorisnikDefPartnerFakturisanje, called with the active company's sifra, the active
        /// language id and the user id. Each of the three fields is optional, and an empty result
        /// leaves the property untouched. Any failure is logged at info level and swallowed,
        /// including a non-DataSet result that makes ds null.
        /// </summary>
        private void UcitajDefaultPartneraZaFakturisanjeKorisnika(KorisnikAplikacije ka)
        {
            try
            {
                DataSet ds = IzvrsiStoredProceduru("GALROMEX","sp_GetKorisnikDefPartnerFakturisanje", AktivnoPreduzece.Sifra, AktivanJezik.ID, ka.Id) as DataSet;
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow vrsta = ds.Tables[0].Rows[0];
                        PoslovniPartner pp = new PoslovniPartner();
                        if (!vrsta.IsNull("fk_part")) pp.Id = Convert.ToInt64(vrsta["fk_part"]);
                        if (!vrsta.IsNull("nazivPart")) pp.Naziv = new Naziv(vrsta["nazivPart"].ToString(), vrsta["nazivPart"].ToString());
                        if (!vrsta.IsNull("sifraPart")) pp.Sifra = Convert.ToInt64(vrsta["sifraPart"]);
                        ka.PodrazumevaniPartnerZaFakturisanje = pp;
                    }
                }
            }
            catch (Exception ex)
            {
                LastError.LogInfoUEventlog("UcitajDefaultPartneraZaFakturisanjeKorisnika:" + ex.Message);
            }
        }

        /// <summary>
        /// Follows the same pattern as the default partner loader, for the default organisational
        /// unit from sp_GetKorisnikDefOrgJed. The unit is built from the row alone, not looked up
        /// through its broker.
        /// </summary>
        private void UcitajDefaultOrgJedinicuKorisnika(KorisnikAplikacije ka)
        {
            try
            {
                DataSet ds = IzvrsiStoredProceduru("GALROMEX", "sp_GetKorisnikDefOrgJed", AktivnoPreduzece.Sifra, AktivanJezik.ID, ka.Id) as DataSet;
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow vrsta = ds.Tables[0].Rows[0];
                        OrganizacionaJedinica oj = new OrganizacionaJedinica();
                        if (!vrsta.IsNull("fk_orgJed")) oj.Id = Convert.ToInt64(vrsta["fk_orgJed"]);
                        if (!vrsta.IsNull("nazivOJ")) oj.Naziv = new Naziv(vrsta["nazivOJ"].ToString(), vrsta["nazivOJ"].ToString());
                        if (!vrsta.IsNull("sifraOJ")) oj.Sifra = Convert.ToInt64(vrsta["sifraOJ"]);
                        ka.PodrazumevajucaOrgJedinica = oj;
                    }
                }
            }
            catch (Exception ex)
            {
                LastError.LogInfoUEventlog("UcitajDefaultOrgJedinicuKorisnika:" + ex.Message);
            }
        }
        #endregion


    }
	/// <summary>
	/// Singleton broker for language rows, keyed on jezik_id and pointed at its own database
	/// through NazivBaze.
	/// </summary>
	public class JezikBroker : BrokerApstraktna
	{
        private JezikBroker()
        {
            PK_ID = "jezik_id";
        }
        private static JezikBroker instance = null;
        public static JezikBroker Instance()
        {
            if (instance == null)
                instance = new JezikBroker();
            return instance;
        }

		protected override string NazivTabele
		{
			get { return "Jezik"; }
		}

		/// <summary>
		/// Only lcid is copied from the row; the other Jezik fields keep what the object already
		/// had.
		/// </summary>
		protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
		{
			Jezik j = (Jezik)domObj;
            if (!dr.IsNull("lcid")) j.Lcid = Convert.ToInt16(dr["lcid"]);
		}

		protected override IDomenskiObjekat CreateDomainObject()
		{
			// Returns a blank language with id -1, lcid 1033 and the default flag set, as the
			// object that rows are mapped onto.
			return new Jezik(-1, 1033, true);
		}

        protected override string NazivBaze
        {
            get
            {
                return "Galromex_SYS";
            }
        }
        public object NadjiPoID(Albeno.Systems.Brokeri.Interfejsi.IBroker br, params object[] parametri)
        {
            try
            {
                // The assert acts only in debug builds. In release, an empty array throws
                // IndexOutOfRangeException at parametri[0], and the catch rethrows it.
                System.Diagnostics.Debug.Assert(!(parametri.Length==0), "Nije prosledjen parametar za jezik id");
                return (Jezik)NadjiPoIDOpsta(Convert.ToInt32(parametri[0]));
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
	
}
