/*
 * Two small helpers. EpARGBBojeAplikacije exposes four fixed colors through read-only properties,
 * and EpImportError collects import errors as rows in a one-table DataSet. The EpImportError
 * constructor builds that table with the string columns Sifra, Naziv and ErrorMessage, InsertError
 * appends one row per call, and ErrorCount and ErrorRows read the same table back. Callers add
 * errors first and should check ErrorCount before walking ErrorRows, because ErrorRows is null
 * while the table is empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace AltaZo.Util
{
    /// <summary>
    /// ovde se prosledjuju definicije u kodu opste boje koje se koriste u kodu
    /// </summary>
    public class EpARGBBojeAplikacije
    {
        #region Privatne promenljive

        /// <summary>
        /// Each color is built once per instance from red, green and blue components at full
        /// opacity; the properties only return these values, so they can't change after
        /// construction.
        /// </summary>
        private Color xEpBordo = Color.FromArgb(186, 17, 39);
        private Color xEpDefaultControl = Color.FromArgb(236, 233, 216);
        private Color xEpKrem = Color.FromArgb(255, 251, 233);
        private Color xEpSeeGreen = Color.FromArgb(109, 206, 180);

        #endregion

        #region Konstruktor
        public EpARGBBojeAplikacije()
        {
            
        }
        #endregion

        #region Metode

        public Color EpBordo
        {
            get
            {
                return xEpBordo;
            }            
        }

        public Color EpDefaultControl
        {
            get
            {
                return xEpDefaultControl;
            }            
        }

        public Color EpKrem
        {
            get
            {
                return xEpKrem;
            }            
        }

        public Color EpSeeGreen
        {            
            get
            {
                return xEpSeeGreen;
            }            
        }

        #endregion
    }

    public class EpImportError
    {
        #region Properties/Var 2.0
        public int ErrorCount
        {
            get
            {
                return GetErrorCount();
            }
        }

        public DataRowCollection ErrorRows
        {
            get
            {
                return GetErrorRows();
            }
        }

        #endregion

        /// <summary>
        /// Public, so callers can read the DataSet directly; every method below looks only at its
        /// first table.
        /// </summary>
        public DataSet dsError = null;

        public EpImportError()
        {
            try
            {
                // Columns are found by name, so InsertError and any reader of ErrorRows depend on
                // these exact names.
                DataTable dsErrortbl = new DataTable();

                DataColumn colSifra = new DataColumn();
                colSifra.DataType = System.Type.GetType("System.String");
                colSifra.ColumnName = "Sifra";
                dsErrortbl.Columns.Add(colSifra);


                DataColumn colNaziv = new DataColumn();
                colNaziv.DataType = System.Type.GetType("System.String");
                colNaziv.ColumnName = "Naziv";
                dsErrortbl.Columns.Add(colNaziv);

                DataColumn colError = new DataColumn();
                colError.DataType = System.Type.GetType("System.String");
                colError.ColumnName = "ErrorMessage";
                dsErrortbl.Columns.Add(colError);

                dsError = new DataSet();
                dsError.Tables.Add(dsErrortbl);
            }
            catch
            {

            }
        }

        /// <summary>
        /// The argument order is code, message, name, which differs from the column order Sifra,
        /// Naziv, ErrorMessage. A null errMessage throws on ToString, and the exception text is
        /// then shown in a message box instead of a row being added.
        /// </summary>
        public void InsertError(string Sifra, string errMessage, string naziv)
        {
            try
            {
                if (dsError != null)
                {
                    if (dsError.Tables[0] != null)
                    {
                        DataRow dsErrorrow = dsError.Tables[0].NewRow();
                        dsErrorrow["Sifra"] = Sifra;
                        dsErrorrow["Naziv"] = naziv;
                        dsErrorrow["ErrorMessage"] = errMessage.ToString();

                        dsError.Tables[0].Rows.Add(dsErrorrow);
                    }
                }
            }
            catch(Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                
            }
        }

        /// <summary>
        /// Returns the row count of the first table, or zero when the DataSet was not built or
        /// reading it throws.
        /// </summary>
        private int GetErrorCount()
        {
            int errorCount = 0;

            try
            {
                if (dsError != null)
                {
                    if (dsError.Tables[0] != null)
                    {
                        errorCount = dsError.Tables[0].Rows.Count;
                    }
                }
            }
            catch
            {

            }

            return errorCount;
        }

        /// <summary>
        /// Returns the first table's own Rows collection only when it has at least one row, and
        /// null otherwise, so an empty error list and a missing table look the same to callers.
        /// </summary>
        private DataRowCollection GetErrorRows()
        {
            DataRowCollection rows = null;

            try
            {
                if (dsError != null)
                {
                    if (dsError.Tables[0] != null)
                    {
                        if (this.ErrorCount > 0)
                        {
                            rows = dsError.Tables[0].Rows;
                        }
                    }
                }
            }
            catch
            {
            }

            return rows;
        }
    }
}
