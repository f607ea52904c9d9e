/*
 * Runs one stored procedure from a WebSelectRequest on the server, catalog and login named in the
 * request, and returns either its DataSet or the error message wrapped in DataSetErrorInfo. The
 * base connection string is read from the config file on first use and cached in a static field.
 * The request fields then override its server, catalog, user and password, and every other setting
 * is kept.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using BrideVan;

namespace AltaZo.Data
{
    public class SqlData
    {
        private static string connectionString = string.Empty;
        public static BrideVan.DataSetErrorInfo KreirajDatasetErrorInfoPodaci(WebSelectRequest request)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            SqlConnection conn = new SqlConnection();
            DataSet ds = new DataSet();
            string ret = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(connectionString))
                {
                    connectionString = Albeno.Systems.Configurations.AppSettingsHelper.GetConnStringIzConfigFajla();
                }

                SqlConnectionStringBuilder constrb = new SqlConnectionStringBuilder(connectionString);

                constrb.DataSource = request.Host;
                constrb.InitialCatalog = request.Catalog;
                constrb.UserID = request.HostUser;
                constrb.Password = request.HostPassword;
                conn.ConnectionString = constrb.ConnectionString;
                using (SqlCommand cmd = new SqlCommand(request.StoredProcedure, conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandTimeout = 2147483646; 
                    // Request parameters are added after this one, in list order.
                    SqlParameter rv = cmd.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    rv.Direction = ParameterDirection.ReturnValue;
                    foreach (WebSelectRequest.ParameterRequest item in request.Parameters)
                    {
                        cmd.Parameters.Add(epDataObjects.KreirajParametar(item.Name, item.Value));
                    }
                    da.SelectCommand = cmd;
                    // Fill opens the closed connection itself and closes it afterwards, so no
                    // explicit Open is needed.
                    da.Fill(ds);
                }
            }
            catch (SqlException ex)
            {
                // Every exception becomes message text, so this method reports failure only
                // through its result and does not throw.
                ret = ex.Message;
            }
            catch (Exception ex)
            {
                ret = ex.Message;
            }
            finally
            {
                da.Dispose();
                conn.Dispose();
            }
            // A non-empty message takes precedence even if ds was partly filled.
            if (!string.IsNullOrEmpty(ret))
                return new BrideVan.DataSetErrorInfo(ret);
            else
                return new BrideVan.DataSetErrorInfo(ds);
        }
    }
}
