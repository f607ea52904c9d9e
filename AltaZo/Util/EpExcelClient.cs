/*
 * Drives Excel through COM interop so the user can edit a workbook that belongs to a record
 * identified by FkPrijava or by FkTask, and stores that workbook as binary data in SQL Server.
 * EpMSExcelObject starts Excel in its constructor. One of the open methods then adds a workbook
 * from a file, a template or bytes written to a temp file, and records which stored procedure and
 * keys a later save needs. EpCloseDocument, called directly or through EpOnSave and EpOnClose,
 * asks the user whether to store the document, saves it with EpSaveDocument2SqlDB, closes the
 * workbook, quits Excel and invokes the refresh delegate on the grid.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;


namespace AltaZo.Util
{
    /// <summary>
    /// Only a container for EpMSExcelObject; the outer class itself holds no state.
    /// </summary>
    public class EpExcelClient
    {
        public EpExcelClient()
        {
        }

        /// <summary>
        /// One instance serves one Excel application; the open methods fill the shared fields that
        /// EpSaveDocument2SqlDB and EpCloseDocument read later, so one of them has to run before
        /// saving or closing.
        /// </summary>
        public class EpMSExcelObject
        {

            private object oEpExcelDoNotSave;
            private object oEpExcelDoSave;
            private object oEpFalse;
            private object oEpTrue;
            private object oEpMissing;

            private Excel.Application _oEpExcel;
            private Excel.Workbook _oEpExcelWorkBook;
            private object _EpFileName;
            private object _oEpReadOnly;
            private DataGrid dg;
            private object _EpTemplateName;
            private object oEpTempFile;
            private object oEpTemp1File;
            private string Galromex_MM_ConnectionString;
            /// <summary>
            /// A value above zero in _EpFkPrijava selects the Prijava procedure, parameter name and
            /// Pk_Id throughout; otherwise _EpFkTask and the Task counterparts are used.
            /// </summary>
            private int _EpFkPrijava;
            private int _EpFkTask;
            private string _EpOpis;
            private System.DateTime _EpDatum;
            private string _EpGalromex_MM_ConnectionString;
            private string _EpInsProcPrijava;
            private string _EpInsProcTask;
            /// <summary>
            /// Pk_Id of the stored document being edited; only EpOpenDocumentFromDataBase sets
            /// these, and only an update sends one.
            /// </summary>
            private int _EpCurrPrijavaObj_Pk_Id;
            private int _EpCurrTaskObj_Pk_Id;

            private System.IO.FileStream _EpFileStrem;
            /// <summary>
            /// After EpOpenDocumentFromTemplate only the insert name is filled, and after
            /// EpOpenDocumentFromDataBase only the update name is; EpSaveDocument2SqlDB treats an
            /// empty update name as a new document.
            /// </summary>
            private string _EpInsertProcedura;
            private string _EpUpdateProcedura;
            private object _EpActiveControl;
            private EpRefreshAfterExcel _EpDelegat4OnClose;
            /// <summary>
            /// False until the user has answered Yes to the save prompt; after that,
            /// EpCloseDocument no longer asks.
            /// </summary>
            private bool UradioSave;

            /// <summary>
            /// Starts Excel for this object's document. activeControl (a DataGrid) is refreshed through
            /// delegat4OnClose when the document is closed; a document from the database is written to
            /// EpTemp.xls in the startup folder and saved back from EpTemp1.xls.
            /// </summary>
            public EpMSExcelObject(object activeControl, EpRefreshAfterExcel delegat4OnClose)
            {
                _oEpExcel = new Excel.Application();
                _EpActiveControl = activeControl;
                _EpDelegat4OnClose = delegat4OnClose;
                oEpTempFile = Application.StartupPath + "\\EpTemp.xls";
                oEpTemp1File = Application.StartupPath + "\\EpTemp1.xls";
            }

            /// <summary>
            /// Errors are swallowed, so a failed open leaves no workbook and gives the caller no
            /// sign; putanja and nazivDokumenta are joined as they are, so putanja has to end with
            /// a path separator.
            /// </summary>
            public void EpOpenExistingDocument(string putanja, string nazivDokumenta)
            {
                try
                {
                    _EpFileName = putanja + nazivDokumenta;

                    if (oEpExcel != null)
                    {
                        // Workbooks.Add with a file name creates a new workbook based on that file
                        // instead of opening it, so the file on disk is not edited.
                        _oEpExcelWorkBook = oEpExcel.Workbooks.Add(_EpFileName);
                        oEpExcel.Visible = true;
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Opens a copy of the template and stores the case, task and connection data that the
            /// save prompt in EpCloseDocument later uses; errors are shown to the user instead of
            /// being thrown.
            /// </summary>
            public void EpOpenDocumentFromTemplate(string putanja, string nazivDokumenta, int FkPrijava, int FkTask, string opis, DateTime datum, string galromex_MM_ConnectionString, string insProcPrijava, string insProcTask)
            {
                try
                {
                    _EpTemplateName = putanja + nazivDokumenta;

                    _EpFkPrijava = FkPrijava;
                    _EpFkTask = FkTask;
                    _EpOpis = opis;
                    _EpDatum = datum;
                    _EpGalromex_MM_ConnectionString = galromex_MM_ConnectionString;

                    // Example: FkPrijava 0 and FkTask 7 select insProcTask, and a later save sends
                    // @Fk_Task = 7.
                    _EpInsertProcedura = _EpFkPrijava > 0 ? insProcPrijava : insProcTask;
                    // The empty update name marks the document as new for EpSaveDocument2SqlDB.
                    _EpUpdateProcedura = string.Empty;
                    _EpInsProcPrijava = insProcPrijava;
                    _EpInsProcTask = insProcTask;

                    if (_oEpExcel != null)
                    {
                        _oEpExcelWorkBook = oEpExcel.Workbooks.Add(_EpTemplateName);
                        oEpExcel.Visible = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            /// <summary>
            /// Stores a copy of the open workbook through the insert procedure (a new document) or the
            /// update procedure (a document loaded from the database, by its @Pk_Id); false when the copy
            /// could not be read.
            /// </summary>
            public bool EpSaveDocument2SqlDB(DateTime datum, string opis)
            {
                // SaveCopyAs writes the workbook as it is now to EpTemp1.xls without changing the
                // open workbook or its name; with no workbook open, this line throws.
                _oEpExcelWorkBook.SaveCopyAs(oEpTemp1File);
                byte[] documentBinary = EpConvert2Binary(oEpTemp1File.ToString());
                if (documentBinary == null)
                    return false;

                // A document loaded from the database has an empty insert name and a filled update
                // name, so it is updated by @Pk_Id; a document made from a template is inserted.
                bool noviDokument = _EpUpdateProcedura == string.Empty;
                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(_EpGalromex_MM_ConnectionString))
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(noviDokument ? _EpInsertProcedura : _EpUpdateProcedura, conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add("@sifra_preduzeca", System.Data.SqlDbType.Int).Value = BazneKlase.Setuj.pAktivnoPreduzece;
                    // The parameter name follows the same FkPrijava > 0 test as the procedure
                    // choice: FkPrijava 12 sends @FK_PRIJAVA = 12.
                    cmd.Parameters.Add(_EpFkPrijava > 0 ? "@FK_PRIJAVA" : "@Fk_Task", System.Data.SqlDbType.Int).Value = _EpFkPrijava > 0 ? _EpFkPrijava : _EpFkTask;
                    cmd.Parameters.Add("@Datum", System.Data.SqlDbType.DateTime).Value = datum;
                    // A null opis throws here, before the connection is opened.
                    cmd.Parameters.Add("@opis", System.Data.SqlDbType.NVarChar).Value = opis.Trim();
                    // 2334 is the Excel document type (the task list shows it with the Excel icon).
                    cmd.Parameters.Add("@Fk_St_431", System.Data.SqlDbType.Int).Value = 2334;
                    cmd.Parameters.Add("@Dokument", System.Data.SqlDbType.Image, 0).Value = documentBinary;
                    cmd.Parameters.Add("@Kor_Id", System.Data.SqlDbType.Int).Value = BazneKlase.Setuj.pSifraUsera;
                    if (!noviDokument)
                        cmd.Parameters.Add("@Pk_Id", System.Data.SqlDbType.Int).Value = _EpFkPrijava > 0 ? _EpCurrPrijavaObj_Pk_Id : _EpCurrTaskObj_Pk_Id;
                    conn.Open();
                    // Database errors are not caught here; true is returned once the procedure has
                    // run, whatever number of rows it affects.
                    cmd.ExecuteNonQuery();
                }
                return true;
            }

            /// <summary>
            /// Writes docBinary to EpTemp.xls and adds a workbook based on it, keeping the keys for
            /// a later update; it returns false only when the temp file cannot be created, and
            /// other errors propagate to the caller.
            /// </summary>
            public bool EpOpenDocumentFromDataBase(byte[] docBinary, int FkPrijava, int FkTask, string opis, DateTime datum, string galromex_MM_ConnectionString, string insProcPrijava, string insProcTask, int epCurrPrijavaObj_Pk_Id, int epCurrTaskObj_Pk_Id)
            {
                _EpFkPrijava = FkPrijava;
                _EpFkTask = FkTask;
                _EpCurrPrijavaObj_Pk_Id = epCurrPrijavaObj_Pk_Id;
                _EpOpis = opis;
                _EpDatum = datum;
                _EpGalromex_MM_ConnectionString = galromex_MM_ConnectionString;
                _EpInsProcPrijava = insProcPrijava;
                _EpInsProcTask = insProcTask;
                _EpCurrTaskObj_Pk_Id = epCurrTaskObj_Pk_Id;

                _EpInsertProcedura = string.Empty;
                // The empty insert name makes EpSaveDocument2SqlDB send an update with the stored
                // Pk_Id.
                _EpUpdateProcedura = _EpFkPrijava > 0 ? insProcPrijava : insProcTask;

                bool opend = false;

                try
                {
                    // FileMode.Create replaces the contents of any EpTemp.xls left from an earlier
                    // open.
                    _EpFileStrem = new System.IO.FileStream(oEpTempFile.ToString(), System.IO.FileMode.Create, System.IO.FileAccess.Write);
                }
                catch
                {
                    return false;
                }

                System.IO.BinaryWriter bw = new System.IO.BinaryWriter(_EpFileStrem);
                bw.Write(docBinary);
                _EpFileStrem.Close();

                // Opened as a template, like EpOpenExistingDocument: the temp file stays as written.
                _oEpExcelWorkBook = oEpExcel.Workbooks.Add(oEpTempFile);
                opend = true;
                try
                {
                    // Showing the window is best effort; a failure here still returns true,
                    // because the workbook has already been added.
                    oEpExcel.Visible = true;
                }
                catch
                {
                }

                return opend;
            }

            public void SaveDocument2Disk()
            {

            }

            /// <summary>
            /// Asks whether to store the document until the user has once answered Yes, then closes
            /// the workbook and quits Excel; any exception silently skips the remaining steps,
            /// including Quit and the grid refresh.
            /// </summary>
            public void EpCloseDocument(bool save, string text, bool fromOnSave)
            {
                try
                {
                    _oEpExcel.WindowState = Excel.XlWindowState.xlMinimized;
                    if (_oEpExcelWorkBook != null)
                    {
                        if (UradioSave == false)
                        {
                            if (Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziDialogPitanjeDaNe("Da li želite da dokument sačuvate u bazi podataka ?") == DialogResult.Yes)
                            {
                                // The dialog starts from the date and description given to the
                                // open method, with a title chosen by FkPrijava > 0; its values
                                // are read before it is disposed.
                                EpWordClient.EpPrijavaTask_Dodatak obj = new EpWordClient.EpPrijavaTask_Dodatak(_EpDatum, _EpOpis, _EpFkPrijava > 0 ? "Dodatni podaci prijave" : "Dodatni podaci taska");
                                obj.StartPosition = FormStartPosition.CenterScreen;
                                obj.ShowDialog();
                                obj.BringToFront();
                                obj.Invalidate(true);
                                DateTime datumCuva = obj.DatumDodatak;
                                string opisCuva = obj.TextOpisDodatak;
                                obj.Dispose();
                                EpSaveDocument2SqlDB(datumCuva, opisCuva);
                                // Set after the save call whether that returned true or false, so
                                // a later close does not ask again.
                                UradioSave = true;
                            }
                        }
                                
                    
                        if (save)
                        {
                            ((Excel._Workbook)_oEpExcelWorkBook).Close(oEpExcelDoSave, oEpMissing, oEpMissing);
                        }
                        else
                        {
                            ((Excel._Workbook)_oEpExcelWorkBook).Close(oEpExcelDoNotSave, oEpMissing, oEpMissing);
                        }
                    }
                    // Quit runs even when no workbook was opened; the delegate is then invoked on
                    // the grid's thread with the grid as sender, and an activeControl that isn't a
                    // DataGrid makes the cast throw into the empty catch.
                    _oEpExcel.Quit();
                    ((DataGrid)_EpActiveControl).Invoke(_EpDelegat4OnClose, (DataGrid)_EpActiveControl, new System.EventArgs());
                }
                catch
                {
                }
            }

            /// <summary>
            /// Shaped like Excel's WorkbookBeforeSave handler: Cancel = true stops Excel's own
            /// save, and the workbook goes to EpCloseDocument with save false, so storing happens
            /// only through the database prompt.
            /// </summary>
            public void EpOnSave(Excel.Workbook doc, bool SaveAsUI, ref bool Cancel)
            {
                SaveAsUI = false;
                Cancel = true;
                EpCloseDocument(false, "Iz save", true);
            }

            /// <summary>
            /// Shaped like a WorkbookBeforeClose handler: Excel's own close is cancelled and the
            /// save path is taken instead, where EpCloseDocument closes the workbook itself.
            /// </summary>
            public void EpOnClose(Excel.Workbook doc, ref bool Cancel)
            {
                Cancel = true;
                bool Param1 = true;
                bool Param2 = false;
                EpOnSave(doc, Param2, ref Param1);
            }

            #region "Pomocne funkcije"

            /// <summary>
            /// Reads a file into a byte array through a copy named TempConv.doc in the startup
            /// folder, which is deleted after reading; any failure, such as a file larger than
            /// int.MaxValue bytes, gives null.
            /// </summary>
            private byte[] EpConvert2Binary(string file2Convert)
            {
                try
                {
                    // File.Copy without overwrite throws if TempConv.doc already exists, which
                    // also ends in the null result.
                    System.IO.File.Copy(file2Convert.ToString(), Application.StartupPath.ToString() + "\\TempConv.doc");
                    object pTemFile = Application.StartupPath.ToString() + "\\TempConv.doc";

                    System.IO.FileStream fs = System.IO.File.Open(pTemFile.ToString(), System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                    System.IO.FileInfo fi = new System.IO.FileInfo(pTemFile.ToString());
                    long fiLen = fi.Length;
                    byte[] fileInBytes = new byte[fi.Length];
                    System.IO.BinaryReader br = new System.IO.BinaryReader(fs);

                    fileInBytes = br.ReadBytes(System.Convert.ToInt32(fiLen));

                    fs.Close();

                    System.IO.File.Delete(pTemFile.ToString());

                    return fileInBytes;
                }
                catch
                {
                }
                return null;
            }
            #endregion

            /// <summary>
            /// Null until an open method has added a workbook.
            /// </summary>
            public Excel.Workbook oEpExcelWorkBook
            {
                get
                {
                    return _oEpExcelWorkBook;
                }
            }

            /// <summary>
            /// Set once in the constructor and never replaced; the open methods add their workbooks
            /// to this instance.
            /// </summary>
            public Excel.Application oEpExcel
            {
                get
                {
                    return _oEpExcel;
                }
            }

        }
    }
}
