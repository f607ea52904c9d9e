using System.Data.SqlClient;
using AltaZo.Data;

namespace AltaZo.Kalkulacija
{
    /// <summary>
    /// Poziv procedure za kalkulaciju i staticke stavke; isti je kao AltaZo.Data.EpDataClient,
    /// samo rezultat vraca kao Kalkulacija.DataSet.
    /// </summary>
    public class DataClient : EpDataClient
    {
        public DataClient(string connectionString) : base(connectionString)
        {
        }

        public new DataSet ExecuteQuery()
        {
            EpDataSet ds = base.ExecuteQuery();
            return ds.IsError ? new DataSet((SqlException)ds.Object) : new DataSet((System.Data.DataSet)ds.Object);
        }
    }

    /// <summary>
    /// Rezultat DataClient-a: System.Data.DataSet ili SqlException (IsError), u Object.
    /// </summary>
    public class DataSet : EpDataSet
    {
        public DataSet(System.Data.DataSet ds) : base(ds)
        {
        }

        public DataSet(SqlException e) : base(e)
        {
        }
    }
}
