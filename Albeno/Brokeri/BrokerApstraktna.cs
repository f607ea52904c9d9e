/*
 * Base class for brokers that read rows of one SQL Server table into domain objects. Queries are
 * built as text and run through SqlHelper, on the shared transaction when one is set and on the
 * shared connection otherwise. Each row goes through LoadRowIntoObject, which creates the object
 * via the subclass, fills the common columns and then lets the subclass fill the rest. Loading a
 * row also records which inactivity column the table uses, and the next query built by
 * NadjiPodatakPoSifri or NadjiPoIDOpstaSveAktivne filters on that column.
 */
using System;
using Albeno.DomenskiModel.Interfejsi;
using System.Collections;
using System.Data.SqlClient;
using Albeno.Brokeri.Helper;
using System.Data;
using Albeno.Systems;
using Albeno.Systems.ErrorHandling;
using Albeno.PoslovneKlase;

namespace Albeno.Brokeri
{
    /// <summary>
    /// Oocekuju se samo konkretne metode za nalazenje.
    /// Ostalu implementaciju vrse konkretni brokeri.
    /// </summary>
    public abstract class BrokerApstraktna : BrokerOpsta
    {
        private const string MSG_USPOSTAVI_VEZU = "Veza sa bazom nije uspostavljena.\nPrvo se prijavite na sistem.";
        private const string NAZIV_BAZE_PODATAKA = "Galromex";
        protected const int podrazumevanaKolicinaPodataka = 100;
        /// <summary>
        /// Static, so it is shared by every broker instance; GetSkupPodataka sets it to the Id of
        /// the last object it loaded.
        /// </summary>
        protected static long poslednjiID = 0;
        protected static bool ucitajStavkeDokumenta = true;

        /// <summary>
        /// Table name that subclasses supply; every query built here selects from it.
        /// </summary>
        protected abstract string NazivTabele { get; }

        protected const string S_NEAKTIVAN = "s_neaktivan";
        protected const string NEAKTIVNOST = "neaktivnost";
        protected const string S_NEAKTIVNOST = "s_neaktivnost";

        protected const string D_INS = "D_Ins";						//naziv polja koje predstavlja datum kreiranja objekta. 
        protected const string D_UPD = "D_Upd";						//naziv polja koje predstavlja datum modifikacije objekta.
        protected const string P_TAB = "p_Tab";
        protected const string SIFRA_EKS = "Sifra_Eksterna";
        protected const string SIFRA_INTERNA = "Sifra_Interna";
        
        protected string PK_ID = "pk_id";
        protected string K_INS = "K_Ins";
        protected string K_UPD = "K_Upd";
        protected string SIFRA = "sifra";

        /// <summary>
        /// Starts as s_neaktivan and is switched by LoadRowIntoObject to whichever inactivity
        /// column the loaded row has, so the filter used by the lookups follows the last row read.
        /// </summary>
        protected string S_NEAKTIVAN_AKTUELNO_POLJE = S_NEAKTIVAN;

        public BrokerApstraktna()
        {
            S_NEAKTIVAN_AKTUELNO_POLJE = S_NEAKTIVAN;
        }

        /// <summary>
        /// Ucitava u objekat iz data replecord-a
        /// </summary>

        protected abstract void UcitajVrstuUObjekatKonkretna(DataRow dr, ref IDomenskiObjekat domObj);


        protected abstract IDomenskiObjekat CreateDomainObject();
                

        /// <summary>
        /// Returns the single active row with the given sifra, or null when none matches.
        /// </summary>
        public override IDomenskiObjekat NadjiPodatakPoSifri(object sifraPodatka)
        {
            try
            {
                // Only a boxed long is placed in the SQL unquoted; any other type, even int, takes
                // the string branch, so 5 as an int becomes sifra = '5'.
                if (typeof(long) == sifraPodatka.GetType())
                {
                    long sifraDokumenta = (long)sifraPodatka;
                    string qryNadjiDokumentePoStatusu = string.Format("SELECT * FROM {0} WHERE sifra = {1} AND " + S_NEAKTIVAN_AKTUELNO_POLJE + "=0", NazivTabele, sifraDokumenta);
                    return IzvrsiUpit(qryNadjiDokumentePoStatusu);
                }

                // Doubling single quotes keeps the value inside the quoted literal, so A'B is
                // written as 'A''B'.
                string sifra = sifraPodatka.ToString().Replace("'", "''");
                string qryNadjiDokumenteBySifra = string.Format("SELECT * FROM {0} WHERE sifra = '{1}' AND " + S_NEAKTIVAN_AKTUELNO_POLJE + "=0 ", NazivTabele, sifra);
                return IzvrsiUpit(qryNadjiDokumenteBySifra);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// prms[0] must be an IDocument, whose type and the Id of its kind become the paging
        /// parameters of sp_PageRT_Dokument.
        /// </summary>
        public override DomenskiObjekatList GetSkupPodataka(int kolicinaPodataka, params object[] prms)
        {
            long tipDokumenta = ((IDocument)prms[0]).GetTipDokumenta;

            long vrstaDokumenta = ((IVrednosniObjekat)((IDocument)prms[0]).VrstaDokumenta).Id;

            IDbDataParameter[] parametri;

            parametri = ParametarFactory.KreirajPageRTDokument(tipDokumenta, vrstaDokumenta, this);

            DataSet ds = IzvrsiStoredProceduru("sp_PageRT_Dokument", parametri);
            
            DataTable dt = GetTabeluIzDataSeta(ds);
            DomenskiObjekatList result = new DomenskiObjekatList();

            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    IDomenskiObjekat novi = LoadRowIntoObject(dr);
                    // A row whose sifra column is NULL is loaded with Sifra -1 and is left out of
                    // the result.
                    if (novi.Sifra == -1)
                    {
                        continue;
                    }
                    if (novi != null)
                        result.Add(novi);
                }

            }

            // Remembers the Id of the last object in the page; an empty page leaves the previous
            // value in place.
            if (result.Count > 0)
                poslednjiID = ((IVrednosniObjekat)result[result.Count - 1]).Id;


            return result;

        }
        
        /// <summary>
        /// Returns false only when no connection exists; a connection that is not open is opened
        /// here, and an error from Open is rethrown to the caller.
        /// </summary>
        public bool isConnected()
        {
            if (konekcija == null)
            {
                return false;
            }
            if (konekcija.State != ConnectionState.Open)
            {
                try
                {
                    konekcija.Open();
                    return true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return true;
        }

        /// <summary>
        /// Maps every row of the first table, including rows with Sifra -1, which GetSkupPodataka
        /// would leave out.
        /// </summary>
        private ArrayList LoadFoundedData(DataSet ds)
        {
            ArrayList objekti = new ArrayList();
            DataTable dtResult = ds.Tables[0];

            if (dtResult.Rows != null)
            {

                foreach (DataRow dr in dtResult.Rows)
                {
                    IDomenskiObjekat nov = LoadRowIntoObject(dr);
                    objekti.Add(nov);
                }
            }

            return objekti;
        }

        /// <summary>
        /// Creates the object through CreateDomainObject and fills each common column only when the
        /// result set has it and the value is not NULL, so the same code serves tables with
        /// different shapes.
        /// </summary>
        protected virtual IDomenskiObjekat LoadRowIntoObject(DataRow dr)
        {
            try
            {
                IDomenskiObjekat o = CreateDomainObject();

                if (dr.Table.Columns.Contains(PK_ID))
                    if (!dr.IsNull(PK_ID)) ((IVrednosniObjekat)o).Id = Convert.ToInt64(dr[PK_ID]);


                // If a row has more than one of these three columns, the last one checked decides
                // both Neaktivan and the field that later queries filter on.
                if (dr.Table.Columns.Contains(S_NEAKTIVAN))
                {
                    S_NEAKTIVAN_AKTUELNO_POLJE = S_NEAKTIVAN;
                    if (!dr.IsNull(S_NEAKTIVAN_AKTUELNO_POLJE)) o.Neaktivan = Convert.ToInt16(dr[S_NEAKTIVAN_AKTUELNO_POLJE]);
                }
                if (dr.Table.Columns.Contains(NEAKTIVNOST))
                {
                    S_NEAKTIVAN_AKTUELNO_POLJE = NEAKTIVNOST;
                    if (!dr.IsNull(NEAKTIVNOST)) o.Neaktivan = Convert.ToInt16(dr[NEAKTIVNOST]);
                }
                if (dr.Table.Columns.Contains(S_NEAKTIVNOST))
                {
                    S_NEAKTIVAN_AKTUELNO_POLJE = S_NEAKTIVNOST;
                    if (!dr.IsNull(S_NEAKTIVNOST)) o.Neaktivan = Convert.ToInt16(dr[S_NEAKTIVNOST]);
                }

                if (dr.Table.Columns.Contains(D_INS))
                {
                    if (!dr.IsNull(D_INS)) o.DatumInsert = Convert.ToDateTime(dr[D_INS]);
                }

                if (dr.Table.Columns.Contains(D_UPD))
                {
                    if (!dr.IsNull(D_UPD)) o.DatumUpdate = Convert.ToDateTime(dr[D_UPD]);
                }


                // A NULL sifra becomes -1; a non-NULL value is copied only when the column is
                // Int32, and with any other column type Sifra keeps the value the new object
                // starts with.
                if (dr.Table.Columns.Contains(SIFRA))
                {
                    int columnIndex = dr.Table.Columns.IndexOf(SIFRA);
                    if (dr.IsNull(SIFRA)) o.Sifra = -1;
                    else
                    {
                        if (dr.Table.Columns[columnIndex].DataType == typeof(Int32))
                        {
                            o.Sifra = Convert.ToInt64(dr[SIFRA]);
                        }
                    }
                }

                // Loads the inserting user through the user broker, except for rows of
                // s_KorisnikApl; a NULL K_Ins value makes Convert throw, and the catch below logs
                // it and rethrows.
                if (dr.Table.Columns.Contains(K_INS) && NazivTabele!="s_KorisnikApl")
                    o.KorisnikInsert = KorisnikAplikacijeBroker.Instance().NadjiPoID(Convert.ToInt64(dr[K_INS]));
                o.JeMaterijalizovan = true;
                // Runs last, so the subclass sees the common fields already set and can overwrite
                // them.
                UcitajVrstuUObjekatKonkretna(dr, ref o);

                return o;
            }
            catch (Exception ex)
            {
                LastError.LogWarningUEventLog("LoadRowIntoObject: "+ ex.Message +"  Detalji:"+ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// uslov is placed verbatim after WHERE, so it must be a complete SQL condition; sifra = 5
        /// gives SELECT * FROM &lt;table&gt; WHERE sifra = 5.
        /// </summary>
        protected ArrayList FindAllByCondition(string uslov)
        {

            ArrayList objekti = new ArrayList();

            try
            {
                string bazaTabela = NazivTabele;
                string qryVratiPoziciteID = string.Format("SELECT * FROM {0} WHERE {1} ", bazaTabela, uslov);

                DataSet ds = IzvrsiOpstiUpit(qryVratiPoziciteID);
                if (ds != null)
                    objekti = LoadFoundedData(ds);
            }
            catch (Exception ex)
            {
                LastError.LogWarningUEventLog("FindAllByCondition - " + ex.Message +"  "+ex.StackTrace);
                throw ex;
            }

            return objekti;
        }

        /// <summary>
        /// Checks the connection first, then runs the query inside trans when one is given and on
        /// the shared connection otherwise.
        /// </summary>
        protected ArrayList FindAllByCondition(SqlTransaction trans, string uslov)
        {

            if (!isConnected())
            {
                throw new ApplicationException(MSG_USPOSTAVI_VEZU);
            }
            ArrayList objekti = new ArrayList();


            try
            {
                string bazaTabela = NazivTabele;
                string qryVratiPoziciteID = string.Format("SELECT * FROM {0} WHERE {1} ", bazaTabela, uslov);
                DataSet ds = trans != null
                    ? SqlHelper.ExecuteDataset(trans, CommandType.Text, qryVratiPoziciteID)
                    : SqlHelper.ExecuteDataset(BrokerOpsta.konekcija, CommandType.Text, qryVratiPoziciteID);
                if (ds != null)
                    objekti = LoadFoundedData(ds);

            }
            catch (Exception ex)
            {
                LastError.LogWarningUEventLog("FindAllByCondition : " + ex.Message + " Detalji: " + ex.StackTrace);
                throw ex;
            }
            return objekti;
        }

        #region SP

        /// <summary>
        /// True when a first table exists, even if that table has no rows.
        /// </summary>
        protected bool DataSetImaPodataka(DataSet ds)
        {
            if (ds == null)
            {
                return false;
            }
            if (ds.Tables == null)
            {
                return false;
            }
            if (ds.Tables.Count == 0 || ds.Tables[0] == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fetches the procedure's parameters, lets the subclass fill them from domObj, and returns
        /// the result set, or null when no table came back.
        /// </summary>
        protected DataSet IzvrsiStoredProceduru(string nazivSP, IDomenskiObjekat domObj)
        {
            try
            {
                IDbDataParameter[] parametri = GetSpParametreSet(konekcija, nazivSP);

                // The cast yields null if the array is not a SqlParameter array, and the hook then
                // receives null.
                NapuniParametreKonkretnimVrednostima(parametri as SqlParameter[], domObj);

                DataSet ds = null;
                if (transakcija != null)
                {
                    // Commands on the shared transaction are run one at a time by locking the
                    // transaction object; IzvrsiUpit locks the same object.
                    lock (transakcija)
                    {
                        ds = SqlHelper.ExecuteDataset(transakcija, nazivSP, parametri);
                    }
                }
                else
                    ds = SqlHelper.ExecuteDataset(konekcija, nazivSP, parametri);

                if (DataSetImaPodataka(ds))
                    return ds;

                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Hook that does nothing by default; subclasses override it to set parameter values before
        /// the procedure runs.
        /// </summary>
        protected virtual void NapuniParametreKonkretnimVrednostima(SqlParameter[] sqlParametri, IDomenskiObjekat domObj)
        {
        }

        /// <summary>
        /// Returns the first table, or null when the set has no tables.
        /// </summary>
        protected DataTable GetTabeluIzDataSeta(DataSet ds)
        {
            if (ds.Tables.Count == 0)
            {
                return null;
            }
            if (DataSetImaPodataka(ds))
            {
                return ds.Tables[0];
            }

            return null;
        }

        #endregion


        #region SERVICE

        #region NadjiPoID

        /// <summary>
        /// For id 42 with the field s_neaktivan, the text becomes SELECT * FROM
        /// [Galromex].dbo.&lt;table&gt; WHERE pk_id= 42  AND s_neaktivan = 0, so inactive rows are
        /// not found.
        /// </summary>
        protected override IDomenskiObjekat NadjiPoIDOpstaSveAktivne(long id)
        {

            try
            {
                string uslov = " AND " + S_NEAKTIVAN_AKTUELNO_POLJE + " = 0";

                string qryNadjiPoID = "SELECT * FROM [" + NazivBaze + "].dbo." + NazivTabele + " WHERE " + PK_ID + "= {0} ";
                qryNadjiPoID = string.Format(qryNadjiPoID, id.ToString());
                string xQueryNadjiPoSifri = string.Empty;

                xQueryNadjiPoSifri = xQueryNadjiPoSifri + qryNadjiPoID;
                // The inactivity filter is appended only when a field name is set.
                if (S_NEAKTIVAN_AKTUELNO_POLJE.Length > 0) xQueryNadjiPoSifri = xQueryNadjiPoSifri + uslov;
                return IzvrsiUpit(xQueryNadjiPoSifri);
            }
            catch (Exception ex)
            {
                LastError.LogWarningUEventLog(ex.Message + " Detalji: " + ex.StackTrace);
                throw ex;
            }

        }

        /// <summary>
        /// Same lookup with no inactivity filter, so inactive rows are returned as well.
        /// </summary>
        protected IDomenskiObjekat NadjiPoIDOpsta(long id)
        {

            try
            {
                string qryNadjiPoID = "SELECT * FROM [" + NazivBaze + "].dbo." + NazivTabele + " WHERE " + PK_ID + "= {0}";
                qryNadjiPoID = string.Format(qryNadjiPoID, id.ToString());
                return IzvrsiUpit(qryNadjiPoID);
            }
            catch (Exception ex)
            {
                LastError.LogWarningUEventLog("NadjiPoIDOpsta : " + ex.Message + " Detalji: " + ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// Runs the query and maps only the first row of the first table; when there are no rows it
        /// returns null, and any further rows are ignored.
        /// </summary>
        protected override IDomenskiObjekat IzvrsiUpit(string qryNadji)
        {
            try
            {


                DataSet ds = null;

                if (transakcija == null)
                    ds = SqlHelper.ExecuteDataset(konekcija, CommandType.Text, qryNadji);
                else
                    lock (BrokerOpsta.transakcija)
                    {
                        ds = SqlHelper.ExecuteDataset(transakcija, CommandType.Text, qryNadji);
                    }

                DataTable dt = null;

                if (ds != null)
                {
                    dt = ds.Tables[0];
                    if (dt.Rows == null) return null;
                    if (dt.Rows.Count > 0)
                    {

                        IDomenskiObjekat novi = LoadRowIntoObject(dt.Rows[0]);
                        if (novi != null) novi.JeMaterijalizovan = true;

                        return novi;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return null;
        }

        #endregion

        /// <summary>
        /// Gives the database name that the Id lookups put in front of the table name.
        /// </summary>
        protected override string NazivBaze
        {
            get
            {
                return NAZIV_BAZE_PODATAKA;
            }
        }

        #endregion
    }
}
