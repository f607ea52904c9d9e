/*
 * Wraps the outcome of a remote select as either a DataSet or an error message, so callers check
 * Error before reading DataSet.
 */
using System.Data;

namespace BrideVan
{
    public class DataSetErrorInfo
    {
        private DataSet _ds;
        /// <summary>
        /// Starts empty so that a result built from a DataSet reports an empty Error, while one
        /// built from an error has a null DataSet.
        /// </summary>
        private string _error = string.Empty;

        public DataSetErrorInfo(string error)
        {
            _error = error;
        }

        public DataSetErrorInfo(DataSet ds)
        {
            _ds = ds;
        }

        public string Error
        {
            get { return _error; }
        }

        public DataSet DataSet
        {
            get { return _ds; }
        }
    }

    public enum ErrorState
    {
        Normal,
        Dialog,
        Error,
        Warning,
        System
    }
}
