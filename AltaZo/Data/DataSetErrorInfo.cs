/*
 * A DataSet that also carries error details for its caller: a message string that starts empty, an
 * optional SqlException and a flag that starts false. Each is exposed through a plain get/set
 * property with no validation.
 */
using System;
using Albeno.Windows.Controls.GalromexDialogs;
using BazneKlase;
using Albeno.Init;

namespace AltaZo.Data
{
    public class DataSetErrorInfo :System.Data.DataSet
    {
        /// <summary>
        /// Stays null until a caller assigns it.
        /// </summary>
        private System.Data.SqlClient.SqlException xSqlError;
        private string xErrorMessage = string.Empty;

        private Boolean xDaliSqlError = false;

        public DataSetErrorInfo()
        {
            
        }

        public string ErrorMessage
        {
            get { return xErrorMessage; }
            set { xErrorMessage = value; }
        }

        public System.Data.SqlClient.SqlException SqlError
        {
            get { return xSqlError; }
            set { xSqlError = value; }
        }

        public Boolean DaLiSqlError
        {
            get { return xDaliSqlError; }
            set { xDaliSqlError = value; }
        }

    }
}
