using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace Albeno.SystemBroker.DataAccess
{
    /// <summary>
    /// Finds the parameters of stored procedures and functions on SQL Server
    /// (SqlCommandBuilder.DeriveParameters) and keeps them in a cache shared by all instances.
    /// Every caller gets its own copies of the cached parameters.
    /// </summary>
    public class SqlServer
    {
        private const string SA_POVRATNOM_VREDNOSCU = ":include ReturnValue Parameter";
        /// <summary>
        /// The wrapper makes single reads and writes thread-safe. Keys are the connection string,
        /// ':' and the command text, plus a suffix when the return value parameter is included.
        /// </summary>
        private static Hashtable kesParametara = Hashtable.Synchronized(new Hashtable());

        public void CacheParameterSet(string connectionString, string commandText, IDataParameter[] commandParameters)
        {
            // Stores the given array itself, not a copy. Readers still get clones.
            kesParametara[connectionString + ":" + commandText] = commandParameters;
        }

        public IDataParameter[] GetCachedParameterSet(string connectionString, string commandText)
        {
            IDataParameter[] parametri = kesParametara[connectionString + ":" + commandText] as IDataParameter[];
            // Null when nothing is cached under this exact key.
            return parametri == null ? null : Kloniraj(parametri);
        }

        public IDataParameter[] GetSpParameterSet(string connectionString, string spName)
        {
            return GetSpParameterSet(connectionString, spName, false);
        }

        public IDataParameter[] GetSpParameterSet(string connectionString, string spName, bool includeReturnValueParameter)
        {
            using (SqlConnection konekcija = new SqlConnection(connectionString))
            {
                return GetSpParameterSet(konekcija, spName, includeReturnValueParameter);
            }
        }

        /// <summary>
        /// The discovery runs on a copy of the connection, so a transaction open on the given
        /// connection does not stand in its way.
        /// </summary>
        public IDataParameter[] GetSpParameterSet(IDbConnection connection, string spName, bool includeReturnValueParameter)
        {
            if (connection == null)
                throw new ArgumentNullException("connection");
            if (spName == null || spName.Length == 0)
                throw new ArgumentNullException("spName");

            // Sets with and without the return value parameter are cached under different keys.
            string kljuc = connection.ConnectionString + ":" + spName +
                (includeReturnValueParameter ? SA_POVRATNOM_VREDNOSCU : string.Empty);
            IDataParameter[] parametri = kesParametara[kljuc] as IDataParameter[];
            // Two threads that miss at once both query the server, and the last write stays.
            if (parametri == null)
            {
                // The connection must implement ICloneable and clone to a SqlConnection, or the
                // cast throws.
                using (SqlConnection kopija = (SqlConnection)((ICloneable)connection).Clone())
                {
                    parametri = PronadjiParametre(kopija, spName, includeReturnValueParameter);
                }
                kesParametara[kljuc] = parametri;
            }
            return Kloniraj(parametri);
        }

        private static IDataParameter[] PronadjiParametre(SqlConnection konekcija, string spName, bool includeReturnValueParameter)
        {
            SqlCommand komanda = new SqlCommand(spName, konekcija);
            komanda.CommandType = CommandType.StoredProcedure;
            konekcija.Open();
            try
            {
                SqlCommandBuilder.DeriveParameters(komanda);
            }
            finally
            {
                // Closed in finally so the copy does not stay open when the procedure is not found
                // or derivation fails.
                konekcija.Close();
            }

            ArrayList lista = new ArrayList();
            foreach (SqlParameter p in komanda.Parameters)
            {
                if (p.Direction == ParameterDirection.ReturnValue && !includeReturnValueParameter)
                    continue;
                // Cleared so cached templates carry no value into a caller's command.
                p.Value = DBNull.Value;
                lista.Add(p);
            }
            // A SqlParameter can belong to only one collection. Detaching them lets the clones be
            // added to other commands.
            komanda.Parameters.Clear();
            return (IDataParameter[])lista.ToArray(typeof(IDataParameter));
        }

        private static IDataParameter[] Kloniraj(IDataParameter[] izvorni)
        {
            IDataParameter[] kopije = new IDataParameter[izvorni.Length];
            for (int i = 0; i < izvorni.Length; i++)
                kopije[i] = (IDataParameter)((ICloneable)izvorni[i]).Clone();
            return kopije;
        }
    }
}
