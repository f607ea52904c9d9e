using System;
using System.Collections;
using System.Data;
using System.Data.Sql;

namespace Albeno.Systems.DAL
{
    /// <summary>
    /// Helpers about the SQL Server instances on the network.
    /// </summary>
    public sealed class SqlServerHelper
    {
        private SqlServerHelper()
        {
        }

        /// <summary>
        /// Names (server\instance) of the SQL Server instances that answer on the network; empty
        /// when none can be listed.
        /// </summary>
        public static string[] GetServers()
        {
            ArrayList serveri = new ArrayList();
            try
            {
                DataTable tabela = SqlDataSourceEnumerator.Instance.GetDataSources();
                foreach (DataRow dr in tabela.Rows)
                {
                    string server = dr["ServerName"].ToString();
                    if (!dr.IsNull("InstanceName") && dr["InstanceName"].ToString().Length > 0)
                        server += "\\" + dr["InstanceName"];
                    serveri.Add(server);
                }
            }
            catch (Exception)
            {
                // Listing is not possible here (no SQL Browser answer); the list stays empty.
            }
            return (string[])serveri.ToArray(typeof(string));
        }
    }
}
