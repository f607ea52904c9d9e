/*
 * Saves outgoing invoice and order documents (IzlaznaFaktura) and their items inside the broker's
 * open transaction, and handles related operations: it computes the next document number, locks
 * and reverses documents, writes average payment-term days and deletes items. Header inserts run
 * sp_UpdateRtDokument2n and store the returned id on the document before any item is saved. Each
 * item is saved through sp_UpdateZalihaStavkaDokn with a string built from its calculation
 * elements. The JeMaterijalizovan and JeIzmenjen flags decide which items an update writes again.
 * Most operations report success through the shared LastError object rather than a plain return
 * value.
 */
using System;
using System.Text;
using Albeno.Systems.Atributi;
using Albeno.Systems.Brokeri;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.DomenskiModel;
using System.Reflection;
using Albeno.Systems.ErrorHandling;
using System.Data;
using Albeno.Systems.Notifications;
using System.Data.SqlClient;
using Albeno.Brokeri.Helper;
using Albeno.Brokeri.Dokumenti;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.PoslovneKlase;
using Albeno.Init;
using Albeno.PoslovneKlase.Dokumenti;

namespace Albeno.Brokeri {
    /// <summary>
    /// Broker for IzlaznaFaktura documents. Its SQL calls use the inherited transakcija, so they
    /// only work while a transaction is open on the broker.
    /// </summary>
    public class OtpremnicaRacunKupcuBroker : DokumentRTBroker
    {
        private const string KONEKCIJA_NULL = "Konekcija nije uspostavljena. \n Razlog 1 : Pozvali ste metodu direktno koristeći broker klasu. Poziv metode mora biti koriscenjem BrokerSO klase. \n Razlog 2 : Veza sa bazom podataka nije uspostavljena. Resenje: proveriti da li je konekcija sa bazom uspostavljena i da li je u konfiguracionom fajlu upisan ispravan naziv servera. Kljuc u konfig fajlu je ";
        private const string SNIMANJE_STAVKE_NEUSPESNO = "Snimanje stavke nije uspešno izvršeno";

        private OtpremnicaRacunKupcuBroker() {
        }

        private static OtpremnicaRacunKupcuBroker instance = null;

        /// <summary>
        /// Creates the single instance on the first call and hands back that same object on every
        /// later call.
        /// </summary>
        public static OtpremnicaRacunKupcuBroker Instance() {
            if (instance == null)
                instance = new OtpremnicaRacunKupcuBroker();
            return instance;
        }

        /// <summary>
        /// Metoda koja vrsi snimanje novih i izmenjenih stavki dokumenta u bazu podataka
        /// </summary>
        /// <param name="domenskiObjekat">Dokument cije je stavke potrebno snimiti u bazu podataka</param>
        /// <returns>Kod poslednje greske</returns>
        public override int Update(IDomenskiObjekat domenskiObjekat) {
            // The cast throws InvalidCastException for any domain object that is not an
            // IzlaznaFaktura.
            IzlaznaFaktura izdFakt = (IzlaznaFaktura)domenskiObjekat;
            try {
                for (int i = 0; i < izdFakt.Stavke.Count; i++) {
                    StavkaDokumenta stavkaIzFakture = izdFakt.Stavke[i];

                    // Only items that were never saved, or were changed after loading, are written
                    // again. Saved and unchanged items are skipped.
                    if (!stavkaIzFakture.JeMaterijalizovan || stavkaIzFakture.JeIzmenjen)
                        SnimiStavku(stavkaIzFakture);
                }
                // This is reached only if every item saved without an exception, because a failing
                // item throws out of the loop.
                LastError.SetLastError(BrojeviGresaka.UPDATE_SUCCESSFUL);
            }
            catch (Exception ex) { throw ex; }
            return LastError.GetLastError();
        }

        /// <summary>
        /// prms[0] must be an IzlaznaFaktura. An Id of -1 marks a document not yet in the database,
        /// so it gets a new number and is inserted whole. Any other Id only saves its new or
        /// changed items.
        /// </summary>
        public object SnimiPorudzbenicu(IBroker br, params object[] prms) {
            IzlaznaFaktura izdFakt = (IzlaznaFaktura)prms[0];
            try {
                if (izdFakt.Id == -1)
                {
                    // The unboxing cast works because GetNovaSifraZaVrstuDokumenta always returns
                    // a boxed long. When the number function returns no row or NULL, Sifra becomes
                    // -1.
                    izdFakt.Sifra = (long)GetNovaSifraZaVrstuDokumenta(this, izdFakt.VrstaDokumenta);
                    InsertPorudzbenica(izdFakt);
                }
                else
                {
                    for (int i = 0; i < izdFakt.Stavke.Count; i++)
                    {
                        StavkaDokumenta stavkaIzFakture = izdFakt.Stavke[i];

                        if (!stavkaIzFakture.JeMaterijalizovan || stavkaIzFakture.JeIzmenjen)
                            SnimiStavkuPorudzbenice(stavkaIzFakture);
                    }
                    LastError.SetLastError(BrojeviGresaka.UPDATE_SUCCESSFUL);
                }
            }
            catch (Exception ex) { throw ex; }
            return LastError.GetLastError();
        }

        /// <summary>
        /// Performs the same item save as SnimiStavku, but it does not call OznaciCist on the item
        /// afterwards.
        /// </summary>
        private void SnimiStavkuPorudzbenice(Albeno.DomenskiModel.StavkaDokumenta stavka)
        {
            try
            {
                SqlParameter[] prm = ParametarFactory.KreirajPrmUpdateZalihaStavkaDokn(
                    stavka,
                    this,
                    KreirajParamStringZaStavku(stavka)) as SqlParameter[];
                // The scalar returned by the procedure becomes the item's Id. It must come back as
                // an Int64, or the unboxing cast throws.
                stavka.Id = (long)SqlHelper.ExecuteScalar(
                    transakcija,
                    "sp_UpdateZalihaStavkaDokn",
                    prm);
                stavka.JeMaterijalizovan = true;
            }
            catch (Exception e)
            {
                // Wraps every failure in a fixed message and keeps the original as the inner
                // exception.
                throw new Exception(SNIMANJE_STAVKE_NEUSPESNO, e);
            }
        }

        /// <summary>
        /// The header is inserted first, so izdFakt.Id holds the new id before any item is saved.
        /// Every item is then written, whatever its flags.
        /// </summary>
        public int InsertPorudzbenica(IDomenskiObjekat domenskiObjekat) {
            IzlaznaFaktura izdFakt = (IzlaznaFaktura)domenskiObjekat;
            try {
                SqlParameter[] prmPDV = ParametarFactory.KreirajPrmRtDokument2((IDocument)domenskiObjekat, this) as SqlParameter[];
                long id = (long)SqlHelper.ExecuteScalar(
                    transakcija,
                    "sp_UpdateRtDokument2n",
                    prmPDV);
                izdFakt.Id = id;
                for (int i = 0; i < izdFakt.Stavke.Count; i++)
                {
                    StavkaDokumenta stavkaIzFakture = izdFakt.Stavke[i];
                    SnimiStavkuPorudzbenice(stavkaIzFakture);
                }

                LastError.SetLastError(BrojeviGresaka.INSERT_SUCCESSFUL);
            }
            catch (Exception ex) { throw ex; }
            return LastError.GetLastError();
        }
        /// <summary>
        /// Metoda koja vrši insertovanje jednog dokumenta u bazu podataka pri čemu se prvo gleda koji robno - trgovački 
        /// dokument je u pitanju i zatim izvrši poziv SP koji vrši memorisanje tog dokumenta
        /// </summary>
        /// <param name="domenskiObjekat">Dokument koji se vrši insert</param>
        /// <returns>LastError-Klasa koja vrši informisanje da li je došlo do greške pri izvršavanju operacije</returns>
        public override int Insert(IDomenskiObjekat domenskiObjekat)
        {
            IzlaznaFaktura izdFakt = (IzlaznaFaktura)domenskiObjekat;
            try
            {
                // The document header is sent through the same procedure that InsertPorudzbenica
                // uses, and the returned value becomes the document's Id.
                SqlParameter[] prmPDV = ParametarFactory.KreirajPrmRtDokument2((IDocument)domenskiObjekat, this) as SqlParameter[];
                long id = (long)SqlHelper.ExecuteScalar(
                    transakcija,
                    "sp_UpdateRtDokument2n",
                    prmPDV);
                izdFakt.Id = id;
                for (int i = 0; i < izdFakt.Stavke.Count; i++)
                {
                    StavkaDokumenta stavkaIzFakture = izdFakt.Stavke[i];
                    // Uses SnimiStavku, so each saved item is also marked clean, unlike the order
                    // path.
                    SnimiStavku(stavkaIzFakture);
                }

                LastError.SetLastError(BrojeviGresaka.INSERT_SUCCESSFUL);
            }
            catch (Exception ex) { throw ex; }
            return LastError.GetLastError();
        }

        /// <summary>
        /// Svojstvo koje vraca novu sifru u bazi podataka.
        /// </summary>
        public override long NovaSifra
        {
            get
            {
                // Needs both a connection and a transaction on the broker, otherwise it throws
                // before any query runs.
                if (konekcija == null || transakcija == null)
                    throw new InvalidOperationException(
                        "Konekcija nije uspostavljena. \n Razlog 1 : Pozvali ste metodu direktno koristeći broker klasu. Poziv metode mora biti koriscenjem BrokerSO klase. \n Razlog 2 : Veza sa bazom podataka nije uspostavljena. Resenje: proveriti da li je konekcija sa bazom uspostavljena i da li je u konfiguracionom fajlu upisan ispravan naziv servera. Kljuc u konfig fajlu je DBConnStr");

                // Values are formatted straight into the SQL text. Here the document type comes
                // from AktivnaVrstaDokumenta and the organisational unit from the active company.
                string upit = "select [galromex].[dbo].[fn_VratiBrojRobnogDokumenta] ( {0}, {1}, {2},{3}, 'rt_dokument_2', {4})";
                string query = string.Format(upit, Albeno.Init.AktivnoPreduzece.Sifra, Albeno.Init.AktivnaGodina.ID, 
                    215, AktivnaVrstaDokumenta.ID, Albeno.Init.AktivnoPreduzece.IDOrgJed);
                DataTable rez = GetTabeluIzDataSeta(IzvrsiOpstiUpit(query));
                long nextSifra = -1;
                if (rez != null)
                    if (rez.Rows.Count > 0)
                    {
                        try
                        {
                            DataRow row = rez.Rows[0];
                            // The next number is the function's result plus one, for example 41
                            // gives 42. An empty result or NULL leaves -1.
                            if (!row.IsNull(0))
                            nextSifra = Convert.ToInt64(row[0]) + 1;
                        }
                        catch (Exception ex) { throw ex; };
                    }

                
                return nextSifra;
            }
        }

        /// <summary>
        /// Metoda koja vraca u objekat narednu šifru za datu vrstu dokumenta. 
        /// </summary>
        /// <param name="br">IBroker</param>
        /// <param name="prms">Vrsta dokumenta cija se sifra dobavlja</param>
        /// <returns>objekat novu šifru</returns>
        public object GetNovaSifraZaVrstuDokumenta(IBroker br, params object[] prms)
        {
            // If prms[0] is not an IVrstaDokumenta, vrstaDokumenta is null and building the query
            // throws NullReferenceException.
            IVrstaDokumenta vrstaDokumenta = prms[0] as Albeno.DomenskiModel.Interfejsi.IVrstaDokumenta;
            if (konekcija == null || transakcija == null)
                throw new InvalidOperationException(
                    "Konekcija nije uspostavljena. \n Razlog 1 : Pozvali ste metodu direktno koristeći broker klasu. Poziv metode mora biti koriscenjem BrokerSO klase. \n Razlog 2 : Veza sa bazom podataka nije uspostavljena. Resenje: proveriti da li je konekcija sa bazom uspostavljena i da li je u konfiguracionom fajlu upisan ispravan naziv servera. Kljuc u konfig fajlu je DBConnStr");

            string upit = "select [galromex].[dbo].[fn_VratiBrojRobnogDokumenta] ( {0}, {1}, {2},{3}, 'rt_dokument_2', {4})";
            // Differs from NovaSifra in its inputs: the document type comes from the parameter,
            // and the organisational unit comes from the active user's worker.
            string query = string.Format(upit, Albeno.Init.AktivnoPreduzece.Sifra, Albeno.Init.AktivnaGodina.ID,
                215, vrstaDokumenta.Id, Albeno.Init.AktivanKorisnik.GetAktivniKorisnik.Radnik.OrgJedinica.Id);
            DataTable rez = GetTabeluIzDataSeta(IzvrsiOpstiUpit(query));
            // Kept as a boxed long, so callers such as SnimiPorudzbenicu can unbox the result with
            // (long).
            object nextSifra = -1L;
            if (rez != null)
                if (rez.Rows.Count > 0)
                {
                    try
                    {
                        DataRow row = rez.Rows[0];
                        if (!row.IsNull(0))
                            nextSifra = Convert.ToInt64(row[0]) + 1;
                    }
                    catch (Exception ex) { throw ex; };
                }


            return nextSifra;
        }

        /// <summary>
        /// dokumentid[0] is converted to the document id. A new IzlaznaFaktura is created only to
        /// carry that id into the parameter factory. The procedure's scalar result is returned as
        /// it is.
        /// </summary>
        public object ZakljucajDokument(params object[] dokumentid) {
            try {
                IDocument doc = new IzlaznaFaktura();
                doc.Id = Convert.ToInt64(dokumentid[0]);
                SqlParameter[] prm = ParametarFactory.
                    KreirajObradaDokumenta(this, doc,
                    true, ParametarFactory.VrstaObradeDokumenta.None) as SqlParameter[];

                return SqlHelper.ExecuteScalar(transakcija,
                    "sp_ObradaDokumenata",
                    prm);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// First writes the average payment-term days, then locks the document. prms[0] must be an
        /// IzlaznaFaktura whose Id is already set.
        /// </summary>
        public object SnimiDokumentSaValutacijamaIZakljucaj(IBroker br, params object[] prms) {
            IzlaznaFaktura izlaznaFaktura = prms[0] as IzlaznaFaktura;
            try {
                object res = SnimiProsecnuValitaciju(br, prms);
                // Success is judged from LastError, not from res. A nonzero code is logged to the
                // event log and returned, and the document is not locked.
                if (LastError.GetLastError() != 0) {
                    LastError.LogErrorUEventLog("SnimiProsecnuValitaciju nije uspešno izvršen");
                    return LastError.GetLastError();
                }
                object[] prm1 = new object[1];
                prm1[0] = izlaznaFaktura.Id;
                return ZakljucajDokument(prm1);

            }
            catch (Exception) {
                throw;
            }
        }

        public object SnimiProsecnuValitaciju(IBroker br, params object[] prms) {
            try {
                IzlaznaFaktura izlaznaFaktura = prms[0] as IzlaznaFaktura;
                decimal prosecnaValutacija = (decimal)izlaznaFaktura.BrojDanaProsecneValutacije;
                // Zero days means nothing is written. For example, 30 days calls
                // UpisiProsecnuValutaciju with the document Id and 30.
                if (prosecnaValutacija != 0) {
                    object[] param = new object[2];
                    param[0] = izlaznaFaktura.Id;
                    param[1] = prosecnaValutacija;
                    return UpisiProsecnuValutaciju(this, param);
                }
                // Returns whatever SetLastError returns for UPDATE_SUCCESSFUL.
                return LastError.SetLastError(BrojeviGresaka.UPDATE_SUCCESSFUL);
            }
            catch (Exception) {
                throw;
            }
        }

        public object SnimiProsecnuValutacijuShowRoom(IBroker br, params object[] prms) {
            try {
                IzlaznaFaktura izlaznaFaktura = prms[0] as IzlaznaFaktura;
                decimal prosecnaValutacija = (decimal)izlaznaFaktura.ProsecnaValutacijaShowRoom;
                // Whether the value is written depends on the partner's JeProsecnaValutacija flag,
                // not on the value being nonzero. A flagged partner gets even a zero written.
                if (izlaznaFaktura.Partner.JeProsecnaValutacija()) {
                    object[] param = new object[2];
                    param[0] = izlaznaFaktura.Id;
                    param[1] = izlaznaFaktura.ProsecnaValutacijaShowRoom;
                    return UpisiProsecnuValutaciju(this, param);
                }
                return LastError.SetLastError(BrojeviGresaka.UPDATE_SUCCESSFUL);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Builds the calculation-element string for one item in the form id~^value, with pairs
        /// joined by ~#. For example, ids 3 and 7 with values 12.5 and 0.2 give "3~^12.5~#7~^0.2";
        /// decimals are formatted with the current culture.
        /// </summary>
        private string KreirajParamStringZaStavku(StavkaDokumenta stavka)
        {
            DataTable tabela = (DataTable)GetKalkulativneElementeSaVrednostima(this, stavka);
            int brKalk = 0;
            long[] da_li_se_prikazuje = null;
            int i;
            int brojElemenata = tabela.Rows.Count;
            if (brojElemenata < 0)
                throw new Albeno.Systems.Exceptions.KalkulativniElementiException();
            da_li_se_prikazuje = new long[brojElemenata];
            // Displayed element ids (Da_Li_Se_Prikazuje = 1) are packed at the front of the array,
            // and brKalk counts them. Only those first brKalk slots are read later.
            for (i = 0; i < da_li_se_prikazuje.Length; i++)
            {
                if (Convert.ToInt16(tabela.Rows[i]["Da_Li_Se_Prikazuje"]) == 1)
                {
                    da_li_se_prikazuje[brKalk++] = Convert.ToInt64(tabela.Rows[i]["fk_st_43"]);
                }
            }
            
            StringBuilder sb = new StringBuilder();
            // Reads the non-public KalElementi property through reflection. A null result makes
            // the GetType call below throw.
            object ef =stavka.GetType().InvokeMember("KalElementi",
                                       BindingFlags.Instance |
                                       BindingFlags.NonPublic |
                                       BindingFlags.GetProperty,
                                       null, stavka, null);

            Type et = ef.GetType();
            int ind = 0;
            for (i = 0; i < brKalk; i++)
            {
                long vrednostElementaProracuna = da_li_se_prikazuje[i];
                
                foreach (PropertyInfo pi in et.GetProperties())
                {
                    // Every public property of the KalElementi type must carry
                    // ElementKalkulacijeAttribute, because atributi[0] is read without a check.
                    object[] atributi = pi.GetCustomAttributes(typeof(ElementKalkulacijeAttribute),false);
                    if (vrednostElementaProracuna ==
                        ((ElementKalkulacijeAttribute)atributi[0]).Id)
                    {
                        object value = pi.GetGetMethod().Invoke(ef, null);
                        if (value != null)
                        {
                            decimal vrednost = Convert.ToDecimal(value);
                            sb.Append(vrednostElementaProracuna);
                            UbaciEF(sb);
                            sb.Append(vrednost);
                            // The separator is added after each written pair except at the last
                            // displayed position. A null value writes no pair for that id.
                            if (ind + 1 != brKalk)
                                sb.Append("~#");
                        }
                        // Stops at the first property whose attribute Id matches. Any later
                        // properties with the same Id are ignored.
                        break;
                    }
                }
                ind++;
            }
            return sb.ToString();
        }
        private static void UbaciEF(StringBuilder sb)
        {
            // Separator placed between an element id and its value.
            sb.Append("~^");
        }
        private static void UbaciEL(StringBuilder sb)
        {
        }

        /// <summary>
        /// Gives the base broker an IzlaznaFaktura as this broker's domain object.
        /// </summary>
        protected override IDomenskiObjekat CreateDomainObject() {
            return new IzlaznaFaktura();
        }

        /// <summary>
        /// Metoda koja vrši snimanje jedne stavke dokumenta u bazu podataka
        /// </summary>
        /// <param name="br"> IBroker</param>
        /// <param name="parametri">Stavka dokumenta koja se snima</param>
        /// <returns>LastError-Klasa koja vrši informisanje da li je došlo do greške pri izvršavanju operacije</returns>
        public object UbaciStavku(IBroker br, params object[] parametri) {
            // A null array throws ArgumentNullException and an empty one throws ArgumentException.
            // parametri[0] must be a StavkaDokumenta.
            if (parametri == null)
                throw new ArgumentNullException("parametri");
            if (parametri.Length == 0)
                throw new ArgumentException("parametri");
            
            try {
                SnimiStavku((StavkaDokumenta)parametri[0]);
                LastError.SetLastError(BrojeviGresaka.UPDATE_SUCCESSFUL);
                return LastError.GetLastError();
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Metoda koja vrsi brisanje jedne stavke iz fakture
        /// </summary>
        /// <param name="br">IBroker</param>
        /// <param name="prms">Stavka dokumenta koja se brise</param>
        /// <returns>Uspešnost brisanja stavke</returns>
        public object IzbrisiStavku(IBroker br, params object[] prms) {
            // A null prms throws NullReferenceException here. prms[0] must be a StavkaDokumenta
            // whose Id is set.
            if (prms.Length == 0)
                throw new ArgumentException("Parametar mora imati vrednost i ne moze biti null", "prms");
            bool rezultat = false;
            try
            {
                // Deletes through a stored procedure, passing the active company code, the active
                // user id and the item id.
                IzvrsiStoredProceduru(NazivBaze, "sp_DeleteRT_ZalihaStavkaDok", Albeno.Init.AktivnoPreduzece.Sifra, Albeno.Init.AktivanKorisnik.ID, ((StavkaDokumenta)prms[0]).Id);
                rezultat = true;
            }
            catch (Exception) { throw; }
            // Any failure is rethrown, so the method either returns true or throws.
            return rezultat;
        }

        private void SnimiStavku(StavkaDokumenta stavka)
        {
            try
            {
                SqlParameter[] prm = ParametarFactory.KreirajPrmUpdateZalihaStavkaDokn(
                    stavka,
                    this,
                    KreirajParamStringZaStavku(stavka)) as SqlParameter[];
                // The procedure receives the encoded element string together with the item's own
                // parameters. Its scalar result becomes the item Id.
                stavka.Id = (long)SqlHelper.ExecuteScalar(
                    transakcija,
                    "sp_UpdateZalihaStavkaDokn",
                    prm);
                stavka.JeMaterijalizovan = true;
                // Marks the item clean after saving, so a later Update skips it unless it changes
                // again.
                stavka.OznaciCist(); 
            }
            catch (Exception e)
            {
                throw new Exception(SNIMANJE_STAVKE_NEUSPESNO, e);
            }
        }

        public object UpisiProsecnuValutaciju(IBroker br, params object[] prms) {
            try {
                // prms[0] must be a boxed long or the cast throws. prms[1] is rounded to an int,
                // so 30.6 becomes 31 and 30.5 becomes 30 (banker's rounding).
                IDbDataParameter[] prm = ParametarFactory.KreirajUpdateZalihaStavkaDokValutacijaSve(this, (long)prms[0], Convert.ToInt32(prms[1]));
                return SqlHelper.ExecuteScalar(transakcija,
                                    "sp_UpdateZalihaStavkaDokValutacijaSve", prm);
            }
            catch (Exception) {

                throw;
            }
        }

        public object StornirajDokument(IBroker br, params object[] prms)
        {
            try
            {
                IDocument dok = prms[0] as IDocument;
                // The parameters are built from the document passed as prms[0]. A value that is
                // not an IDocument is passed on as null.
                IDbDataParameter[] prm = ParametarFactory.KreirajInsertZalihaStavkaDokPovracaj(this, dok);
                SqlHelper.ExecuteScalar(transakcija,
                                    "sp_InsertZalihaStavkaDokPovracaj", prm);
                // The procedure's scalar result is discarded. The method returns whatever
                // SetLastError returns for INSERT_SUCCESSFUL.
                return LastError.SetLastError(BrojeviGresaka.INSERT_SUCCESSFUL);
            }
            catch (Exception) { throw; }
        }

        public object UcitajDokumentPoPKID(IBroker br, params object[] prms) {
            try {
                return null;
            }
            catch (Exception) {
                throw;
            }
        }
    }
}
