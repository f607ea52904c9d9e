/*
 * Holds the result of a database call as one object: an int count, a DataSet, or a SqlException.
 * IsError is true only for the exception, so callers check it before casting Object.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AltaZo.Data
{
    public class EpDataSet
    {
        private bool xIsError;
        private object xObject;

        public EpDataSet(int affected)
        {
            xIsError = false;
            xObject = affected;
        }

        public EpDataSet(DataSet ds)
        {
            xIsError = false;
            xObject = ds;
        }

        public EpDataSet(SqlException e)
        {
            xIsError = true;
            xObject = e;
        }

        public bool IsError
        {
            get { return xIsError; }
        }

        public object Object
        {
            get { return xObject; }
        }

    }
}
