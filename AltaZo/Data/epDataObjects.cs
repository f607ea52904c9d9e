using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Xml;
using System.Text;
using System.Collections.Generic;

using AltaZo.Misc;
using BibliotekaKlasa;
using BazneKlase;

using Albeno.Windows.Controls.GalromexDialogs;
using Albeno.Systems;
using Albeno.Systems.Configurations;

namespace AltaZo.Data
{
    /// <summary>
    /// Holds only static members; the public constructor yields an instance with no state, so
    /// callers use the type name directly.
    /// </summary>
    public class epDataObjects
    {
        #region Konstruktor
        public epDataObjects()
        {
        }
        #endregion

        #region Metodi za kreiranje DataTable podataka

        /// <summary>
        /// Runs ad hoc SQL against the GALROMEX database and copies the first result set into a new
        /// table. Columns are named Kolona1..KolonaN by position, not by the query's own column
        /// names. Any failure is swallowed and returns a table with no columns at all. A query that
        /// simply returned no rows still has its columns, so callers can tell the two cases apart.
        /// </summary>
        public static DataTable VratiTableExecuteText(string ExecuteText)
        {
            DataTable dt = new DataTable();
            int kolona;
            kolona = -1;

            // The connection is created outside the try so that the finally block can close and
            // dispose it even when building the connection string or opening the connection fails.
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(ExecuteText, myConnection))
                {
                    myCommand.CommandType = CommandType.Text;
                    // The timeout is 2147483646 seconds, so in practice the client never cancels a
                    // long query; without this line SqlCommand would give up after its default of
                    // 30 seconds.
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();

                    //Execute reader se koristi kada je u pitanju SELECT upit - koji ocekuje povratne podatke
                    SqlDataReader myReader = myCommand.ExecuteReader();
                    // FieldCount describes only the first result set; later result sets of a batch
                    // are never read, because NextResult is not called.
                    kolona = myReader.FieldCount;
                    for (int i = 0; i < kolona; i++)
                    {
                        // Columns added with only a name get the default string DataType, so every
                        // value is stored as text: a query returning 7 in its second column puts
                        // the string "7" in Kolona2, while a SQL NULL stays DBNull.
                        dt.Columns.Add("Kolona" + Convert.ToString(i + 1));
                    }

                    while (myReader.Read())
                    {
                        DataRow dr = dt.NewRow();
                        for (int i = 0; i < kolona; i++)
                        {
                            // Values are copied by ordinal, so the table's column order matches
                            // the SELECT list exactly.
                            dr[i] = myReader[i];
                        }
                        dt.Rows.Add(dr);
                    }
                }
            }
            catch
            {
                // Rows read before the error are dropped as well, so a failure partway through
                // never hands back a partial result.
                dt = new DataTable();
            }
            finally
            {
                // The state check avoids closing a connection that never opened, for example when
                // the connection string could not be built.
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return dt;
        }

        /// <summary>
        /// Variant of VratiTableExecuteText that names the columns after the query's own column
        /// names instead of Kolona1..KolonaN. It still runs on GALROMEX, still creates string-typed
        /// columns, and still returns a table with no columns on any failure.
        /// </summary>
        public static DataTable VratiTableExecuteText_Kolone(string ExecuteText)
        {
            DataTable dt = new DataTable();
            int kolona;
            kolona = -1;

            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(ExecuteText, myConnection))
                {
                    myCommand.CommandType = CommandType.Text;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();

                    //Execute reader se koristi kada je u pitanju SELECT upit - koji ocekuje povratne podatke
                    SqlDataReader myReader = myCommand.ExecuteReader();
                    kolona = myReader.FieldCount;
                    for (int i = 0; i < kolona; i++)
                    {
                        // GetName returns an empty string for an unnamed expression such as SELECT
                        // 1, and Add then assigns a default name like Column1. Two columns with
                        // the same name, as in SELECT a.Id, b.Id, make Add throw, and the catch
                        // returns the empty table.
                        dt.Columns.Add(myReader.GetName(i));
                    }

                    while (myReader.Read())
                    {
                        DataRow dr = dt.NewRow();
                        for (int i = 0; i < kolona; i++)
                        {
                            dr[i] = myReader[i];
                        }
                        dt.Rows.Add(dr);
                    }
                }
            }
            catch
            {
                // Same failure rule as the positional version: no columns and no rows, with no
                // dialog.
                dt = new DataTable();
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return dt;
        }

        /// <summary>
        /// Same as VratiTableExecuteText, for a named database. An empty name falls back to GALROMEX.
        /// A null name throws before the try and reaches the caller.
        /// </summary>
        public static DataTable VratiTableExecuteText_Konekcija(string ExecuteText, string NazivBaze)
        {
            DataTable dt = new DataTable();
            int kolona;
            kolona = -1;

            SqlConnection myConnection = new SqlConnection();
            // Only a zero-length name is replaced; a name made of spaces is passed to the helper
            // as is.
            if (NazivBaze.Length < 1) NazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(NazivBaze);
                using (SqlCommand myCommand = new SqlCommand(ExecuteText, myConnection))
                {
                    myCommand.CommandType = CommandType.Text;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();

                    //Execute reader se koristi kada je u pitanju SELECT upit - koji ocekuje povratne podatke
                    SqlDataReader myReader = myCommand.ExecuteReader();
                    kolona = myReader.FieldCount;
                    for (int i = 0; i < kolona; i++)
                    {
                        // Positional names, as in VratiTableExecuteText, so callers address
                        // columns as Kolona1, Kolona2 and so on.
                        dt.Columns.Add("Kolona" + Convert.ToString(i + 1));
                    }

                    while (myReader.Read())
                    {
                        DataRow dr = dt.NewRow();
                        for (int i = 0; i < kolona; i++)
                        {
                            dr[i] = myReader[i];
                        }
                        dt.Rows.Add(dr);
                    }
                }
            }
            catch
            {
                dt = new DataTable();
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return dt;
        }
        #endregion

        # region VratiPodatakExecuteText i VratiPodatakExecuteProcedure
        /// <summary>
        /// Runs ad hoc SQL on GALROMEX through ExecuteScalar. Null comes back both when the query
        /// produced no rows and after a failure, which also shows an error dialog. A NULL first
        /// cell comes back as DBNull.Value, not null, so callers must test for both.
        /// </summary>
        public static object VratiPodatakExecuteText(string ExecuteText)
        {
            //funkcija vraca samo vrednost prvog reda i prve kolone
            object kolona = null;

            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(ExecuteText, myConnection))
                {
                    myCommand.CommandType = CommandType.Text;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    // Every row and column after the first cell is read by the server but ignored
                    // here.
                    kolona = myCommand.ExecuteScalar();
                }
            }
            catch (Exception e)
            {
                // PorukaDlg shows the message; afterwards the caller sees only null and cannot
                // read the error text.
                PorukaDlg.PrikaziGresku(e.Message);
                kolona = null;
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return kolona;
        }

        /// <summary>
        /// Scalar call of a stored procedure on GALROMEX. Returns null on failure, after an error
        /// dialog.
        /// </summary>
        public static object VratiPodatakExecuteProcedure(string StoredProcedure, object[,] vrednost)
        {
            //funkcija vraca samo vrednost prvog reda i prve kolone
            object kolona = null;
            int br_param = 0;

            // vrednost is read as rows of (name, value) pairs, and Length counts every cell: a new
            // object[3,2] has Length 6, giving 3 parameters. This try turns a null array into zero
            // parameters instead of an exception.
            try
            {
                br_param = vrednost.Length / 2;
            }
            catch
            {
                br_param = 0;
            }
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    // RETURN_VALUE is added first so it always sits at index 0, ahead of the
                    // caller's parameters; ReturnValueExecuteProcedure_ExecuteNonQuery relies on
                    // that index when it reads the value back.
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        // Row i supplies the parameter name in column 0 and its value in column 1.
                        // KreirajParametar derives the SqlDbType from the value, so a null value
                        // throws here and the call ends in the catch with an error dialog.
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    // With CommandType.StoredProcedure, ExecuteScalar returns the first cell of
                    // the procedure's first result set, not its RETURN_VALUE; a procedure that
                    // selects nothing yields null.
                    kolona = myCommand.ExecuteScalar();
                }
            }
            catch (Exception e)
            {
                PorukaDlg.PrikaziGresku(e.Message);
                kolona = null;
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return kolona;
        }
        /// <summary>
        /// Runs a procedure on GALROMEX and returns its ExecuteNonQuery row count boxed as object,
        /// or null after an error dialog. Unlike VratiPodatakExecuteProcedure, a null vrednost
        /// throws at the Length read before the try and reaches the caller.
        /// </summary>
        public static object VratiPodatakExecuteProcedure_ExecuteNonQuery(string StoredProcedure, object[,] vrednost)
        {
            object kolona = null;
            int br_param = vrednost.Length / 2;
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    // The boxed count is -1 when the procedure has SET NOCOUNT ON or runs no
                    // INSERT, UPDATE or DELETE; RETURN_VALUE is filled by the call but not handed
                    // back.
                    kolona = myCommand.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                PorukaDlg.PrikaziGresku(e.Message);
                kolona = null;
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return kolona;
        }

        /// <summary>
        /// Runs a procedure on GALROMEX and returns the integer from its RETURN statement. Failures
        /// show no dialog and return 1, the value rezultat starts with, so a procedure that itself
        /// returns 1 looks the same to the caller as a failed call.
        /// </summary>
        public static int ReturnValueExecuteProcedure_ExecuteNonQuery(string StoredProcedure, object[,] vrednost)
        {
            int rezultat = 1; // ERATIO
            object kolona = null;
            int br_param = vrednost.Length / 2;
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    kolona = myCommand.ExecuteNonQuery();
                    // Return and output parameters are filled once ExecuteNonQuery completes.
                    // Index 0 is RETURN_VALUE because it was added before the caller's parameters.
                    // A procedure that ends without an explicit RETURN yields 0.
                    rezultat = Convert.ToInt32(myCommand.Parameters[0].Value); // vrednost iz RETURN_VALUE parametra
                }
            }
            catch
            {
                rezultat = 1; //ERATIO
                kolona = null;
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return rezultat;
        }

        /// <summary>
        /// Same call as ReturnValueExecuteProcedure_ExecuteNonQuery, but the result is wrapped in
        /// Errors together with the exception text. On success the message is empty and the code is
        /// the procedure's return value; the third constructor argument is always 0 here.
        /// </summary>
        public static Errors ReturnValueExecuteProcedure_ExecuteNonQuery_error(string StoredProcedure, object[,] vrednost)
        {
            int rezultat = 1; // ERATIO
            object kolona = null;
            int br_param = vrednost.Length / 2;
            string error = string.Empty;
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    kolona = myCommand.ExecuteNonQuery();
                    rezultat = Convert.ToInt32(myCommand.Parameters[0].Value); // vrednost iz RETURN_VALUE parametra
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                // The failure code here is -1, not the 1 used by the plain version above, so
                // callers of the two methods must test for different values.
                rezultat = -1; //ERATIO
                kolona = null;
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return new Errors(error, rezultat, 0);
        }

        #endregion

        #region Metode za Punjenje Datasetova

        /// <summary>
        /// Clears the named table in the caller's dataset and refills it from the procedure on
        /// GALROMEX. Returns false on any failure, without a message. Rows that Fill loaded before the
        /// error stay in the table.
        /// </summary>
        public static bool PuniDatasetPodaci(string StoredProcedure, object[,] vrednost, BazniDataSet xBazniDataSet, string xNazivTabele)
        {
            bool reLBO = true;
            // A null vrednost throws here, before any try, and reaches the caller; the dataset is
            // not cleared in that case.
            int br_param = vrednost.Length / 2;
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";

            try
            {
                // Clearing first keeps rows from an earlier fill from mixing with the new ones.
                // For a table name the dataset lacks, the indexer returns null; the exception that
                // follows is swallowed, and Fill below creates the table.
                xBazniDataSet.Tables[xNazivTabele].Clear();
            }
            catch
            {
                //praznim postojece vrednosti iz datasetova
            }
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    // The connection is never opened here: Fill opens a closed connection itself
                    // and closes it again when it finishes, including after an error.
                    myDataAdapter.SelectCommand = myCommand;
                    // Fill puts the first result set into xNazivTabele and any further result sets
                    // into xNazivTabele1, xNazivTabele2 and so on; columns the table lacks are
                    // added to it rather than dropped.
                    myDataAdapter.Fill(xBazniDataSet, xNazivTabele);
                }
            }
            catch (Exception)
            {
                reLBO = false;
            }
            finally
            {
                myDataAdapter.Dispose();
                myConnection.Dispose();
            }
            return reLBO;
        }

        /// <summary>
        /// Overload that passes "Galromex" as the database name.
        /// </summary>
        public static string PuniDatasetPodaciRaiserror(string StoredProcedure, object[,] vrednost, BazniDataSet xBazniDataSet, string xNazivTabele)
        {
            return PuniDatasetPodaciRaiserror(StoredProcedure, vrednost, xBazniDataSet, xNazivTabele, "Galromex");
        }
        /// <summary>
        /// Same fill as PuniDatasetPodaci against a named database, but reports the outcome as
        /// text: an empty string on success, the exception message otherwise. The name goes to the
        /// helper as given, with no fallback for an empty name, and no dialog is shown.
        /// </summary>
        public static string PuniDatasetPodaciRaiserror(string StoredProcedure, object[,] vrednost, BazniDataSet xBazniDataSet, string xNazivTabele, string nazivBaze)
        {
            string reLBO = "";
            int br_param = vrednost.Length / 2;
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            SqlConnection myConnection = new SqlConnection();

            try
            {
                xBazniDataSet.Tables[xNazivTabele].Clear();
            }
            catch
            {
                //praznim postojece vrednosti iz datasetova
            }
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    myDataAdapter.SelectCommand = myCommand;
                    myDataAdapter.Fill(xBazniDataSet, xNazivTabele);
                }
            }
            catch (Exception ex)
            {
                // Rows loaded before the error stay in the table next to the returned message,
                // since nothing here clears them again.
                reLBO = ex.Message;
            }
            finally
            {
                myDataAdapter.Dispose();
                myConnection.Dispose();
            }
            return reLBO;
        }

        /// <summary>
        /// Report-dataset counterpart of PuniDatasetPodaci: clears and refills one table of an
        /// RptDataSetF on GALROMEX and returns false on any failure, with no dialog.
        /// </summary>
        public static bool PuniRptDatasetPodaci(string StoredProcedure, object[,] vrednost, RptDataSetF xRptDataSetF, string xNazivTabele)
        {
            bool reLBO = true;
            int br_param = vrednost.Length / 2;
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";

            try
            {
                // A missing table is tolerated for the same reason as in PuniDatasetPodaci: Fill
                // creates it when it does not exist.
                xRptDataSetF.Tables[xNazivTabele].Clear();
            }
            catch
            {
                //praznim postojece vrednosti iz datasetova
            }
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    myDataAdapter.SelectCommand = myCommand;
                    myDataAdapter.Fill(xRptDataSetF, xNazivTabele);
                }
            }
            catch (Exception)
            {
                reLBO = false;
            }
            finally
            {
                myDataAdapter.Dispose();
                myConnection.Dispose();
            }
            return reLBO;
        }

        /// <summary>
        /// Overload that passes "Galromex" as the database name.
        /// </summary>
        public static string PuniRptDatasetPodaciRaiserror(string StoredProcedure, object[,] vrednost, RptDataSetF xRptDataSetF, string xNazivTabele)
        {
            return PuniRptDatasetPodaciRaiserror(StoredProcedure, vrednost, xRptDataSetF, xNazivTabele, "Galromex");
        }
        /// <summary>
        /// Text-result version of PuniRptDatasetPodaci for a named database: empty string on
        /// success, the exception message on failure, no dialog and no fallback for an empty name.
        /// </summary>
        public static string PuniRptDatasetPodaciRaiserror(string StoredProcedure, object[,] vrednost, RptDataSetF xRptDataSetF, string xNazivTabele, string nazivBaze)
        {
            string reLBO = "";
            int br_param = vrednost.Length / 2;
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            SqlConnection myConnection = new SqlConnection();

            try
            {
                xRptDataSetF.Tables[xNazivTabele].Clear();
            }
            catch
            {
                //praznim postojece vrednosti iz datasetova
            }
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    myDataAdapter.SelectCommand = myCommand;
                    myDataAdapter.Fill(xRptDataSetF, xNazivTabele);
                }
            }
            catch (Exception ex)
            {
                reLBO = ex.Message;
            }
            finally
            {
                myDataAdapter.Dispose();
                myConnection.Dispose();
            }
            return reLBO;
        }

        /// <summary>
        /// Fills a new DataSet from the procedure on GALROMEX; result sets land in Table, Table1,
        /// Table2 and so on. On failure an error dialog is shown and an empty DataSet is returned,
        /// so anything partly loaded is discarded.
        /// </summary>
        public static DataSet KreirajDatasetPodaci(string StoredProcedure, object[,] vrednost)
        {
            DataSet reDataSet = new DataSet();
            // A null vrednost throws here, before the try, so it reaches the caller without the
            // error dialog.
            int br_param = vrednost.Length / 2;
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";

            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    myDataAdapter.SelectCommand = myCommand;
                    // Without a table name Fill creates the tables itself; the RETURN_VALUE
                    // parameter is filled as well but not exposed to the caller.
                    myDataAdapter.Fill(reDataSet);
                }
            }
            catch (Exception ex)
            {
                PorukaDlg.PrikaziGresku(ex.Message);
                reDataSet = new DataSet();
            }
            finally
            {
                myDataAdapter.Dispose();
                myConnection.Dispose();
            }
            return reDataSet;
        }

        /// <summary>
        /// Defaults: show the error dialog, discard partly loaded data, and use the GALROMEX database.
        /// </summary>
        public static DataSetErrorInfo KreirajDatasetErrorInfoPodaci(string StoredProcedure, object[,] vrednost)
        {
            return KreirajDatasetErrorInfoPodaci(StoredProcedure, vrednost, true);
        }

        /// <summary>
        /// Lets the caller choose whether the dialog is shown, while still discarding partial data
        /// and using GALROMEX.
        /// </summary>
        public static DataSetErrorInfo KreirajDatasetErrorInfoPodaci(string StoredProcedure, object[,] vrednost, bool xDaliPrikazujemPoruku)
        {
            return KreirajDatasetErrorInfoPodaci(StoredProcedure, vrednost, xDaliPrikazujemPoruku, true);
        }

        /// <summary>
        /// Passes GALROMEX on to the five-argument overload, which does the work.
        /// </summary>
        public static DataSetErrorInfo KreirajDatasetErrorInfoPodaci(string StoredProcedure, object[,] vrednost, bool xDaliPrikazujemPoruku, bool xPraznimDataSet)
        {
            return KreirajDatasetErrorInfoPodaci(StoredProcedure, vrednost, xDaliPrikazujemPoruku, xPraznimDataSet, "GALROMEX");
        }
        /// <summary>
        /// Metoda za kreiranje DataSetErrorInfo Dataseta
        /// </summary>
        /// <param name="StoredProcedure"> Naziv stored procedure </param>
        /// <param name="xDaliPrikazujemPoruku"> Prikazivanje poruke SqlException ili Exception u PorukaDlg.PrikaziGresku() </param>
        /// <param name="xPraznimDataSet"> Kreiranje novog Dataseta sa SqlException ili Exception porukom </param>
        public static DataSetErrorInfo KreirajDatasetErrorInfoPodaci(string StoredProcedure, object[,] vrednost, bool xDaliPrikazujemPoruku, bool xPraznimDataSet, string imeBaze)
        {
            // DataSetErrorInfo is filled directly by the adapter, so on success it carries the
            // result tables while its error fields are left untouched.
            DataSetErrorInfo reDataSetErrorInfo = new DataSetErrorInfo();
            int br_param = vrednost.Length / 2;
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = imeBaze;
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    myDataAdapter.SelectCommand = myCommand;
                    // Fill opens and closes the connection; result sets become Table, Table1 and
                    // so on inside the DataSetErrorInfo.
                    myDataAdapter.Fill(reDataSetErrorInfo);
                }
            }
            catch (SqlException ex)
            {
                // SqlException has to be caught before Exception because it derives from it. Only
                // this branch stores the exception object and sets DaLiSqlError, which lets
                // callers tell server errors apart from other failures, such as an
                // ArgumentException from a malformed connection string.
                if (xDaliPrikazujemPoruku)
                {
                    PorukaDlg.PrikaziGresku(ex.Message);
                }
                if (xPraznimDataSet)
                {
                    // With xPraznimDataSet true, tables loaded before the error are discarded and
                    // a fresh object carries only the error; with false, the partial tables remain
                    // next to the error fields.
                    reDataSetErrorInfo = new DataSetErrorInfo();
                }
                reDataSetErrorInfo.ErrorMessage = ex.Message;
                reDataSetErrorInfo.SqlError = ex;
                reDataSetErrorInfo.DaLiSqlError = true;
            }
            catch (Exception ex)
            {
                if (xDaliPrikazujemPoruku)
                {
                    PorukaDlg.PrikaziGresku(ex.Message);
                }
                if (xPraznimDataSet)
                {
                    reDataSetErrorInfo = new DataSetErrorInfo();
                }
                // Non-SQL failures set only ErrorMessage; SqlError and DaLiSqlError keep the
                // values the object was created with.
                reDataSetErrorInfo.ErrorMessage = ex.Message;
            }
            finally
            {
                myDataAdapter.Dispose();
                myConnection.Dispose();
            }
            return reDataSetErrorInfo;
        }

        /// <summary>
        /// Same as the five-argument KreirajDatasetErrorInfoPodaci, but the caller supplies a
        /// complete connection string, so neither AppSettingsHelper nor the GALROMEX default is
        /// involved.
        /// </summary>
        public static DataSetErrorInfo KreirajDatasetErrorInfoPodaci_ConnectionString(string StoredProcedure, object[,] vrednost, bool xDaliPrikazujemPoruku, bool xPraznimDataSet, string xConnectionString)
        {
            DataSetErrorInfo reDataSetErrorInfo = new DataSetErrorInfo();
            int br_param = vrednost.Length / 2;
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            SqlConnection myConnection = new SqlConnection();
            try
            {
                // A connection string with an unknown keyword makes this setter throw
                // ArgumentException, which lands in the general catch and leaves DaLiSqlError
                // unset.
                myConnection.ConnectionString = xConnectionString;
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    myDataAdapter.SelectCommand = myCommand;
                    myDataAdapter.Fill(reDataSetErrorInfo);
                }
            }
            catch (SqlException ex)
            {
                if (xDaliPrikazujemPoruku)
                {
                    PorukaDlg.PrikaziGresku(ex.Message);
                }
                if (xPraznimDataSet)
                {
                    reDataSetErrorInfo = new DataSetErrorInfo();
                }
                reDataSetErrorInfo.ErrorMessage = ex.Message;
                reDataSetErrorInfo.SqlError = ex;
                reDataSetErrorInfo.DaLiSqlError = true;
            }
            catch (Exception ex)
            {
                if (xDaliPrikazujemPoruku)
                {
                    PorukaDlg.PrikaziGresku(ex.Message);
                }
                if (xPraznimDataSet)
                {
                    reDataSetErrorInfo = new DataSetErrorInfo();
                }
                reDataSetErrorInfo.ErrorMessage = ex.Message;
            }
            finally
            {
                myDataAdapter.Dispose();
                myConnection.Dispose();
            }
            return reDataSetErrorInfo;
        }

        /// <summary>
        /// Overload that also returns one output parameter. The caller must include that parameter
        /// in vrednost under exactly the name held in outPar.PARAMETER_NAME; this method only
        /// switches it to Output and copies its value back into outPar after the fill.
        /// </summary>
        public static DataSetErrorInfo KreirajDatasetErrorInfoPodaci(string StoredProcedure, object[,] vrednost, bool xDaliPrikazujemPoruku, bool xPraznimDataSet, string imeBaze, ref ZenlaRix_OutputParameter outPar)
        {
            DataSetErrorInfo reDataSetErrorInfo = new DataSetErrorInfo();
            int br_param = vrednost.Length / 2;
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = imeBaze;
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }

                    try
                    {
                        // A name not found in the collection makes the indexer throw; the empty
                        // catch swallows it and the parameter stays input-only, so OUTPUT_VALUE is
                        // not updated afterwards either.
                        if (outPar != null)
                        {
                            myCommand.Parameters[outPar.PARAMETER_NAME].Direction = ParameterDirection.Output;
                        }
                    }
                    catch
                    {
                        
                    }
                    
                    myDataAdapter.SelectCommand = myCommand;
                    // Output values become available only after the data reader has been closed,
                    // which Fill does before returning, so the copy has to come after this call.
                    myDataAdapter.Fill(reDataSetErrorInfo);
                    
                    try
                    {
                        if (outPar != null)
                        {
                            // If the fill throws, control jumps to the catches and OUTPUT_VALUE
                            // keeps whatever the caller put there.
                            outPar.OUTPUT_VALUE = myCommand.Parameters[outPar.PARAMETER_NAME].Value;
                        }
                    }
                    catch
                    {

                    }
                }
            }
            catch (SqlException ex)
            {
                if (xDaliPrikazujemPoruku)
                {
                    PorukaDlg.PrikaziGresku(ex.Message);
                }
                if (xPraznimDataSet)
                {
                    reDataSetErrorInfo = new DataSetErrorInfo();
                }
                reDataSetErrorInfo.ErrorMessage = ex.Message;
                reDataSetErrorInfo.SqlError = ex;
                reDataSetErrorInfo.DaLiSqlError = true;
            }
            catch (Exception ex)
            {
                if (xDaliPrikazujemPoruku)
                {
                    PorukaDlg.PrikaziGresku(ex.Message);
                }
                if (xPraznimDataSet)
                {
                    reDataSetErrorInfo = new DataSetErrorInfo();
                }
                reDataSetErrorInfo.ErrorMessage = ex.Message;
            }
            finally
            {
                myDataAdapter.Dispose();
                myConnection.Dispose();
            }
            return reDataSetErrorInfo;
        }

        /// <summary>
        /// List version of the output-parameter overload: each entry names a parameter already
        /// present in vrednost, which is switched to Output, sized when a length is given, and read
        /// back after the fill.
        /// </summary>
        public static DataSetErrorInfo KreirajDatasetErrorInfoPodaci(string StoredProcedure, object[,] vrednost, bool xDaliPrikazujemPoruku, bool xPraznimDataSet, string imeBaze, ref List<ZenlaRix_OutputParameter> outParList)
        {
            DataSetErrorInfo reDataSetErrorInfo = new DataSetErrorInfo();
            int br_param = vrednost.Length / 2;
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = imeBaze;
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }

                    try
                    {
                        if (outParList!=null)
                        {
                            foreach(ZenlaRix_OutputParameter outPar in outParList)
                            {
                                // An entry whose name is missing throws out of the foreach into
                                // the empty catch, so the entries after it remain input
                                // parameters.
                                myCommand.Parameters[outPar.PARAMETER_NAME].Direction = ParameterDirection.Output;
                                // Variable-length output types such as nvarchar need an explicit
                                // Size. A PARAMETER_LEN of 0 or less keeps the size ADO.NET
                                // inferred from the input value, which can be shorter than the
                                // text the procedure returns.
                                if (outPar.PARAMETER_LEN > 0)
                                    myCommand.Parameters[outPar.PARAMETER_NAME].Size = outPar.PARAMETER_LEN;
                            }
                        }
                    }
                    catch
                    {

                    }

                    myDataAdapter.SelectCommand = myCommand;
                    myDataAdapter.Fill(reDataSetErrorInfo);

                    try
                    {
                        if (outParList != null)
                        {
                            foreach (ZenlaRix_OutputParameter outPar in outParList)
                            {
                                // Copying also stops at the first missing name, leaving
                                // OUTPUT_VALUE of the later entries unchanged.
                                outPar.OUTPUT_VALUE = myCommand.Parameters[outPar.PARAMETER_NAME].Value;
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
            catch (SqlException ex)
            {
                if (xDaliPrikazujemPoruku)
                {
                    PorukaDlg.PrikaziGresku(ex.Message);
                }
                if (xPraznimDataSet)
                {
                    reDataSetErrorInfo = new DataSetErrorInfo();
                }
                reDataSetErrorInfo.ErrorMessage = ex.Message;
                reDataSetErrorInfo.SqlError = ex;
                reDataSetErrorInfo.DaLiSqlError = true;
            }
            catch (Exception ex)
            {
                if (xDaliPrikazujemPoruku)
                {
                    PorukaDlg.PrikaziGresku(ex.Message);
                }
                if (xPraznimDataSet)
                {
                    reDataSetErrorInfo = new DataSetErrorInfo();
                }
                reDataSetErrorInfo.ErrorMessage = ex.Message;
            }
            finally
            {
                myDataAdapter.Dispose();
                myConnection.Dispose();
            }
            return reDataSetErrorInfo;
        }



        /// <summary>
        /// Fills a new DataSet from a named database; an empty name falls back to GALROMEX. On failure
        /// an error dialog is shown and an empty DataSet is returned.
        /// </summary>
        public static DataSet KreirajDatasetPodaci_Konekcija(string StoredProcedure, object[,] vrednost, string NazivBaze)
        {
            DataSet reDataSet = new DataSet();
            int br_param = vrednost.Length / 2;
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            SqlConnection myConnection = new SqlConnection();
            // A null name throws here, before the try, and reaches the caller; a name of spaces is
            // not treated as empty.
            if (NazivBaze.Length < 1) NazivBaze = "GALROMEX";

            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(NazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    myDataAdapter.SelectCommand = myCommand;
                    myDataAdapter.Fill(reDataSet);
                }
            }
            catch (Exception e)
            {
                PorukaDlg.PrikaziGresku(e.Message);
                reDataSet = new DataSet();
            }
            finally
            {
                myDataAdapter.Dispose();
                myConnection.Dispose();
            }
            return reDataSet;
        }

        /// <summary>
        /// Fills a new DataSet using a connection string the caller provides directly, without
        /// AppSettingsHelper. On failure it shows an error dialog and returns an empty DataSet.
        /// </summary>
        public static DataSet KreirajDatasetPodaci_ConnectionString(string StoredProcedure, object[,] vrednost, string xConnectionString)
        {
            DataSet reDataSet = new DataSet();
            int br_param = vrednost.Length / 2;
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            SqlConnection myConnection = new SqlConnection();
           
            try
            {
                // An unusable connection string is caught below like any other failure: the dialog
                // is shown and the empty DataSet is returned.
                myConnection.ConnectionString = xConnectionString;
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    myDataAdapter.SelectCommand = myCommand;
                    myDataAdapter.Fill(reDataSet);
                }
            }
            catch (Exception e)
            {
                PorukaDlg.PrikaziGresku(e.Message);
                reDataSet = new DataSet();
            }
            finally
            {
                myDataAdapter.Dispose();
                myConnection.Dispose();
            }
            return reDataSet;
        }
        #endregion



        #region Metode za Izmenu, Dodavanje i Brisanje Podataka
        /// <summary>
        /// Maps a value's runtime type to a SqlDbType by exact type comparison, so a subclass such
        /// as a typed DataTable does not match DataTable and falls through to NVarChar. Types not
        /// listed, such as double, float, byte, a boxed enum or DBNull, also end up as NVarChar.
        /// </summary>
        public static SqlDbType vratiVrednostParametra(object o)
        {
            // A null value makes GetType throw NullReferenceException, so SQL NULL has to be sent
            // as DBNull.Value, which maps to NVarChar below.
            if (o.GetType() == typeof(int))
            {
                return SqlDbType.Int;
            }
            else if (o.GetType() == typeof(Int64))
            {
                return SqlDbType.BigInt;
            }
            else if (o.GetType() == typeof(short))
            {
                return SqlDbType.SmallInt;
            }
            else if (o.GetType() == typeof(DateTime))
            {
                return SqlDbType.DateTime;
            }
            else if (o.GetType() == typeof(string))
            {
                return SqlDbType.NVarChar;
            }
            else if (o.GetType() == typeof(bool))
            {
                return SqlDbType.Bit;
            }
            else if (o.GetType() == typeof(decimal))
            {
                return SqlDbType.Decimal;
            }
            else if (o.GetType() == typeof(DataTable))
            {
                // Structured marks a table-valued parameter; vratiNazivTipa supplies the matching
                // type name for the same value.
                return SqlDbType.Structured;
            }
            else if (o.GetType() == typeof(Guid))
            {
                return SqlDbType.UniqueIdentifier;
            }
            else if (o.GetType() == typeof(byte[]))
            {
                // Byte arrays go out as Image, so binary values such as file contents are sent
                // whole in one parameter.
                return SqlDbType.Image;
            }
            else if (o.GetType() == typeof(XmlDocument))
            {
                return SqlDbType.Xml;
            }
            else if (o.GetType() == typeof(DataTable))
            {
                return SqlDbType.Structured;
            }
            
            else return SqlDbType.NVarChar;
        }

        /// <summary>
        /// Returns the TypeName for a table-valued parameter: "dbo." plus the DataTable's
        /// TableName, so a table named tvpStavke becomes dbo.tvpStavke and must match a
        /// user-defined table type in that schema. Any other value, including a DataTable subclass,
        /// gets an empty string.
        /// </summary>
        public static string vratiNazivTipa(object o)
        {
            if (o.GetType() == typeof(DataTable))
            {
                return "dbo."+ ((DataTable)o).TableName;
            }
            else return "";
        }

        /// <summary>
        /// Builds one parameter from a name/value pair. The name is naziv.ToString(), the SqlDbType
        /// comes from vratiVrednostParametra and TypeName from vratiNazivTipa, so a DataTable value
        /// becomes a table-valued parameter without further work by the caller.
        /// </summary>
        public static SqlParameter KreirajParametar(object naziv, object vrednost)
        {
            SqlParameter kreiranPar = new SqlParameter(naziv.ToString(), vratiVrednostParametra(vrednost)){TypeName=vratiNazivTipa(vrednost), Value = vrednost };
            return kreiranPar;
        }

        /// <summary>
        /// Runs a procedure on GALROMEX and returns the affected row count. Returns -1 on failure,
        /// after an error dialog. -1 also comes back when the procedure reports no row counts.
        /// </summary>
        public static int AzurirajPodatak(string StoredProcedure, object[,] vrednost)
        {
            int kolona = -1;
            // As in the other procedure helpers, a null vrednost throws here, outside the try, so
            // no dialog is shown and the exception reaches the caller.
            int br_param = vrednost.Length / 2;
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // The connection is opened before the parameters are added; the order has no
                    // effect, since nothing is sent to the server until ExecuteNonQuery.
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    //ExecuteNonQuery se koristi kada je u pitanju DELETE, ALTER ili INSERT upit
                    kolona = myCommand.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                PorukaDlg.PrikaziGresku(e.Message);
                kolona = -1;
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return kolona;
        }

        public static long AzurirajPodatakReturn(string StoredProcedure, object[,] vrednost)
        {
            SqlConnection myConnection = new SqlConnection();
            long kolona = -1;
            int br_param = vrednost.Length / 2;
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    // @Vrati is appended after the caller's parameters and must not also appear in
                    // vrednost; a procedure that does not declare it rejects the call because too
                    // many arguments were supplied.
                    SqlParameter pout = myCommand.Parameters.Add("@Vrati", SqlDbType.BigInt);
                    pout.Direction = ParameterDirection.Output;
                    myCommand.ExecuteNonQuery();
                    // Convert.ToInt64 of DBNull throws InvalidCastException, so a procedure that
                    // leaves @Vrati unset ends in the catch with -1 rather than returning 0.
                    kolona = Convert.ToInt64(myCommand.Parameters["@Vrati"].Value);
                }
            }
            catch (Exception e)
            {
                PorukaDlg.PrikaziGresku(e.Message);
                kolona = -1;
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return kolona;
        }

        /// <summary>
        /// Overload for the GALROMEX database.
        /// </summary>
        public static long AzurirajPodatakReturn_Value(string StoredProcedure, object[,] vrednost)
        {
            return AzurirajPodatakReturn_Value_Konekcija(StoredProcedure, vrednost, "GALROMEX");
        }
        /// <summary>
        /// Returns the procedure's RETURN value as long for a named database, or -1 after an error
        /// dialog on failure, so a procedure that returns -1 looks like a failure. The name goes to
        /// the helper as given, with no empty-name fallback.
        /// </summary>
        public static long AzurirajPodatakReturn_Value_Konekcija(string StoredProcedure, object[,] vrednost, string NazivBaze)
        {
            SqlConnection myConnection = new SqlConnection();
            long kolona = -1;
            int br_param = vrednost.Length / 2;
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(NazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    myCommand.ExecuteNonQuery();
                    // p is the same object as Parameters[0]; its value is set only after
                    // ExecuteNonQuery finishes, and a procedure that ends without an explicit
                    // RETURN gives 0.
                    kolona = Convert.ToInt64(p.Value);
                }
            }
            catch (Exception e)
            {
                PorukaDlg.PrikaziGresku(e.Message);
                kolona = -1;
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return kolona;
        }

        /// <summary>
        /// Like AzurirajPodatakReturn_Value_Konekcija, but with da_li_dizem false the error text
        /// goes into text_greske instead of a dialog. text_greske is reset first, so after a
        /// successful call it is always empty, and with da_li_dizem true it stays empty even on
        /// failure.
        /// </summary>
        public static long AzurirajPodatakReturn_Value_SaGreskom(string StoredProcedure, object[,] vrednost, string NazivBaze, ref string text_greske, bool da_li_dizem)
        {
            text_greske = "";
            SqlConnection myConnection = new SqlConnection();
            long kolona = -1;
            int br_param = vrednost.Length / 2;
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(NazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    myCommand.ExecuteNonQuery();
                    kolona = Convert.ToInt64(p.Value);
                }
            }
            catch (Exception e)
            {
                // The dialog and text_greske are alternatives: one failure fills exactly one of
                // them, and the return value is -1 either way.
                if (da_li_dizem) PorukaDlg.PrikaziGresku(e.Message); else text_greske = e.Message;
                kolona = -1;
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return kolona;
        }

        /// <summary>
        /// Returns an empty string on success or an error text on failure, and never shows a
        /// dialog. An empty name falls back to GALROMEX.
        /// </summary>
        public static string AzurirajPodatakBezGreske_Konekcija(string StoredProcedure, object[,] vrednost, string NazivBaze)
        {
            string error = string.Empty;
            int rezultat = -1;
            int br_param = vrednost.Length / 2;
            SqlConnection myConnection = new SqlConnection();
            if (NazivBaze.Length < 1) NazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(NazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    //ExecuteNonQuery se koristi kada je u pitanju DELETE, ALTER ili INSERT upit
                    rezultat = myCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                rezultat = -1;
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
                // This runs in finally after the catch, so an exception's own text always takes
                // precedence. Only a clean run that reported -1 rows gets the generic text, as
                // happens with SET NOCOUNT ON or when no INSERT, UPDATE or DELETE ran; a count of
                // 0 is accepted as success.
                if (rezultat < 0 && error.Length < 1) error = "Greška prilikom upisa u tabelu.";
            }
            return error;
        }

        /// <summary>
        /// Returns the affected row count from a named database, or -1 on failure after an error
        /// dialog. An empty name falls back to GALROMEX.
        /// </summary>
        public static int AzurirajPodatak_Konekcija(string StoredProcedure, object[,] vrednost, string NazivBaze)
        {
            int kolona = -1;
            int br_param = vrednost.Length / 2;
            SqlConnection myConnection = new SqlConnection();
            if (NazivBaze.Length < 1) NazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(NazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    //ExecuteNonQuery se koristi kada je u pitanju DELETE, ALTER ili INSERT upit
                    kolona = myCommand.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                PorukaDlg.PrikaziGresku(e.Message);
                kolona = -1;
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return kolona;
        }

        /// <summary>
        /// Overload for the GALROMEX database.
        /// </summary>
        public static string AzurirajPodatakBezGreske(string StoredProcedure, object[,] vrednost)
        {
            return AzurirajPodatakBezGreskeBaza(StoredProcedure, vrednost, "GALROMEX");
        }
        /// <summary>
        /// Same rules as AzurirajPodatakBezGreske_Konekcija: empty string on success, a -1 row
        /// count turns into the generic error text, and an empty name falls back to GALROMEX.
        /// </summary>
        public static string AzurirajPodatakBezGreskeBaza(string StoredProcedure, object[,] vrednost, string xNazivBaze)
        {
            string error = string.Empty;
            int rezultat = -1;
            int br_param = vrednost.Length / 2;
            string nazivBaze = xNazivBaze;
            SqlConnection myConnection = new SqlConnection();
            // From here on the behaviour matches AzurirajPodatakBezGreske_Konekcija line for line,
            // including the generic error text for a -1 row count.
            if (nazivBaze.Length == 0) nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    //ExecuteNonQuery se koristi kada je u pitanju DELETE, ALTER ili INSERT upit
                    rezultat = myCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                rezultat = -1;
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
                // Example: a procedure with SET NOCOUNT ON that succeeds still gives rezultat -1
                // and no exception, so the caller receives the generic text.
                if (rezultat < 0 && error.Length < 1) error = "Greška prilikom upisa u tabelu.";
            }
            return error;
        }


        /// <summary>
        /// Runs a procedure on GALROMEX and returns only the exception message, or an empty string
        /// on success. Unlike AzurirajPodatakBezGreske, a -1 row count is not turned into an error,
        /// so a procedure with SET NOCOUNT ON succeeds with an empty string.
        /// </summary>
        public static string AzurirajPodatakRaisError(string StoredProcedure, object[,] vrednost)
        {
            string error = string.Empty;
            int rezultat = -1;
            int br_param = vrednost.Length / 2;
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    //ExecuteNonQuery se koristi kada je u pitanju DELETE, ALTER ili INSERT upit
                    rezultat = myCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // An error raised by the procedure with severity above 10 arrives here as a
                // SqlException whose Message holds the raised text, which is passed to the caller
                // unchanged.
                error = ex.Message;
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return error;
        }

        /// <summary>
        /// Fills a DataSetErrorInfoErrors from the procedure, database and parameter list carried
        /// by an IPorcedureFlow, then grades any failure into an ErrorState. The result always gets
        /// a new Errors built from the final ErrorMessage and state, whether or not the fill
        /// succeeded, and no dialog is shown.
        /// </summary>
        public static DataSetErrorInfoErrors DataSetErrorInfoErrorsPodaci(IPorcedureFlow procedureFlow)
        {
            DataSetErrorInfoErrors reDataSetErrorInfo = new DataSetErrorInfoErrors();
            ErrorState reErrorState = ErrorState.None;

            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            SqlConnection myConnection = new SqlConnection();

            try
            {
                // The database name is used as given, with no GALROMEX fallback.
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(procedureFlow.DataBase);
                using (SqlCommand myCommand = new SqlCommand(procedureFlow.Procedura, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < procedureFlow.Parametri.Count; i++)
                    {
                        // Parametri is a list of items with Name and Value rather than an
                        // object[,], so no Length/2 counting is involved. Each item still goes
                        // through KreirajParametar, so a null Value throws and is graded as a
                        // non-SQL error.
                        myCommand.Parameters.Add(KreirajParametar(procedureFlow.Parametri[i].Name, procedureFlow.Parametri[i].Value));
                    }
                    myDataAdapter.SelectCommand = myCommand;
                    // Fill opens and closes the connection itself; on success the result tables
                    // end up inside reDataSetErrorInfo.
                    myDataAdapter.Fill(reDataSetErrorInfo);
                }
            }
            catch (SqlException ex)
            {
                reDataSetErrorInfo.ErrorMessage = ex.Message;
                try
                {
                    // The class (severity) of the first error decides the state. Below 10 becomes
                    // InfoMessage; anything else is cast straight to ErrorState, so RAISERROR with
                    // severity 16 yields (ErrorState)16 even if the enum names no member with that
                    // value. Class 10 is not below 10 and is cast too.
                    if (ex.Errors[0].Class < 10) reErrorState = ErrorState.InfoMessage;
                    else reErrorState = (ErrorState)ex.Errors[0].Class;
                }
                catch
                {
                    // If reading the first error throws, the state falls back to InfoMessage
                    // rather than leaving the failure ungraded.
                    reErrorState = ErrorState.InfoMessage;
                }
            }
            catch (Exception ex)
            {
                reDataSetErrorInfo.ErrorMessage = ex.Message;
                // Every non-SQL failure, such as a malformed connection string or a null parameter
                // value, is graded GeneralErrorsCausedByUser.
                reErrorState = ErrorState.GeneralErrorsCausedByUser;
            }
            finally
            {
                myDataAdapter.Dispose();
                myConnection.Dispose();
            }
            // This is built after finally so it sees the message set by either catch; on success
            // the state stays None.
            reDataSetErrorInfo.Errors = new Errors(reDataSetErrorInfo.ErrorMessage, 0, 0, reErrorState);
            return reDataSetErrorInfo;
        }

        /// <summary>
        /// ExecuteNonQuery version of the same severity grading, on GALROMEX. On success the message
        /// is empty and the state is None.
        /// </summary>
        public static Errors AzurirajPodatakRaisErrorLevelSeverity(string StoredProcedure, object[,] vrednost)
        {
            string error = string.Empty;
            int rezultat = -1;
            int br_param = vrednost.Length / 2;
            ErrorState reErrorState = ErrorState.None;
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    //ExecuteNonQuery se koristi kada je u pitanju DELETE, ALTER ili INSERT upit
                    rezultat = myCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                error = ex.Message;
                try
                {
                    // Same grading as DataSetErrorInfoErrorsPodaci: class 16 gives (ErrorState)16,
                    // and a class below 10 gives InfoMessage.
                    if (ex.Errors[0].Class < 10) reErrorState = ErrorState.InfoMessage;
                    else reErrorState = (ErrorState)ex.Errors[0].Class;
                }
                catch
                {
                    reErrorState = ErrorState.InfoMessage;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                // Failures before the server is reached, such as a bad connection string, land
                // here and are graded GeneralErrorsCausedByUser.
                reErrorState = ErrorState.GeneralErrorsCausedByUser;
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            // The row count is not part of the result, so a -1 count with no exception still
            // reports state None and an empty message.
            return new Errors(error, 0, 0, reErrorState);
        }

        /// <summary>
        /// Returns the exception message from a GALROMEX procedure call, or an empty string on
        /// success. Row counts, including -1, are not checked, and no dialog is shown.
        /// </summary>
        public static string AzurirajPodatakVratiGreskuBaze(string StoredProcedure, object[,] vrednost)
        {
            string error = string.Empty;
            int rezultat = -1;
            int br_param = vrednost.Length / 2;
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    //ExecuteNonQuery se koristi kada je u pitanju DELETE, ALTER ili INSERT upit
                    rezultat = myCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return error;
        }

        /// <summary>
        /// Same result as AzurirajPodatakVratiGreskuBaze: an empty string on success whatever the
        /// row count, so a procedure that writes nothing (count 0 or -1) still counts as success;
        /// only an exception produces text.
        /// </summary>
        public static string AzurirajPodatakBezGreske_NeMoraUpis(string StoredProcedure, object[,] vrednost)
        {
            string error = string.Empty;
            int rezultat = -1;
            int br_param = vrednost.Length / 2;
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    //ExecuteNonQuery se koristi kada je u pitanju DELETE, ALTER ili INSERT upit
                    rezultat = myCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                rezultat = -1;
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return error;
        }

       



        /// <summary>
        /// Runs ad hoc SQL on GALROMEX and shows an error dialog on failure.
        /// </summary>
        public static int AzurirajPodatakText(string ExecuteText)
        {
            return AzurirajPodatakText(ExecuteText, true);
        }

        //Function to Execute text
        public static int AzurirajPodatakText(string ExecuteText, bool PrikaziPoruku)
        {
            int kolona = -1;
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {

                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(ExecuteText, myConnection))
                {
                    myCommand.CommandType = CommandType.Text;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    //ExecuteNonQuery se koristi kada je u pitanju DELETE, ALTER ili INSERT upit
                    kolona = myCommand.ExecuteNonQuery();
                }

            }
            catch (Exception e)
            {
                // -1 is returned both on failure and for statements that report no row count, such
                // as a SELECT or a batch under SET NOCOUNT ON; with PrikaziPoruku false, -1 is the
                // only sign of an error.
                kolona = -1;
                if (PrikaziPoruku) PorukaDlg.PrikaziGresku(e.Message);
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
            return kolona;
        }
        #endregion

        #region Metode za iscitavanje dodatnih podataka iz baze
        /// <summary>
        /// Creates a DataTable from a DataView.
        /// </summary>
        /// <returns>A filled DataTable with required columns.</returns>
        public static DataTable CreateTableFromDataView(DataView xDataView)
        {
            // A null view throws ArgumentNullException at once; every other problem during copying
            // is swallowed row by row below.
            if (null == xDataView)
            {
                throw new ArgumentNullException("DataView",
                    "Objekat DataView nije validan");
            }

            //Create a new DataTable and name it.
            DataTable newTable = xDataView.Table.Clone();
            // Clone copies the schema, including constraints and expression columns, but no rows.
            // The column names are captured once so that each row can be copied by name.
            int i = 0;
            string[] columnNames = new string[newTable.Columns.Count];
            foreach (DataColumn dc in newTable.Columns)
            {
                columnNames[i++] = dc.ColumnName;
            }

            //Fill the new DataTable.
            System.Collections.IEnumerator drvEnum = xDataView.GetEnumerator();
            DataRowView drv;
            DataRow dr;
            // Rows come out in the view's current sort and filter order, so the new table holds
            // only the rows the view exposes, in that order.
            while (drvEnum.MoveNext()) 
            { 
                drv = (DataRowView)(drvEnum.Current); 
                dr = newTable.NewRow(); 
                try 
                { 
                    foreach (string s in columnNames) 
                    { 
                        // Expression columns are skipped because their values are computed from
                        // other columns and cannot be assigned; writing to one would throw.
                        if (newTable.Columns[s].Expression.Length == 0) dr[s] = drv[s]; 
                    } 
                } 
                catch 
                {
                }
                // If an assignment throws, the row is still added, and the columns not yet copied
                // keep their default values.
                newTable.Rows.Add(dr);
            }
            return newTable;
        }
        #endregion

        #region Export and Display data
        /// <summary>
        /// This method will display the XML region with XML format
        /// </summary>
        /// <param name="StoredProcedure">Stored procedure</param>
        /// <param name="vrednost">Values</param>
        /// <param name="encoding">Encoding</param>
        /// <param name="tempFile">Temporary file</param>
        public static void DisplayXmlEncoding(string StoredProcedure, object[,] vrednost, Encoding encoding, string tempFile)
        {
            // An old file is removed first. If it cannot be deleted, the error is ignored, and
            // creating the writer below fails instead, which ends in the error dialog.
            try
            {
                if (System.IO.File.Exists(tempFile))
                    System.IO.File.Delete(tempFile);
            }
            catch
            {
            }

            // A null vrednost becomes zero parameters here rather than an exception.
            int br_param = 0;
            try
            {
                br_param = vrednost.Length / 2;
            }
            catch
            {
                br_param = 0;
            }
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    // ExecuteXmlReader reads the procedure's result as XML, as produced by a FOR
                    // XML query; a failure while executing or reading ends in the catch with an
                    // error dialog.
                    System.Xml.XmlReader xmlReader = myCommand.ExecuteXmlReader();

                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Encoding = encoding;
                    settings.Indent = true;
                    // The writer indents the output and encodes it with the caller's Encoding,
                    // which also sets the encoding named in the XML declaration.
                    using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(tempFile, settings))
                    {
                        // WriteNode with true copies the whole reader, including default
                        // attributes, into the file in one pass.
                        writer.WriteNode(xmlReader, true);
                        writer.Close();
                    }
                }
                // Process.Start runs after the writer's using block has closed the file, so it is
                // complete. It hands the path to the shell, which opens it in the program
                // associated with its extension.
                System.Diagnostics.Process.Start(tempFile);
            }
            catch (Exception e)
            {
                PorukaDlg.PrikaziGresku(string.Format("Greška prilikom kreiranja XML-a: {0}", e.Message));
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
        }

        /// <summary>
        /// This method will save the data as XML
        /// </summary>
        /// <param name="StoredProcedure">Stored procedure</param>
        /// <param name="vrednost">Values</param>
        /// <param name="encoding">Enconding</param>
        public static Errors SaveXmlEncoding(string StoredProcedure, object[,] vrednost, Encoding encoding)
        {
            int br_param = 0;
            try
            {
                br_param = vrednost.Length / 2;
            }
            catch
            {
                br_param = 0;
            }
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    // The XML result is fetched before the save dialog appears, so the query has
                    // already run, and the connection stays open while the user picks a file.
                    System.Xml.XmlReader xmlReader = myCommand.ExecuteXmlReader();

                    System.Windows.Forms.SaveFileDialog savXmlDlg = new System.Windows.Forms.SaveFileDialog();
                    savXmlDlg.Filter = "Text files (*.xml)|*.xml|All files (*.*)|*.*";


                    // The default file name depends on the procedure name and on the text value of
                    // the caller's parameter fk_EDI_format_706, which is looked up by that exact
                    // name. If a procedure whose name contains sp_VratiDokumentPodaciEDI lacks
                    // that parameter, the indexer throws and the catch returns an error result.
                    if (StoredProcedure.Contains("sp_VratiDokumentPodaciEDI") && myCommand.Parameters["fk_EDI_format_706"].Value.ToString() == "8538")
                    {
                        // This branch reads vrednost[3, 1], the value in the fourth parameter row,
                        // so the array must have at least four rows. The file name is a fixed
                        // prefix, that value and the current time text, with colons replaced by
                        // underscores.
                        savXmlDlg.FileName = "Altermedia " + vrednost[3, 1] + " - " + DateTime.Now.ToString().Replace(':', '_');
                    }
                    else if (StoredProcedure.Contains("sp_VratiDokumentPodaciEDI") && myCommand.Parameters["fk_EDI_format_706"].Value.ToString() == "8733")
                    {
                        // The other branches strip colons, dots, spaces and slashes from
                        // DateTime.Now.ToString(), whose format follows the current culture; a
                        // time part such as 14:05:09 becomes 140509.
                        savXmlDlg.FileName = "ORD_" + DateTime.Now.ToString().Replace(":", "").Replace(".", "").Replace(" ", "").Replace("/", "");
                    }
                    else if (StoredProcedure.Contains("sp_VratiDokumentPodaciEDI") && myCommand.Parameters["fk_EDI_format_706"].Value.ToString() == "9233")
                    {
                        // Within the third format, the text value of the message-type parameter
                        // chooses between the PRI_ and OTP_ prefixes; that parameter must also be
                        // present, or the indexer throws.
                        if (myCommand.Parameters["fk_st_707_EDITipPoruke"].Value.ToString() == "9234")
                            savXmlDlg.FileName = "PRI_" + DateTime.Now.ToString().Replace(":", "").Replace(".", "").Replace(" ", "").Replace("/", "");
                        else
                            savXmlDlg.FileName = "OTP_" + DateTime.Now.ToString().Replace(":", "").Replace(".", "").Replace(" ", "").Replace("/", "");
                    }
                    else
                    {
                        savXmlDlg.FileName = "ORD_" + DateTime.Now.ToString().Replace(":", "").Replace(".", "").Replace(" ", "").Replace("/", "");
                    }

                    // Cancelling returns an InfoMessage result and writes nothing; the unread
                    // reader goes away when the connection is closed in finally.
                    if (savXmlDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        XmlWriterSettings settings = new XmlWriterSettings();
                        settings.Encoding = encoding;
                        settings.Indent = true;
                        using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(savXmlDlg.FileName, settings))
                        {
                            writer.WriteNode(xmlReader, true);
                            writer.Close();
                        }
                        // Returning inside try still runs the finally block, so the connection is
                        // closed on every path.
                        return new Errors(string.Format("Uspešno generisan XML: {0}", savXmlDlg.FileName), 0, 0, ErrorState.None);
                    }
                    else
                    {
                        return new Errors(string.Format("Odustali ste od generisanja XML-a"), 0, 0, ErrorState.InfoMessage);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors here also use InfoMessage, the same state as a cancel, so callers must
                // read the message text to tell the two apart.
                return new Errors(string.Format("Greška prilikom kreiranja XML-a: {0}", e.Message), 0, 0, ErrorState.InfoMessage);
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
        }
        #endregion

        #region Metode za snimanje dokumenata u razlicitim formatima
        /// <summary>
        /// This method saves documents in PDF format
        /// </summary>
        /// <param name="StoredProcedure">The stored procedure, which must return document</param>
        /// <param name="vrednost">The values for the stored procedure</param>
        public static Errors SavePDF(string StoredProcedure, object[,] vrednost)
        {
            int br_param = 0;
            try
            {
                br_param = vrednost.Length / 2;
            }
            catch
            {
                br_param = 0;
            }
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();

                    // Unlike SaveXmlEncoding, the dialog comes before the query runs: the
                    // connection is open but nothing has been executed, so a cancel skips the
                    // procedure entirely.
                    System.Windows.Forms.SaveFileDialog savPDFDlg = new System.Windows.Forms.SaveFileDialog();
                    savPDFDlg.Filter = "PDF files (*.PDF)|*.PDF";
                    if (savPDFDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        //Execute reader se koristi kada je u pitanju SELECT upit - koji ocekuje povratne podatke
                        using (SqlDataReader writer = myCommand.ExecuteReader())
                        {
                            // Each row reopens the chosen file with FileMode.Create, so with
                            // several rows the file ends up holding the last row's bytes. With no
                            // rows no file is written, and the success result below is still
                            // returned.
                            while (writer.Read())
                            {
                                int bufferSize = 1048576;      //1048576 = 1 MB!
                                byte[] outByte = new byte[bufferSize];
                                int retval;
                                int startIndex = 0;


                                using (System.IO.FileStream fs1 = new System.IO.FileStream(savPDFDlg.FileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
                                {
                                    // Column 0 of the row is read in chunks of up to 1 MB, with
                                    // startIndex as the offset into the field. For a 2.5 MB
                                    // document GetBytes returns 1048576, 1048576 and 524288 bytes,
                                    // then 0, which ends the loop.
                                    while ((retval = (int)writer.GetBytes(0, startIndex, outByte, 0, bufferSize)) > 0)
                                    {
                                        fs1.Write(outByte, 0, retval);
                                        startIndex += retval;
                                    }

                                }
                            }
                        }
                        return new Errors(string.Format("Uspešno generisan PDF: {0}", savPDFDlg.FileName), 0, 0, ErrorState.None);
                    }
                    else
                    {
                        return new Errors(string.Format("Odustali ste od generisanja PDF-a"), 0, 0, ErrorState.InfoMessage);
                    }
                }
            }
            catch (Exception e)
            {
                // Failures, including a NULL document column or a file that cannot be created,
                // come back as an InfoMessage result rather than a dialog.
                return new Errors(string.Format("Greška prilikom kreiranja PDF-a: {0}", e.Message), 0, 0, ErrorState.InfoMessage);
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
        }

        /// <summary>
        /// This method will result in viewing PDF document with default associat program
        /// </summary>
        /// <param name="StoredProcedure">Stored procedure</param>
        /// <param name="vrednost">Values</param>
        /// <param name="tempFile">Temporary file</param>
        public static void DisplayPDF(string StoredProcedure, object[,] vrednost, string tempFile)
        {
            // Deleting the old temp file first means that, when the procedure returns no rows,
            // Process.Start below fails on the missing file and the error dialog appears, instead
            // of an older document opening.
            try
            {
                if (System.IO.File.Exists(tempFile))
                    System.IO.File.Delete(tempFile);
            }
            catch
            {
            }

            int br_param = 0;
            try
            {
                br_param = vrednost.Length / 2;
            }
            catch
            {
                br_param = 0;
            }
            SqlConnection myConnection = new SqlConnection();
            string nazivBaze = "GALROMEX";
            try
            {
                myConnection.ConnectionString = AppSettingsHelper.FormirajKonekcioniStringZaBazu(nazivBaze);
                using (SqlCommand myCommand = new SqlCommand(StoredProcedure, myConnection))
                {
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.CommandTimeout = Int32.MaxValue - 1;
                    // dodavanje return parametra u stored proceduru
                    SqlParameter p = myCommand.Parameters.Add("RETURN_VALUE", SqlDbType.Int);
                    p.Direction = ParameterDirection.ReturnValue;
                    // ostali parametri
                    for (int i = 0; i < br_param; i++)
                    {
                        myCommand.Parameters.Add(KreirajParametar(vrednost[i, 0], vrednost[i, 1]));
                    }
                    if (myConnection.State != ConnectionState.Open) myConnection.Open();
                    //Execute reader se koristi kada je u pitanju SELECT upit - koji ocekuje povratne podatke
                    using (SqlDataReader writer = myCommand.ExecuteReader())
                    {
                        while (writer.Read())
                        {
                            int bufferSize = 1048576;      //1048576 = 1 MB!
                            byte[] outByte = new byte[bufferSize];
                            int retval;
                            int startIndex = 0;
                            // Same chunked copy as SavePDF, into tempFile; with several rows each
                            // one overwrites the file.
                            using (System.IO.FileStream fs1 = new System.IO.FileStream(tempFile, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
                            {
                                while ((retval = (int)writer.GetBytes(0, startIndex, outByte, 0, bufferSize)) > 0)
                                {
                                    fs1.Write(outByte, 0, retval);
                                    startIndex += retval;
                                }
                            }
                        }
                    }
                }
                // The viewer is opened through the shell only after the reader and file stream are
                // closed, so it sees the complete file.
                System.Diagnostics.Process.Start(tempFile);
            }
            catch (Exception e)
            {
                PorukaDlg.PrikaziGresku(string.Format("Greška prilikom kreiranja PDF-a: {0}", e.Message));
            }
            finally
            {
                if (myConnection.State != ConnectionState.Closed) myConnection.Close();
                myConnection.Dispose();
            }
        }

        #endregion
    }
}
