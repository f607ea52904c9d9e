using System.Data;
using System.Collections;
using System.Data.SqlClient;

namespace Albeno.Brokeri.Helper
{
    /// <summary>
    /// SqlHelperParameterCache provides functions to leverage a static cache of procedure parameters.
    /// </summary>
    public sealed class SqlHelperParameterCache
    {
        #region private constructors

        // Since this class provides only static methods, make the default constructor private to prevent
        // instances from being created with "new SqlHelperParameterCache()".
        private SqlHelperParameterCache() { }

        #endregion private constructors


        #region caching functions

        /// <summary>
        /// Add parameter array to the cache.
        /// </summary>
        /// <param name="connectionString">A valid connection string for a SqlConnection.</param>
        /// <param name="commandText">The stored procedure name or T-SQL command.</param>
        /// <param name="commandParameters">An array of SqlParamters to be cached.</param>
        public static void CacheParameterSet(string connectionString, string commandText, params SqlParameter[] commandParameters)
        {
            // A new SqlServer instance is created on every call, so any cache shared across calls
            // has to live in SqlServer itself and not in the instance.
            new Albeno.SystemBroker.DataAccess.SqlServer().CacheParameterSet(connectionString, commandText, (IDataParameter[])commandParameters);
        }

        /// <summary>
        /// Retrieves a cached parameter array.
        /// </summary>
        /// <param name="connectionString">A valid connection string for a SqlConnection.</param>
        /// <param name="commandText">The stored procedure name or T-SQL command.</param>
        /// <returns>An array of SqlParamters.</returns>
        public static SqlParameter[] GetCachedParameterSet(string connectionString, string commandText)
        {
            // The list is only used to retype the IDataParameter entries into a SqlParameter
            // array.
            ArrayList parameterArray = new ArrayList();

            IDataParameter[] parametersIface = new Albeno.SystemBroker.DataAccess.SqlServer().GetCachedParameterSet(connectionString, commandText);
            // A cache miss returns null rather than an empty array, so callers must check for null
            // before using the result.
            if (parametersIface == null)
                return null;
            else
            {
                foreach (IDataParameter parameterIface in parametersIface)
                {
                    parameterArray.Add(parameterIface);
                }

                // ToArray(typeof(SqlParameter)) throws InvalidCastException if any cached entry is
                // an IDataParameter that is not a SqlParameter. The "as" therefore never yields
                // null after a successful copy.
                return parameterArray.ToArray(typeof(SqlParameter)) as SqlParameter[];
            }
        }

        #endregion caching functions

        #region Parameter Discovery Functions

        /// <summary>
        /// Returns an array of SqlParameters for the given SP.
        /// </summary>
        /// <param name="connectionString">A valid connection string for a SqlConnection.</param>
        /// <param name="spName">The name of the stored procedure.</param>
        /// <returns>An array of SqlParameters.</returns>
        public static SqlParameter[] GetSpParameterSet(string connectionString, string spName)
        {
            // This overload passes no return-value flag, so which parameters come back depends on
            // SqlServer's two-argument overload.
            ArrayList parameterArray = new ArrayList();

            IDataParameter[] parametersIface = new Albeno.SystemBroker.DataAccess.SqlServer().GetSpParameterSet(connectionString, spName);
            // There is no null check here, unlike GetCachedParameterSet. A null result from
            // SqlServer throws NullReferenceException.
            foreach (IDataParameter parameterIface in parametersIface)
            {
                parameterArray.Add(parameterIface);
            }

            // Each element must be a SqlParameter, or ToArray throws InvalidCastException.
            return parameterArray.ToArray(typeof(SqlParameter)) as SqlParameter[];

        }

        /// <summary>
        /// Returns an array of SqlParameters for the given SP.
        /// </summary>
        /// <param name="connectionString">A valid connection string for a SqlConnection.</param>
        /// <param name="spName">The name of the stored procedure.</param>
        /// <param name="includeReturnValueParameter">Whether or not to include their return value parameter.</param>
        /// <returns>An array of SqlParameters.</returns>
        public static SqlParameter[] GetSpParameterSet(string connectionString, string spName, bool includeReturnValueParameter)
        {
            // This is the same conversion as above, but includeReturnValueParameter is passed
            // through to SqlServer.
            ArrayList parameterArray = new ArrayList();
            IDataParameter[] parametersIface = new Albeno.SystemBroker.DataAccess.SqlServer().GetSpParameterSet(connectionString, spName, includeReturnValueParameter);
            foreach (IDataParameter parameterIface in parametersIface)
            {
                parameterArray.Add(parameterIface);
            }

            return parameterArray.ToArray(typeof(SqlParameter)) as SqlParameter[];
        }

        /// <summary>
        /// Returns an array of SqlParameters for the given SP.
        /// </summary>
        /// <param name="connection">A valid SqlConnection object.</param>
        /// <param name="spName">The name of the stored procedure.</param>
        /// <returns>An array of SqlParameters.</returns>
        public static SqlParameter[] GetSpParameterSet(IDbConnection connection, string spName)
        {
            // The return-value parameter is excluded by default for the connection-based lookup.
            return GetSpParameterSet(connection, spName, false);
        }

        /// <summary>
        /// Returns an array of SqlParameters for the given SP.
        /// </summary>
        /// <param name="connection">A valid SqlConnection object.</param>
        /// <param name="spName">The name of the stored procedure.</param>
        /// <param name="includeReturnValueParameter">Whether or not to include their return value parameter.</param>
        /// <returns>An array of SqlParameters.</returns>
        public static SqlParameter[] GetSpParameterSet(IDbConnection connection, string spName, bool includeReturnValueParameter)
        {
            ArrayList parameterArray = new ArrayList();
            // The connection overload of SqlServer.GetSpParameterSet is used, so no connection
            // string is needed here.
            IDataParameter[] parametersIface = new Albeno.SystemBroker.DataAccess.SqlServer().GetSpParameterSet(connection, spName, includeReturnValueParameter);
            // A null array from SqlServer throws NullReferenceException at this point.
            foreach (IDataParameter parameterIface in parametersIface)
            {
                parameterArray.Add(parameterIface);
            }

            return parameterArray.ToArray(typeof(SqlParameter)) as SqlParameter[];
        }

        #endregion Parameter Discovery Functions

    }
}
