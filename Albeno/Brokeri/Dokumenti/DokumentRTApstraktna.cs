/*
 * Loads documents in two stages and serves document lists and item tables. When a row is mapped,
 * the nested DokumentRT2Broker reads the matching rt_Dokument_2 row into the same document object.
 * That row sets the number, flags, dates, Radnik, partner and organizational unit. A document
 * whose Sifra is still -1 afterwards is replaced with null. Otherwise the calculation elements for
 * the document's kind are fetched once per kind and kept in a static table shared by every
 * instance. The public methods run paging and item stored procedures and return their first table,
 * read-only where the view flags are set.
 */
using System;
using Albeno.PoslovnaLogika;
using Albeno.Brokeri;
using Albeno.Systems.Brokeri.Interfejsi;
using System.Data;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.DomenskiModel.DTO;
using Albeno.Systems.Exceptions;
using Albeno.Init;
using System.Collections;
using Albeno.DomenskiModel.Enumerations;
using Albeno.PoslovneKlase;
using Albeno.Brokeri.Dokumenti;
using System.Data.SqlClient;


namespace Albeno.Brokeri.Dokumenti
{
    public abstract class  DokumentRTApstraktna:BrokerApstraktna
    {

        /// <summary>
        /// Replaced on every mapped row by UcitajVrstuUObjekatKonkretna. Being static, it is shared
        /// by all instances and only wraps the most recently mapped document.
        /// </summary>
        private static DokumentRT2Broker rt2Broker;
        /// <summary>
        /// Cache keyed by document-kind id. A value is the calculation-element table, or null when
        /// the kind has no element set. Entries are only added, so each kind is queried once while
        /// the cache lives.
        /// </summary>
        private static Hashtable kalkulativniElementi = new Hashtable();
        private const string ID = "id";

        public DokumentRTApstraktna():base(){}

        

        /// <summary>
        /// Reads the rt_Dokument_2 row of one existing document. CreateDomainObject returns that
        /// wrapped document, so a base lookup that builds its object through CreateDomainObject
        /// fills the caller's document rather than a new one.
        /// </summary>
        private class DokumentRT2Broker : DokumentRTApstraktna
        {
            private const string FK_ST_28 = "fk_st_28_2";
            
            private const string DATUM_VALUTE = "Datum_Valute";
            private const string DATUM_CENA_POVRACAJA = "DatumCenaPovracaja";
            private const string DA_LI_HITNA_ISPORUKA = "da_li_hitna_isporuka";
            private const string ISKONTIRAN = "iskontiran";
            private const string AZURIRAN = "azuriran";
            private const string BROJ_DOKUMENTA = "Broj_dokumenta";
            
            public DokumentRT2Broker(IDomenskiObjekat domObj)
            {
                this.domObj = domObj;
                // The key column is fk_dokument, so a lookup by the document's own Id finds its
                // rt_Dokument_2 row.
                PK_ID = "fk_dokument";
            }
            private readonly IDomenskiObjekat domObj;
            protected override string NazivTabele
            {
                get
                {
                    return "rt_Dokument_2";
                }
            }

            protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat dokument)
            {
                try
                {
                    IDocument d = dokument as Albeno.DomenskiModel.Interfejsi.IDocument;
                    // Each column is copied only when non-null, so a null column leaves the
                    // document's current value in place.
                    if (!dr.IsNull(BROJ_DOKUMENTA))
                        d.Sifra = Convert.ToInt64(dr[BROJ_DOKUMENTA]);                    
                    // The flag columns treat 1 as true; any other number, such as 0 or 2, gives
                    // false.
                    if (!dr.IsNull(AZURIRAN))
                        d.JeAzuriran = Convert.ToInt16(dr[AZURIRAN]) == 1 ? true : false;
                    if (!dr.IsNull(ISKONTIRAN))
                        d.JeIskontiran = Convert.ToInt16(dr[ISKONTIRAN]) == 1 ? true : false;
                    if (!dr.IsNull(DA_LI_HITNA_ISPORUKA))
                        d.JeHitnaISporuka = Convert.ToInt16(dr[DA_LI_HITNA_ISPORUKA]) == 1 ? true : false;
                    if (!dr.IsNull(DATUM_CENA_POVRACAJA))
                        d.DatumCenaPovracaja = Convert.ToDateTime(dr[DATUM_CENA_POVRACAJA]);
                    if (!dr.IsNull(DATUM_VALUTE))
                        d.DatumValute = Convert.ToDateTime(dr[DATUM_VALUTE]);
                    // Linked records are resolved last, each through its own broker, so one row
                    // can trigger further lookups for Radnik, partner and unit.
                    UcitajRadnika(dr, d);
                    UcitajPartnera(dr, d);
                    UcitajOrgJedinicu(dr, d);
                }
                catch (Exception)
                {
                    
                    throw;
                }
            }

            /// <summary>
            /// Sets the organizational unit only when fk_st_28_1 holds 139; the unit id then comes
            /// from fk_id_fk_st_28_1. On that path the document must be an IzlaznaFaktura, or the
            /// cast throws InvalidCastException.
            /// </summary>
            private void UcitajOrgJedinicu(DataRow dr, IDocument dok)
            {
                try
                {
                    long fk_st28 = -1;
                    if (!dr.IsNull("fk_st_28_1"))
                    {
                        fk_st28 = Convert.ToInt64(dr["fk_st_28_1"]);
                        if (fk_st28 == 139)
                        {
                            long orgID = Convert.ToInt64(dr["fk_id_fk_st_28_1"]);
                            ((IzlaznaFaktura)dok).OrganizacionaJedinica = OrganizacionaJedinicaBroker.Instance().NadjiPoID(orgID) as OrganizacionaJedinica;
                        }
                    }
                }
                catch (Exception)
                {
                    
                    throw;
                }
            }

            /// <summary>
            /// Looks up the rt_Dokument_2 row by doc.Id and copies its Sifra back onto doc. When no
            /// row is found, doc is left untouched.
            /// </summary>
            public void UcitajDopunskeInformacije(IDocument doc)
            {
                try
                {

                    IDomenskiObjekat dok = this.NadjiPoIDOpsta(doc.Id);
                    if (dok == null)
                        return;
                    doc.Sifra = dok.Sifra;
                    
                    
                }
                catch (Exception)
                {
                    
                    throw;
                }
            }

            /// <summary>
            /// Same pattern as UcitajOrgJedinicu on the second column pair. A kind of 141 in
            /// fk_st_28_2 loads the partner whose id is in fk_id_fk_st_28_2; any other kind leaves
            /// Partner unchanged.
            /// </summary>
            private void UcitajPartnera(DataRow dr, IDocument dok)
            {
                try
                {
                    long fk_st28 = -1;
                    if (!dr.IsNull(FK_ST_28))
                    {
                        fk_st28 = Convert.ToInt64(dr[FK_ST_28]);
                        if (fk_st28 == 141)
                        {
                            long ppID = Convert.ToInt64(dr["fk_id_fk_st_28_2"]);
                            dok.Partner = (IPoslovniPartner)PoslovniPartnerBroker.Instance().NadjiPoID(ppID);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Adds the Radnik named by fk_radnik1, passing this broker to the lookup; a null
            /// column adds nothing.
            /// </summary>
            private void UcitajRadnika(DataRow dr,IDocument dok)
            {
                if(!dr.IsNull("fk_radnik1"))
                    dok.UbaciRadnika(RadnikBroker.Instance().NadjiPoID(this, Convert.ToInt64(dr["fk_radnik1"])) as IOsoba);
            }

            protected override IDomenskiObjekat CreateDomainObject()
            {
                return domObj;
            }
        }

        /// <summary>
        /// Second loading stage. The document passed by ref goes to a fresh DokumentRT2Broker for
        /// the extra row, then either gets its calculation elements or is replaced with null for
        /// the caller.
        /// </summary>
        protected override void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj)
        {
            rt2Broker = new DokumentRT2Broker(domObj);
            rt2Broker.UcitajDopunskeInformacije((IDocument)domObj);
            // A Sifra still at -1 after the lookup means no rt_Dokument_2 data was applied, and
            // assigning null through the ref parameter clears the caller's object.
            if (domObj.Sifra != -1)
                UcitajKalkulativneElementeDokumenta(domObj as IDocument);
            else
                domObj = null;
        }

        /// <summary>
        /// Makes sure the calculation-element table for the document's kind is cached. A missing
        /// kind is looked up from the document id, and a kind that still cannot be found raises
        /// VrstaDokumentaException.
        /// </summary>
        protected internal virtual void UcitajKalkulativneElementeDokumenta(IDocument doc)
        {
            long fk_vd = -1;
            if (doc.VrstaDokumenta == null)
                doc.VrstaDokumenta = VrstaDokumentaBroker.Instance().NadjiPoDokumentID(doc.Id);            
            if (doc.VrstaDokumenta == null)
                throw new VrstaDokumentaException();
            fk_vd = doc.VrstaDokumenta.Id;
            // Returns early for a cached kind, including one cached as null, so the queries below
            // run at most once per kind.
            if (kalkulativniElementi.ContainsKey(fk_vd)) return;

            // String.Format fills {0} with the active company id and {1} with the kind id.
            string upit = "select pk_id from r_vrstaDokumentSet WHERE P_TAB = (galromex.dbo.fn_GetPtab({0},'r_vrstaDokumentSet')) AND fk_s_vrstaDokument = {1}";
            DataSet elementi = null;
            // The element-set query runs only when no transaction is held in transakcija.
            if (transakcija == null)
                elementi = IzvrsiOpstiUpit(string.Format(upit, AktivnoPreduzece.ID, fk_vd));
            DataTable tabelaElemenata = GetTabeluIzDataSeta(elementi);
            DataTable dt = null;
            // Only the first pk_id returned is used, and any further matching set rows are
            // ignored. An empty result leaves dt null, and that null is cached.
            if (tabelaElemenata.Rows.Count > 0)
            {
                long id_elementa = Convert.ToInt64(tabelaElemenata.Rows[0][0]);
                DataSet ds = (DataSet)IzvrsiStoredProceduru(NazivBaze, "sp_VratiVrstaDokumentKalElementSet",
                    AktivnoPreduzece.ID, AktivanJezik.ID, id_elementa);
                dt = GetTabeluIzDataSeta(ds);
                // A set id that yields no table raises KalkulativniElementiException before
                // anything is cached, so the next call queries again.
                if (dt == null)
                    throw new KalkulativniElementiException();
            }
            // Hashtable.Add throws ArgumentException on a duplicate key; the ContainsKey check
            // above means each kind reaches this line once.
            kalkulativniElementi.Add(fk_vd, dt);
        }

        #region IBroker Members

        /// <summary>
        /// Returns the calculation elements with values for one document item. The stored procedure
        /// runs through the broker br passed in, not through this instance.
        /// </summary>
        public virtual object GetKalkulativneElementeSaVrednostima(IBroker br, params object[] parametri)
        {
            // An empty argument list throws ArgumentNullException. The first argument must be
            // exactly a StavkaDokumenta: the check compares runtime types, so a subclass is
            // rejected as well.
            if (parametri.Length == 0) throw new ArgumentNullException();
            if (parametri[0].GetType() != typeof(StavkaDokumenta))
                throw new ArgumentException("Tip koji je prosledjen kao parametar ne odgovara trazenom. \nProsledjeni parametar je tipa " +
                    parametri[0].GetType() + "\nOčekivani tip:" + typeof(StavkaDokumenta).ToString());
            StavkaDokumenta stavka = (StavkaDokumenta)parametri[0];
          
            try
            {
                // An unsaved item with Id -1 is sent as null. The item's document needs a kind and
                // an organizational unit, and the item needs an article, or building the arguments
                // throws NullReferenceException. The time argument is taken when the call is made.
                DataSet ds = (DataSet)br.IzvrsiStoredProceduru(NazivBaze, "sp_VratiVrstaDokumentKalElementSet1",
                    AktivnoPreduzece.Sifra, AktivanJezik.ID,
                    stavka.Dokument.VrstaDokumenta.Id,
                    stavka.Id == -1 ? null : (object)stavka.Id,
                    AktivnaGodina.ID, stavka.Dokument.GetTipDokumenta, 139,
                    stavka.Dokument.OrganizacionaJedinica.Id, stavka.Artikal.Sifra,
                    DateTime.Now, 104);
                return GetTabeluIzDataSeta(ds);


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

       
        

        /// <summary>
        /// Returns one page of documents for the given document's type and kind, as a table named
        /// SpisakDokumenata. prms[0] must be an IDocument and prms[1] a boxed int, or the casts
        /// throw InvalidCastException.
        /// </summary>
        public object GetSkupDokumenata(IBroker br, params object[] prms)
        {
            try
            {
                IDocument doc = (IDocument)prms[0];
                long orgJed = doc.GetTipDokumenta;
                long fk_vd = doc.VrstaDokumenta.Id;
                int brojUcitanih = (int)prms[1];
                IDbDataParameter[] prm = ParametarFactory.KreirajPageRTDokument(orgJed,
                    fk_vd, this, 0, "d", 0);
                DataSet ds = ((BrokerOpsta)this).IzvrsiStoredProceduru("sp_PageRT_Dokument", prm);
                DataTable dt = GetTabeluIzDataSeta(ds);
                dt.TableName = "SpisakDokumenata";
                // When the page has rows and an id column, the last row's id goes into the static
                // BrokerApstraktna.poslednjiID, which every broker shares. An empty page leaves it
                // unchanged.
                if (dt.Rows.Count > 0)
                {
                    if (dt.Columns.Contains("id") == true)
                        BrokerApstraktna.poslednjiID = Convert.ToInt64(dt.Rows[dt.Rows.Count - 1]["id"]);
                }
                return dt;

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

       


        /// <summary>
        /// Works like GetSkupDokumenata but with the per-user parameter set and procedure, and the
        /// returned table's default view cannot be used to add, edit or delete rows.
        /// </summary>
        public object GetSkupDokumenataZaAktivnogKorisnika(IBroker br, params object[] prms)
        {
            try
            {
                IDocument doc = (IDocument)prms[0];
              
                long orgJed = doc.GetTipDokumenta;
                long fk_vd = doc.VrstaDokumenta.Id;
                int brojUcitanih = (int)prms[1];
                IDbDataParameter[] prm = ParametarFactory.KreirajPageRTDokumentZaKorisnika(orgJed,
                    fk_vd, this, 0, "d", 0);
                DataSet ds = ((BrokerOpsta)this).IzvrsiStoredProceduru("sp_PageRT_Dokument_ZaKorisnika", prm);
                DataTable dt = GetTabeluIzDataSeta(ds);
                dt.TableName = "SpisakDokumenata";
                if (dt.Rows.Count > 0)
                {
                    if (dt.Columns.Contains("id") == true)
                        BrokerApstraktna.poslednjiID = Convert.ToInt64(dt.Rows[dt.Rows.Count - 1]["id"]);
                }
                if (dt != null)
                {
                    dt.DefaultView.AllowNew = false;
                    dt.DefaultView.AllowEdit = false;
                    dt.DefaultView.AllowDelete = false;
                }
                return dt;

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }



        /// <summary>
        /// Runs sp_PageZalihaStavkaDok1 with parameters built from the document in parametri[0] and
        /// the broker br. It returns the first table with its default view closed to adding,
        /// editing and deleting.
        /// </summary>
        public object GetStavkeDokumenta(IBroker br, params object[] parametri)
        {
            try
            {
                IDbDataParameter[] prmi = ParametarFactory.KreirajPrmPageZalihaStavkaDok1((IDocument)parametri[0], br);
                DataSet ds = null;
                ds = ((BrokerOpsta)this).IzvrsiStoredProceduru("sp_PageZalihaStavkaDok1", prmi);
                DataTable dt = GetTabeluIzDataSeta(ds);
                if (dt != null)
                {
                    dt.DefaultView.AllowNew = false;
                    dt.DefaultView.AllowDelete = false;
                    dt.DefaultView.AllowEdit = false;
                }
                return dt;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            
        }

        #endregion
    }
}
