using System.Data;
using System.Data.SqlClient;

namespace AltaZo.Data
{
    /// <summary>
    /// Poziv jedne procedure (ili SQL teksta) na zadatoj konekciji. ExecuteQuery vraca EpDataSet
    /// ciji se prvi rezultat zove kao procedura (Text); greska baze se vraca u EpDataSet, ne baca se.
    /// </summary>
    public class EpDataClient
    {
        private readonly SqlCommand cmd = new SqlCommand();

        public EpDataClient(string connectionString)
        {
            cmd.Connection = new SqlConnection(connectionString);
            cmd.CommandType = CommandType.StoredProcedure;
        }

        public string Text
        {
            get { return cmd.CommandText; }
            set { cmd.CommandText = value; }
        }

        public CommandType Type
        {
            get { return cmd.CommandType; }
            set { cmd.CommandType = value; }
        }

        public SqlParameterCollection Parameters
        {
            get { return cmd.Parameters; }
        }

        public EpDataSet ExecuteQuery()
        {
            try
            {
                DataSet ds = new DataSet();
                new SqlDataAdapter(cmd).Fill(ds, Text);
                return new EpDataSet(ds);
            }
            catch (SqlException e)
            {
                return new EpDataSet(e);
            }
        }

        /// <summary>
        /// Izvrsava proceduru sp i vraca EpDataReader nad njenim rezultatom; konekcija ostaje
        /// otvorena dok se citac ne zatvori.
        /// </summary>
        public EpDataReader ExecuteReader(string sp)
        {
            try
            {
                cmd.CommandText = sp;
                if (cmd.Connection.State != ConnectionState.Open) cmd.Connection.Open();
                return new EpDataReader(cmd.ExecuteReader(CommandBehavior.CloseConnection));
            }
            catch (SqlException e)
            {
                cmd.Connection.Close();
                return new EpDataReader(e);
            }
        }
    }
}
