/*
 * Keeps one SQL Server connection and at most one transaction in static fields that every broker
 * instance shares, and runs stored procedures, text queries and SQL functions against them.
 * IBroker.OtvoriKonekciju builds the connection from configuration and the active database user,
 * and each change in connection status is pushed to the registered observers. The data methods use
 * the open transaction when there is one and the bare connection otherwise. So ZapocniTransakciju
 * must follow a successful open, and PotvrdiTransakciju or PonistiTransakciju clear the
 * transaction again. Many virtual members here only throw NotImplementedException or return
 * placeholder results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Text ;

using Albeno.PoslovneKlase;
using Albeno.DomenskiModel;
using Albeno.DomenskiModel.Interfejsi;
using Albeno.Systems;
using Albeno.Systems.Enums;
using Albeno.Systems.Brokeri.Interfejsi;
using Albeno.Systems.Exceptions;
using Albeno.Systems.DAL;
using Albeno.Brokeri.Helper;
using Albeno.Systems.Configurations ;

namespace Albeno.Brokeri
{
    /// <summary>
    /// Because konekcija and transakcija are static, opening, closing or starting a transaction
    /// through any instance changes what every other instance uses.
    /// </summary>
    public class BrokerOpsta : IBroker 
    {
        /// <summary>
        /// Placeholders: {0} is the full procedure name and {1} is the procedure's parameter count,
        /// which includes the return value. {2} is the number of values passed after the database
        /// and procedure names.
        /// </summary>
        private const string 
            BROJ_PRM_SP_NE_ODGOVARA_BROJU_PRM_VREDNOSTI 
            = "Broj parametara u uskladistenoj procedure ne odgovara broju prosledjenih vrednosti.\n " +
                "Broj prosledjenih parametara u proceduri {0} je {1}. " +
                "\nBroj prosledjenih parametara je : {2}";

        /// <summary>
        /// Default owner that DBOwner returns and that goes into stored procedure names through
        /// DBOwnerSaTackama.
        /// </summary>
        private const string DB_OWNER_DBO = "dbo";

        /// <summary>
        /// Lista observera konekcije.
        /// </summary>
        private static ArrayList listaObservera = new ArrayList();

        /// <summary>
        /// A null field means not connected. JeKonektovan and the observer notifications test only
        /// for null, not State, so a closed but kept connection still counts as connected.
        /// </summary>
        protected static SqlConnection konekcija = null;
        /// <summary>
        /// While this is non-null, every data method runs its command through it. Only commit,
        /// rollback or the static ZatvoriKonekciju set it back to null.
        /// </summary>
        protected static SqlTransaction transakcija;

        /// <summary>
        /// Vraca aktivnu konekciju. Ukoliko ne postoji aktivna konekcija baca se izuzetak.
        /// </summary>
        public static SqlConnection AktivnaKonekcija
        {
            get
            {
                // Throws rather than handing back null, unlike the Konekcija property.
                if(konekcija == null)
                    throw new InvalidOperationException("Konekcija nije prethodno uspostavljena. \n"         +
                                                        "Uspostavite prethodno konekciju na bazu.");
                return konekcija;
            }
        }
        /// <summary>
        /// Dodaje observera. Observeri se koriste za promenu statusa
        /// konektovanosti sa bazom.
        /// </summary>
        /// <param name="obs">obs</param>
        public static void UbaciObservera(IKonekcijaKreiranaObserver obs)
        {
            // Adding an observer notifies every observer at once, the new one included, so it
            // learns the current status without waiting for the next change.
            listaObservera.Add(obs);
            ObavestiObservere();
        }

        /// <summary>
        /// Izbacuje observera
        /// </summary>
        /// <param name="obs">obs</param>
        public static void IzbaciObservera(IKonekcijaKreiranaObserver obs)
        {
            // Observers are compared by reference. Only the first match is removed, and an
            // observer that is not in the list is ignored.
            for (int i = 0; i < listaObservera.Count; i++)
            {
                IKonekcijaKreiranaObserver observer =
                    (IKonekcijaKreiranaObserver)listaObservera[i];

                if (observer == obs)
                {
                    // Removing inside the loop is harmless because the method returns right after.
                    listaObservera.Remove(observer);
                    return;
                }
            }
        }
        protected virtual IDomenskiObjekat IzvrsiUpit(string upit)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// IBroker.NadjiPodatakPoID ends up here, so lookup by ID works only in a class that
        /// overrides this.
        /// </summary>
        protected virtual IDomenskiObjekat NadjiPoIDOpstaSveAktivne(long idObjekta)
        {
            throw new NotImplementedException();
        }
        
        /// <summary>
        /// A null table throws, while an empty table gives null; the DataSet overload below returns
        /// null for a null argument instead.
        /// </summary>
        public static DataRow GetPrvuVrstu(DataTable tbl)
        {
            if( tbl == null )
                throw new ArgumentNullException("tbl");
            if( tbl.Rows.Count > 0 )
                return tbl.Rows[ 0 ];
            else 
                return null;
        }
        /// <summary>
        /// Only the first table is looked at. A null set, a set without tables and an empty first
        /// table all give null.
        /// </summary>
        public static DataRow GetPrvuVrstu(DataSet ds)
        {
            if( ds == null )
                return null;
            if( ds.Tables.Count > 0 )
                if( ds.Tables[ 0 ].Rows.Count  > 0 )
                    return ds.Tables[ 0 ].Rows[ 0 ];
            return null;
        }
        /// <summary>
        /// Govori da li postoji konekicja sa bazom. Konekcija mora postojati
        /// kako bi se izvrsile posledne metode
        /// </summary>
        public static bool JeKonektovan   
        { get { return ( konekcija != null ) ; } }

        /// <summary>
        /// Three cases: with no connection object one is created and opened; an open connection is
        /// left alone; an existing connection that is not open is opened again.
        /// </summary>
        void IBroker.OtvoriKonekciju()
        {
            // Read before the try, so a configuration failure propagates without touching
            // konekcija or the observers.
            string conString = AppSettingsHelper.GetConnStringIzConfigFajla();

            try
            {
                if (konekcija == null)
                {
                    // KreirajKonekcijuNaBazu catches its own open failures, clears konekcija and
                    // rethrows them wrapped in its own exception type.
                    KreirajKonekcijuNaBazu(conString);
                    return;
                }
                try
                {
                    if (konekcija.State == ConnectionState.Open)
                        return;
                    // Reopens the same object. Any failure here is replaced by
                    // ConnectionOpenFailedException and the original error is dropped.
                    konekcija.Open();

                }
                catch
                {
                    throw new Systems.Exceptions.ConnectionOpenFailedException();
                }
            }
            catch (SqlException ex)
            {

                // After a SqlException no connection object is left, so JeKonektovan turns false
                // and observers are told before the exception is rethrown.
                konekcija = null;
                ObavestiObservere();
                throw ex;
            }
        }
        /// <summary>
        /// Kreira konekciju na bazu
        /// </summary>
        /// <param name="conString">connection string</param>
        private void KreirajKonekcijuNaBazu(string conString)
        {
            // The configured string is a format pattern: {0} receives the active database user's
            // name and {1} that user's password, both from Init.AktivanKorisnikBaze.
            string connectionString =
                String.Format(
                conString,
                Init.AktivanKorisnikBaze.KorisnickoIme,
                Init.AktivanKorisnikBaze.KorisnickaSifra)  ;
            konekcija = new SqlConnection(connectionString);
            if (konekcija != null)
            {
                try
                {
                    konekcija.Open();
                    // The handler is attached only after Open succeeds. A later reopen through
                    // IBroker.OtvoriKonekciju reuses the same object, so the handler is attached
                    // once per created connection.
                    konekcija.InfoMessage 
                        += new SqlInfoMessageEventHandler(konekcija_InfoMessage);
                    // Observers hear true only once the connection is actually open.
                    ObavestiObservere();
                }
                catch (Exception ex)
                {
                    // Cleared first so JeKonektovan reports false after the failure.
                    konekcija = null;
                    // The server names from SqlServerHelper go one per line into the message, and
                    // the original exception is kept as the inner exception.
                    String[] servers = SqlServerHelper.GetServers();
                    StringBuilder sb = new StringBuilder();
                    for ( int i = 0; i < servers.Length; i++ )
                    {
                        sb.Append( "\n" + servers[ i ] );
                    }
                    throw new GalromexException( "Otvaranje konekcije na serveru :\n"
                                        + AppSettingsHelper.NazivServera 
                                        + "\nMoguca lista servera je :" + sb.ToString(), ex);
                }
            }
        }
        // Vraca se string sa tackom
        private string DBOwnerSaTackama
        {
            // Placed between the database name and the procedure name. With the default owner,
            // "Galromex" and "sp_X" give "Galromex.dbo.sp_X".
            get { return "." + DBOwner + "."; }
        }

        /// <summary>
        /// Owner used in stored procedure names. IzvrsiSqlFunkcija and IzvrsiSqlFunkcijuEx write
        /// "dbo" themselves and do not read this.
        /// </summary>
        protected virtual string DBOwner
        {
            get {
                return DB_OWNER_DBO ;
            }
        }
        /// <summary>
        /// Throws in this class, and no member here reads it.
        /// </summary>
        protected virtual string NazivBaze
        {
            get {
                throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Only one transaction exists across all instances, and calling this again replaces the
        /// field. Debug.Assert works only in debug builds; in release a null connection throws
        /// inside the try, which turns it into PocetakTransakcijeException.
        /// </summary>
        public void ZapocniTransakciju()
        {
            Debug.Assert(konekcija != null, "Kreirajte prvo konekciju pre poziva ovoj metodi");

            try
            {
                // The transaction is begun with the fixed name Albeno_Transakcija.
                transakcija
                    = konekcija.BeginTransaction("Albeno_Transakcija");
            }
            catch
            {
                throw new PocetakTransakcijeException();
            }
        }

        public void PotvrdiTransakciju()
        {
            try
            {
                // Committing with no transaction open does nothing.
                if (transakcija!= null)
                {
                    transakcija.Commit();
                }
                // Reached only if Commit did not throw. After a failed commit the field still
                // holds the transaction.
                transakcija = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void PonistiTransakciju()
        {
            try
            {
                // Rolling back with no transaction open simply returns.
                if (transakcija == null)
                    return;
                transakcija.Rollback();
                transakcija = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Closes but keeps the connection object, so JeKonektovan stays true and
        /// IBroker.OtvoriKonekciju can reopen it. The transaction field is not cleared, unlike in
        /// the static ZatvoriKonekciju.
        /// </summary>
        void IBroker.ZatvoriKonekciju()
        {
            try
            {
                if (konekcija == null)
                    return;
                if (konekcija.State == ConnectionState.Open)
                {
                    konekcija.Close();
                    // Observers are told true here, because the notification tests konekcija for
                    // null and the object is kept.
                    ObavestiObservere();
                    return;
                }
                // Any other state, such as Connecting or Broken, falls through and nothing
                // happens.
                if (konekcija.State == ConnectionState.Closed)
                    return;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update, Obrisi, NadjiPodatakPoSifri, Insert and NovaSifra all throw in this class.
        /// </summary>
        public virtual int Update(IDomenskiObjekat domenskiObjekat)
        {
            throw new NotImplementedException("Metoda Update nije implementirana u klasi:"+
                GetType().ToString()  );
        }

        #region IBroker Members

        public virtual int Obrisi(IDomenskiObjekat domenskiObjekat)
        {
            throw new NotImplementedException("BrokerApstraktna.Obrisi");
        }

        IDomenskiObjekat IBroker.NadjiPodatakPoID(object idObjekta)
        {
            try
            {
                // The cast unboxes, so idObjekta must be a boxed long. A boxed int throws
                // InvalidCastException, which is rethrown unchanged.
                return NadjiPoIDOpstaSveAktivne((long)idObjekta);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public virtual IDomenskiObjekat NadjiPodatakPoSifri(object sifraPodatka)
        {
            throw new NotImplementedException();
        }

        public virtual int Insert(IDomenskiObjekat domenskiObjekat)
        {
            throw new NotImplementedException();
        }

        public virtual long NovaSifra
        {
            get { throw new NotImplementedException("Metoda NovaSifra nije implementirana"); }
        }

        /// <summary>
        /// Gives the shared connection as IDbConnection and may return null, unlike
        /// AktivnaKonekcija.
        /// </summary>
        public System.Data.IDbConnection Konekcija
        {
            get
            {
                return konekcija;
            }
            
        }

        /// <summary>
        /// The konekcija parameter hides the static field, so the connection passed in is the one
        /// used. The true argument makes the list include the return-value parameter in position 0,
        /// which the count checks and the fill loops from index 1 rely on.
        /// </summary>
        public IDbDataParameter[] GetSpParametreSet(IDbConnection konekcija, string nazivStoredProcedure)
        {
            try
            {
            return SqlHelperParameterCache.GetSpParameterSet(konekcija, nazivStoredProcedure, true);
}
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the DataSet boxed as object; GetVrednostStaticneStavke casts it back.
        /// </summary>
        public virtual object IzvrsiStoredProceduru(params object[] parametri)
        {
            try
            {
                // 0 je naziv baze
                // 1 je naziv stored procedure
                // 2..n su vrednosti parametara
                StringBuilder sb = new StringBuilder();
                // A null first entry throws NullReferenceException, and fewer than two entries
                // throw IndexOutOfRangeException; both are rethrown.
                sb.Append(parametri[0].ToString());
                sb.Append(DBOwnerSaTackama);
                sb.Append(parametri[1]);
                string nazivSp = sb.ToString();
                IDataParameter[] prms = GetSpParametreSet(konekcija, nazivSp);

                // The procedure's parameter list includes the return value, so it must have one
                // entry fewer than parametri. For example, ("Galromex", "sp_X", 5, 2) has 4 entries
                // and needs 3 parameters: the return value plus two inputs.
                if (prms.Length != parametri.Length - 1)
                    throw new ArgumentException(
                        string.Format(BROJ_PRM_SP_NE_ODGOVARA_BROJU_PRM_VREDNOSTI,
                        nazivSp, prms.Length, parametri.Length - 2));

                // i starts at 1 to skip the return-value slot. With ("db", "sp", 5, 2), 5 goes to
                // prms[1] and 2 to prms[2]. Values are matched by position, not by name, so their
                // order must follow the procedure's declaration.
                for (int i = 1, j = 2; j < parametri.Length; j++)
                    prms[i++].Value = parametri[j];

                // Locks on the shared transaction object, so callers in this process that also
                // lock it run their commands one at a time.
                if( transakcija != null )
                    lock( transakcija )
                    { return SqlHelper.ExecuteDataset(transakcija, nazivSp, prms); }
                else
                    return SqlHelper.ExecuteDataset(konekcija, nazivSp, prms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same name building, count check and positional fill as IzvrsiStoredProceduru, but
        /// returns the scalar result instead of a DataSet.
        /// </summary>
        public virtual object IzvrsiStoredProceduruSingleValue(params object[] parametri)
        {
            try
            {
                // 0 je naziv baze
                // 1 je naziv sp
                // 2..n su vrednosti parametara
                StringBuilder sb = new StringBuilder();
                sb.Append(parametri[0].ToString());
                sb.Append(DBOwnerSaTackama);
                sb.Append(parametri[1]);
                string nazivSp = sb.ToString();
                IDataParameter[] prms = GetSpParametreSet(konekcija, nazivSp);

                // Equals parametri.Length - 1: the values passed plus the return value. ("db",
                // "sp", 7) needs exactly 2 parameters.
                if (prms.Length != parametri.Length - 2 + 1 )
                    throw new ArgumentException(
                        string.Format(BROJ_PRM_SP_NE_ODGOVARA_BROJU_PRM_VREDNOSTI, 
                        nazivSp, prms.Length, parametri.Length - 2 ));

                for (int i = 1, j = 2; j < parametri.Length; j++)
                    prms[i++].Value = parametri[j];

                if (transakcija != null)
                    return SqlHelper.ExecuteScalar(transakcija, nazivSp, prms);
                else
                    return SqlHelper.ExecuteScalar(konekcija, nazivSp, prms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Both overloads return a new empty list whatever the arguments.
        /// </summary>
        public virtual DomenskiObjekatList GetSkupPodataka(int kolicinaPodataka, params object[] dopunskiParametri)
        {
            return new DomenskiObjekatList();
        }

        public virtual DomenskiObjekatList GetSkupPodataka(int kolicinaPodataka)
        {
            return new DomenskiObjekatList();
        }

        /// <summary>
        /// The caller supplies the full procedure name and the prepared parameters; nothing is
        /// counted or filled here.
        /// </summary>
        public DataSet IzvrsiStoredProceduru(string nazivSP, IDbDataParameter[] prms)
        {
            try
            {
                if (transakcija != null)
                    return SqlHelper.ExecuteDataset(transakcija, nazivSP, prms);
                return SqlHelper.ExecuteDataset(konekcija, nazivSP, prms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        #endregion

        /// <summary>
        /// Each message the server sends on this connection, such as PRINT output, is logged as
        /// TipLogEventa.InfoMsg with its number and text.
        /// </summary>
        private void konekcija_InfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            foreach (SqlError err in e.Errors)
                Systems.ErrorHandling.LastError.UbaciNoviLog(err.Number, err.Message, TipLogEventa.InfoMsg);
        }

        /// <summary>
        /// Passes true whenever a connection object exists, whether it is open or closed.
        /// </summary>
        private static void ObavestiObservere()
        {
            for (int i = 0; i < listaObservera.Count; i++)
            {
                IKonekcijaKreiranaObserver observer =
                    (IKonekcijaKreiranaObserver)listaObservera[i];
                observer.OnKonekcijaStatusPromenjen(konekcija != null);
            }
        }

        #region IBroker Members

        /// <summary>
        /// br and prms are not used. The fixed query takes the active row with the highest PK_ID
        /// and returns its first column as a string, or an empty string when there is none.
        /// </summary>
        public object VerzijaBaze(IBroker br, params object [] prms)
        {
            string pom = "SELECT TOP 1 verzijaBaze FROM Galromex_Sys.dbo.Verzija WHERE Neaktivnost = 0 ORDER BY PK_ID DESC";
            
            DataSet ds = transakcija != null
                ? SqlHelper.ExecuteDataset(transakcija, CommandType.Text, pom)
                : SqlHelper.ExecuteDataset(konekcija, CommandType.Text, pom);

            DataTable d = ds.Tables[0];
            if(d.Rows.Count > 0 )
                return d.Rows[0][0].ToString();
            return string.Empty;
        }

        #endregion
        #region metode utilities!!!

        /// <summary>
        /// Drops both the connection and the transaction references. Closing a SqlConnection rolls
        /// back any pending transaction. Observers then hear false; when there is no connection,
        /// nothing happens and nobody is notified.
        /// </summary>
        public static void ZatvoriKonekciju()
        {
            if (konekcija != null)
            {
                if (konekcija.State == ConnectionState.Open)
                    konekcija.Close();
                konekcija = null;
                transakcija = null;
                ObavestiObservere();
            }
        }

        /// <summary>
        /// Metoda koja dohvata nosioca kartice po prezimenu.
        /// </summary>
        /// <param name="prms">Prvi parametar je prezime vlasnika</param>
        /// <returns></returns>
        public object GetNosiocKartice(IBroker br, params object[] prms)
        {
            // Only prms[0] is used, as the surname text, and br is ignored. The result is the
            // DataSet boxed as object.
            IDbDataParameter[] prmsGet = ParametarFactory.KreirajGetNosiocKarticePoPrezimenu(this, prms[0].ToString());
            DataSet ds = transakcija != null
                ? SqlHelper.ExecuteDataset(transakcija, "sp_GetNosiocKarticePoPrezimenu", prmsGet)
                : SqlHelper.ExecuteDataset(konekcija, "sp_GetNosiocKarticePoPrezimenu", prmsGet);
            return ds;
        }

        /// <summary>
        /// Metoda koja vraca vrednost odredjene static stavke
        /// </summary>
        /// <param name="stavkaID">id staticne stavke iz tabele s_Staticnestavke</param>
        /// <returns></returns>
        public object GetVrednostStaticneStavke(int stavkaID, TipPovratneVrednostiStaticneStavke tipVrednosti)
        {
            // The -1 is always replaced or the default branch throws, so the procedure only ever
            // gets 1 (BF), 2 (EP), 3 (KS) or 4 (BV).
            object parametarTipVrednosti = - 1;
            switch (tipVrednosti)
            {
                case TipPovratneVrednostiStaticneStavke.BF:
                    parametarTipVrednosti = 1;
                    break;
                case TipPovratneVrednostiStaticneStavke.EP:
                    parametarTipVrednosti =  2;
                    break;
                case TipPovratneVrednostiStaticneStavke.KS:
                    parametarTipVrednosti = 3;
                    break;
                case TipPovratneVrednostiStaticneStavke.BV:
                    parametarTipVrednosti = 4;
                    break;
                default:
                    throw new ArgumentException("tipVrednosti nepoznat");
            }
            // Goes through the positional stored procedure path, so the procedure must declare
            // exactly two parameters besides its return value.
            DataSet ds = (DataSet)IzvrsiStoredProceduru("Galromex", "sp_GetStaticneStavkeKonfiguracija", stavkaID, parametarTipVrednosti);
            if (ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0][0];
            else
            {
                // With no rows the result is a boxed int -1; otherwise it is whatever type the
                // first column holds.
                return -1;
            }
        }
        /// <summary>
        /// Looks up the item's ID by name with a text query, then hands it to the int overload.
        /// </summary>
        public object GetVrednostStaticneStavke(string nazivStaticneStavke, TipPovratneVrednostiStaticneStavke tipVrednosti)
        {
            try
            {
                    object parametarTipVrednosti = -1;
                    switch (tipVrednosti)
                    {
                        case TipPovratneVrednostiStaticneStavke.BF:
                            parametarTipVrednosti = 1;
                            break;
                        case TipPovratneVrednostiStaticneStavke.EP:
                            parametarTipVrednosti = 2;
                            break;
                        case TipPovratneVrednostiStaticneStavke.KS:
                            parametarTipVrednosti = 3;
                            break;
                        case TipPovratneVrednostiStaticneStavke.BV:
                            parametarTipVrednosti = 4;
                            break;
                        default:
                            throw new ArgumentException("tipVrednosti nepoznat");
                    }
                    // Single quotes are doubled and a null name becomes an empty string, so O'Neil
                    // is sent as 'O''Neil'.
                    string strQ = "select fk_staticneStavke, parametar1 from galromex.dbo.s_StaticneStavkeKonfiguracija as ssk," +
                        "galromex.dbo.s_StaticneStavke as ss where ss.Naziv_Stavke ='" + (nazivStaticneStavke ?? string.Empty).Replace("'", "''") + "' and neaktivnost = 0 and ss.pk_id=ssk.fk_staticneStavke";
                        DataSet ds = null;
                    if(transakcija == null)
                        ds = SqlHelper.ExecuteDataset(konekcija, CommandType.Text, strQ);
                    else
                        ds = SqlHelper.ExecuteDataset(transakcija, CommandType.Text, strQ);
                    // A missing result set throws PodatakNijeNadjenException, but a result set
                    // with no rows returns -1.
                    if (ds.Tables.Count == 0)
                        throw new PodatakNijeNadjenException(string.Concat("Staticna stavka ", nazivStaticneStavke, " ne postoji definisana"));
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // When several rows match, the first row's fk_staticneStavke is used.
                        return GetVrednostStaticneStavke(Convert.ToInt32(ds.Tables[0].Rows[0][0]), tipVrednosti);                        
                    }
                    else
                    {
                        return -1;
                    }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Metoda koja vraca polja static konfiguracione stavke za odredjeni slog
        /// stdCodeConfigure
        /// </summary>
        /// <param name="staticnaStavkaKonfiguracijeID"></param>
        /// <returns></returns>
        public StaticnaStavka NadjiStaticnuStavkuKonfiguarije(long staticnaStavkaKonfiguracijeID)
        {
            try
            {
                // The long is formatted as a plain number. The table has no database prefix, so it
                // is read from the connection's current database.
                string strQ = String.Format("select * from s_StaticneStavkeKonfiguracija where fk_staticneStavke ={0}  AND neaktivnost = 0",
                    staticnaStavkaKonfiguracijeID);
                DataSet ds = null;
                if (transakcija == null)
                    ds = SqlHelper.ExecuteDataset(konekcija, CommandType.Text, strQ);
                else
                    ds = SqlHelper.ExecuteDataset(transakcija, CommandType.Text, strQ);
                if (ds.Tables.Count == 0)
                    throw new PodatakNijeNadjenException("Staticna stavka konfiguracije ID: "+ staticnaStavkaKonfiguracijeID+" ne postoji definisana");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    StaticnaStavka st = new StaticnaStavka();
                    // The one parametar1 value is copied into all five Parametar fields.
                    if (!dr.IsNull( "parametar1"))
                    {
                        st.Parametar = dr["parametar1"].ToString();
                        st.Parametar1 = st.Parametar;
                        st.Parametar2 = st.Parametar;
                        st.Parametar3 = st.Parametar;
                        st.Parametar4 = st.Parametar;
                    }
                    // Id gets the configuration row's own pk_id, not the foreign key that was
                    // passed in.
                    if(!dr.IsNull("pk_id"))
                        st.Id = Convert .ToInt64 ( dr["pk_id"]);

                    return st;
                }
                else
                {
                    // Null when no active row exists; a missing result set throws instead.
                    return null;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region Public methods

        /// <summary>
        /// Metoda koja izvrsava opsti upit prosledjen kao tekst
        /// </summary>
        /// <param name="tekstUpita">Tekst upita</param>
        /// <returns>Vraca dataset</returns>
        public DataSet IzvrsiOpstiUpit(string tekstUpita)
        {
            // The text runs exactly as given. A statement that returns no result set, such as an
            // UPDATE, gives null instead of an empty DataSet.
            DataSet ds = null;
            try
            {
                if (transakcija != null)
                    lock (transakcija)
                        ds = SqlHelper.ExecuteDataset(transakcija, CommandType.Text, tekstUpita);
                else
                    ds = SqlHelper.ExecuteDataset(konekcija, CommandType.Text, tekstUpita);
                if (ds.Tables.Count == 0)
                    return null;
            }
            catch
            {
                throw;
            }
            return ds;
        }
        #endregion
        /// <summary>
        /// Works like the string overload but takes the query text from prms[0] and ignores br.
        /// </summary>
        public object IzvrsiOpstiUpit(IBroker br, params object[] prms)
        {
            string strQ = prms[0].ToString();
            DataSet ds = null ;
            try
            {
                if( transakcija != null )
                    lock( transakcija )
                        ds = SqlHelper.ExecuteDataset(transakcija, CommandType.Text, strQ);
                else
                    ds = SqlHelper.ExecuteDataset(konekcija, CommandType.Text, strQ);
                if (ds.Tables.Count == 0)
                    return null;
            }
            catch
            {
                throw;
            }
            return ds;
        }
        /// <summary>
        /// Metoda koja izvrsava sql funkciju nad bazom
        /// </summary>
        /// <param name="nazivBaze">naziv baze</param>
        /// <param name="nazivFunkcije">naziv funkcije</param>
        /// <param name="parametriFunkcije">parametri funkcije kao lista integera</param>
        /// <param name="tipPovratneVrednosti">Tip povratne vrednosti - dataset ili  string</param>
        /// <returns></returns>
        public object IzvrsiSqlFunkciju(string nazivBaze, string nazivFunkcije, object[] parametriFunkcije, TipPovratneVrednostiFunkcije tipPovratneVrednosti)
        {
            // The function's parameter list comes from the parameter cache, and the values are
            // bound to those parameters. The Dataset type adds "* FROM" for a table-valued
            // function, as in "SELECT  * FROM db.dbo.fn  (@a,@b )".
            try
            {
                string imeStoreProcedure = nazivBaze + "." + "dbo" + "." + nazivFunkcije;
                SqlParameter[] prms = SqlHelperParameterCache.GetSpParameterSet((IDbConnection)konekcija, imeStoreProcedure);
                StringBuilder strQ = new StringBuilder();
                strQ.Append("SELECT ");
                if (tipPovratneVrednosti == TipPovratneVrednostiFunkcije.Dataset)
                    strQ.Append(" * FROM ");
                strQ.Append(imeStoreProcedure + " ");
                strQ.Append(" (");
                for (int i = 0; i < prms.Length; i++)
                {
                    // Values are taken by position. parametriFunkcije needs at least as many
                    // entries as the function has parameters, extra entries are ignored, and null
                    // is sent as DBNull.
                    prms[i].Value = parametriFunkcije[i] ?? DBNull.Value;
                    // The query refers to parameters by name, so it reads, for example, "SELECT
                    // Galromex.dbo.fn (@a,@b )".
                    strQ.Append(prms[i].ParameterName);
                    if (i < prms.Length - 1)
                    {
                        strQ.Append(",");
                    }
                }
                strQ.Append(" )");


                if (tipPovratneVrednosti == TipPovratneVrednostiFunkcije.String)
                {
                    // Runs inside the open transaction, if any. If several rows come
                    // back, the first column of the last row is returned, and null if there are
                    // none.
                    using (SqlDataReader idr = transakcija != null
                        ? SqlHelper.ExecuteReader(transakcija, CommandType.Text, strQ.ToString(), prms)
                        : SqlHelper.ExecuteReader(konekcija, CommandType.Text, strQ.ToString(), prms))
                    {
                        object povratnaVrednost = null;
                        while (idr.Read())
                        {
                            povratnaVrednost = idr.GetValue(0);
                        }
                        return povratnaVrednost;
                    }
                }
                // Any type other than String ends up here, and the full result comes back as a
                // DataSet.
                return transakcija != null
                    ? SqlHelper.ExecuteDataset(transakcija, CommandType.Text, strQ.ToString(), prms)
                    : SqlHelper.ExecuteDataset(konekcija, CommandType.Text, strQ.ToString(), prms);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Builds the same query as IzvrsiSqlFunkcija, but writes each value into the text as a
        /// quoted literal. The cached parameters only decide how many values are used.
        /// </summary>
        public object IzvrsiSqlFunkcijuEx(string nazivBaze, string nazivFunkcije, object[] parametriFunkcije, TipPovratneVrednostiFunkcije tipPovratneVrednosti)
        {
            try
            {
                string imeStoreProcedure = nazivBaze + "." + "dbo" + "." + nazivFunkcije;
                SqlParameter[] prms = SqlHelperParameterCache.GetSpParameterSet((IDbConnection)konekcija, imeStoreProcedure);
                StringBuilder strQ = new StringBuilder();
                strQ.Append("SELECT ");
                if (tipPovratneVrednosti == TipPovratneVrednostiFunkcije.Dataset)
                    strQ.Append(" * FROM ");
                strQ.Append(imeStoreProcedure + " ");
                strQ.Append(" (");
                for (int i = 0; i < prms.Length; i++)
                {
                    // Each value is turned into a string with its quotes doubled. For 5 and
                    // O'Brien the call reads ('5','O''Brien'), and a null value becomes an empty
                    // literal.
                    strQ.Append('\'' + Convert.ToString(parametriFunkcije[i]).Replace("'", "''") + '\'');
                    if (i < prms.Length - 1)
                    {
                        strQ.Append(",");
                    }
                }
                strQ.Append(" )");

                if (tipPovratneVrednosti == TipPovratneVrednostiFunkcije.String)
                {
                    using (SqlDataReader idr = transakcija != null
                        ? SqlHelper.ExecuteReader(transakcija, CommandType.Text, strQ.ToString())
                        : SqlHelper.ExecuteReader(konekcija, CommandType.Text, strQ.ToString()))
                    {
                        object povratnaVrednost = null;
                        while (idr.Read())
                        {
                            povratnaVrednost = idr.GetValue(0);
                        }
                        return povratnaVrednost;
                    }
                }
                return transakcija != null
                    ? SqlHelper.ExecuteDataset(transakcija, CommandType.Text, strQ.ToString())
                    : SqlHelper.ExecuteDataset(konekcija, strQ.ToString());
            }
            catch (Exception)
            {

                throw;
            }
        }

        #region KreirajSqlParametreZaSpSnimanjaStavkeKreditneKarticeID Members

        /// <summary>
        /// Hands this broker to ParametarFactory together with the document.
        /// </summary>
        public IDbDataParameter[] KreirajInsertRtDokument2(IDocument dokument)
        {
            try
            {
                return ParametarFactory.KreirajInsertRtDokument2(dokument, this);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region IBroker Members

        /// <summary>
        /// Returns -1 in this class whatever the arguments.
        /// </summary>
        public virtual long GetNovaSifra(IVrstaDokumenta dokument, IDomenskiObjekat orgJedinica)
        {
            return -1;
        }

        #endregion
    }
}
