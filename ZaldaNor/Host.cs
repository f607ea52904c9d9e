using System;
using System.Data;
using System.Data.SQLite;

namespace ZaldaNor
{
    /// <summary>
    /// The local item store: one SQLite file with the items offered on the receipt. Each method
    /// returns null on success, or Errors with the reason.
    /// </summary>
    public class Host
    {
        string connectionString;

        public Host(string databasePath)
        {
            connectionString = new SQLiteConnectionStringBuilder { DataSource = databasePath }.ConnectionString;
            // gtin is the key a user knows an item by, so it stays unique.
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            using (SQLiteCommand cmd = new SQLiteCommand("create table if not exists Items (Pk_id integer primary key autoincrement, " +
                "name text not null, measureUnit text not null, gtin text not null unique, price decimal not null, Label text not null)", conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Fills dt with all items, or with the one of this gtin when gtin is given.</summary>
        public Errors GetItems(string gtin, ref DataTable dt)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(connectionString))
                using (SQLiteCommand cmd = new SQLiteCommand("select name, measureUnit, gtin, price, Label, Pk_id from Items " +
                    "where @gtin is null or gtin = @gtin order by Pk_id", conn))
                {
                    cmd.Parameters.AddWithValue("@gtin", (object)gtin ?? DBNull.Value);
                    DataTable table = new DataTable("Items");
                    new SQLiteDataAdapter(cmd).Fill(table);
                    dt = table;
                }
                return null;
            }
            catch (Exception ex)
            {
                return new Errors(ex.Message);
            }
        }

        public Errors InsertItem(string name, string unit, decimal price, string gtin, string label)
        {
            return Execute("insert into Items (name, measureUnit, price, gtin, Label) values (@name, @unit, @price, @gtin, @label)",
                "@name", name, "@unit", unit, "@price", price, "@gtin", gtin, "@label", label);
        }

        public Errors UpdateItem(string name, decimal price, string label, long pk_id)
        {
            return Execute("update Items set name = @name, price = @price, Label = @label where Pk_id = @pk_id",
                "@name", name, "@price", price, "@label", label, "@pk_id", pk_id);
        }

        public Errors DeleteItem(long pk_id)
        {
            return Execute("delete from Items where Pk_id = @pk_id", "@pk_id", pk_id);
        }

        Errors Execute(string sql, params object[] parameters)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(connectionString))
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    for (int i = 0; i < parameters.Length; i += 2)
                        cmd.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                    conn.Open();
                    // An update or delete that finds no row has nothing done.
                    if (cmd.ExecuteNonQuery() == 0)
                        return new Errors("Stavka ne postoji");
                }
                return null;
            }
            catch (Exception ex)
            {
                return new Errors(ex.Message);
            }
        }
    }
}
