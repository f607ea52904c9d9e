using System;
using System.Data;
using System.Data.SqlClient;
using Albeno.Systems.Configurations;

namespace Albeno.Brokeri.Helper
{
    /// <summary>
    /// Runs SQL text and stored procedures over SqlClient for the brokers. The caller's own
    /// parameter objects are attached, so output and return values (@RETURN_VALUE) can be read
    /// from them afterwards; a null value goes as DBNull. A closed connection is opened.
    /// </summary>
    public sealed class SqlHelper
    {
        private SqlHelper()
        {
        }

        #region Priprema komande

        private static SqlCommand KreirajKomandu(SqlConnection konekcija, SqlTransaction transakcija,
            CommandType tipKomande, string tekstKomande, IDataParameter[] parametri)
        {
            if (konekcija == null)
                throw new ArgumentNullException("konekcija");
            // Only a connection that is not Open is opened here. Nothing in this class closes it,
            // so it stays with the caller.
            if (konekcija.State != ConnectionState.Open)
                konekcija.Open();

            SqlCommand komanda = new SqlCommand(tekstKomande, konekcija);
            komanda.CommandType = tipKomande;
            // CommandTimeout in the configuration is in milliseconds, SqlCommand's in seconds.
            komanda.CommandTimeout = Math.Max(1, AppSettingsHelper.CommandTimeout / 1000);
            if (transakcija != null)
                komanda.Transaction = transakcija;
            if (parametri != null)
            {
                foreach (IDataParameter p in parametri)
                {
                    // Null entries in the array are skipped and not added.
                    if (p == null)
                        continue;
                    // Output and ReturnValue parameters are left as given. Only parameters that
                    // send a value get DBNull for null.
                    if ((p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput)
                        && p.Value == null)
                        p.Value = DBNull.Value;
                    // Each entry must be a SqlParameter, because SqlParameterCollection rejects
                    // other IDataParameter types. A SqlParameter can sit in only one collection at
                    // a time, which is why Napuni and Skalar clear it afterwards.
                    komanda.Parameters.Add(p);
                }
            }
            return komanda;
        }

        private static SqlTransaction Proveri(SqlTransaction transakcija)
        {
            if (transakcija == null)
                throw new ArgumentNullException("transakcija");
            // A committed or rolled-back SqlTransaction has a null Connection, so it is rejected
            // before a command is built on it.
            if (transakcija.Connection == null)
                throw new ArgumentException("Transakcija je vec potvrdjena ili ponistena.", "transakcija");
            return transakcija;
        }

        private static DataSet Napuni(SqlCommand komanda)
        {
            try
            {
                // Fill closes only connections it opened itself. KreirajKomandu has already opened
                // this one, so it stays open afterwards.
                using (SqlDataAdapter da = new SqlDataAdapter(komanda))
                {
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    return ds;
                }
            }
            finally
            {
                // Detaches the caller's parameters so they can be used on another command.
                komanda.Parameters.Clear();
            }
        }

        private static object Skalar(SqlCommand komanda)
        {
            try
            {
                // Returns null when there is no row and DBNull.Value when the first column is SQL
                // NULL.
                return komanda.ExecuteScalar();
            }
            finally
            {
                // Clearing in finally runs after output values are set, so the caller's parameter
                // objects keep them even when the call throws.
                komanda.Parameters.Clear();
            }
        }

        #endregion

        #region ExecuteDataset

        public static DataSet ExecuteDataset(SqlConnection konekcija, string tekstKomande)
        {
            // The cast makes the params array itself null, which KreirajKomandu accepts as "no
            // parameters".
            return ExecuteDataset(konekcija, CommandType.Text, tekstKomande, (SqlParameter[])null);
        }
        public static DataSet ExecuteDataset(SqlConnection konekcija, CommandType tipKomande, string tekstKomande)
        {
            return ExecuteDataset(konekcija, tipKomande, tekstKomande, (SqlParameter[])null);
        }
        public static DataSet ExecuteDataset(SqlConnection konekcija, CommandType tipKomande, string tekstKomande, params SqlParameter[] parametri)
        {
            return Napuni(KreirajKomandu(konekcija, null, tipKomande, tekstKomande, parametri));
        }
        public static DataSet ExecuteDataset(SqlTransaction transakcija, CommandType tipKomande, string tekstKomande)
        {
            return ExecuteDataset(transakcija, tipKomande, tekstKomande, (SqlParameter[])null);
        }
        public static DataSet ExecuteDataset(SqlTransaction transakcija, CommandType tipKomande, string tekstKomande, params SqlParameter[] parametri)
        {
            // Checked before transakcija.Connection is read, so a null transaction gives
            // ArgumentNullException instead of NullReferenceException.
            Proveri(transakcija);
            return Napuni(KreirajKomandu(transakcija.Connection, transakcija, tipKomande, tekstKomande, parametri));
        }
        /// <summary>
        /// Runs the stored procedure with the given parameter objects.
        /// </summary>
        public static DataSet ExecuteDataset(SqlConnection konekcija, string nazivProcedure, IDataParameter[] parametri)
        {
            return Napuni(KreirajKomandu(konekcija, null, CommandType.StoredProcedure, nazivProcedure, parametri));
        }
        public static DataSet ExecuteDataset(SqlTransaction transakcija, string nazivProcedure, IDataParameter[] parametri)
        {
            Proveri(transakcija);
            return Napuni(KreirajKomandu(transakcija.Connection, transakcija, CommandType.StoredProcedure, nazivProcedure, parametri));
        }

        #endregion

        #region ExecuteScalar

        public static object ExecuteScalar(SqlConnection konekcija, string nazivProcedure, params IDataParameter[] parametri)
        {
            return Skalar(KreirajKomandu(konekcija, null, CommandType.StoredProcedure, nazivProcedure, parametri));
        }
        public static object ExecuteScalar(SqlTransaction transakcija, string nazivProcedure, params IDataParameter[] parametri)
        {
            Proveri(transakcija);
            return Skalar(KreirajKomandu(transakcija.Connection, transakcija, CommandType.StoredProcedure, nazivProcedure, parametri));
        }

        #endregion

        #region ExecuteReader

        public static SqlDataReader ExecuteReader(SqlConnection konekcija, CommandType tipKomande, string tekstKomande)
        {
            return ExecuteReader(konekcija, tipKomande, tekstKomande, (SqlParameter[])null);
        }
        /// <summary>
        /// The reader belongs to the caller, who closes it; the parameters stay attached until then.
        /// </summary>
        public static SqlDataReader ExecuteReader(SqlConnection konekcija, CommandType tipKomande, string tekstKomande, params SqlParameter[] parametri)
        {
            // With the default CommandBehavior, closing the reader leaves the connection open.
            return KreirajKomandu(konekcija, null, tipKomande, tekstKomande, parametri).ExecuteReader();
        }
        public static SqlDataReader ExecuteReader(SqlTransaction transakcija, CommandType tipKomande, string tekstKomande)
        {
            return ExecuteReader(transakcija, tipKomande, tekstKomande, (SqlParameter[])null);
        }
        public static SqlDataReader ExecuteReader(SqlTransaction transakcija, CommandType tipKomande, string tekstKomande, params SqlParameter[] parametri)
        {
            Proveri(transakcija);
            return KreirajKomandu(transakcija.Connection, transakcija, tipKomande, tekstKomande, parametri).ExecuteReader();
        }

        #endregion
    }
}
