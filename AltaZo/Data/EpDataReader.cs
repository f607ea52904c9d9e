/*
 * Packs the outcome of one database call into a single object: an affected-row count, the first
 * row of a SqlDataReader, or a SqlException. The constructor used decides the flags. IsError is
 * set for a null reader, a reader with no rows, a first row yielding no values, or an exception,
 * and NemaPodataka is cleared only when a row was read. Object returns whatever was passed in, so
 * callers cast it according to the constructor that made it.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Albeno.Windows.Controls.GalromexDialogs;

namespace AltaZo.Data
{
    public class EpDataReader
    {
        private bool xIsError;
        private object xObject;
        private int xRowAfeccted;
        private int xFieldsCount;
        private object [] xFields;
        private int xVrCount;
        private bool xNemaPodataka;

        /// <summary>
        /// Only Object carries the count here; RowAfeccted and FieldsCount stay 0.
        /// </summary>
        public EpDataReader(int affected)
        {
            xIsError = false;
            xObject = affected;
        }

        public EpDataReader(SqlDataReader dr)
        {
            // A null reader leaves NemaPodataka false, so callers need to test IsError before
            // relying on it.
            if (dr == null)
            {
                xIsError = true;
            }
            else
            {
                xIsError = false;
                xNemaPodataka = true;
                xObject = dr;
                SqlDataReader data = dr;

                xRowAfeccted = data.RecordsAffected;
                xFieldsCount = data.FieldCount;

                // RecordsAffected is -1 for plain SELECT statements, so whether there is a row
                // to load is asked of the reader itself.
                if (data.HasRows)
                {
                    xFields = new object[data.FieldCount];

                    // Only the first row is read; the reader is left positioned on that row and
                    // kept in Object.
                    data.Read();

                    // GetSqlValues fills xFields with SqlTypes values rather than CLR values and
                    // returns how many it copied, for example 4 for a four-column row.
                    xVrCount = data.GetSqlValues(xFields);

                    if (!(xVrCount > 0))
                    {
                        xIsError = true;
                    }
                    else
                    {
                        xNemaPodataka = false;
                    }
                }
                else
                {
                    xIsError = true;
                }
            }

        }

        public EpDataReader(SqlException e)
        {
            xIsError = true;
            xObject = e;
            // Shows the message in a dialog while the object is being built, so constructing it
            // has a visible side effect.
            PorukaDlg.PrikaziGresku(e.Message);
        }

        public bool NemaPodataka
        { 
            get 
            {
                return xNemaPodataka; 
            }
        }

        public int RowAfeccted
        {
            get
            {
                return xRowAfeccted;
            }
        }

        public object[] Fields
        {
            get
            {
                return xFields;
            }
        }

        public int FieldsCount
        {
            get
            {
                return xFieldsCount;
            }
        }

        public bool IsError
        {
            get
            {
                return xIsError;
            }
        }

        public object Object
        { 
            get
            {
                return xObject;
            }
        }

    }
}
