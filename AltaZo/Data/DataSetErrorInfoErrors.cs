/*
 * Adds one settable Errors object, null until assigned, to the error-carrying DataSet; the base
 * message, SqlException and flag remain available.
 */
using Albeno.Windows.Controls.GalromexDialogs;
using BazneKlase;
using Albeno.Init;

namespace AltaZo.Data
{
    public class DataSetErrorInfoErrors : DataSetErrorInfo
    {
        private Errors _Errors;

        
        public Errors Errors
        {
            get { return _Errors; }
            set { _Errors = value; }
        }

        public DataSetErrorInfoErrors()
        {
            
        }

    }
}
