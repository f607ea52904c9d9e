/*
 * Shows and manages documents attached to the task selected in a ListView. GetObjectsTask reads
 * the document rows for that task through a stored procedure and draws one icon item per row in a
 * quick-menu panel. radSaDodacimaTaska handles clicks on those icons: it loads the clicked row
 * into oznacenTask, then opens the document or deletes it or all of them. A Word document can be
 * filled from the selected task (popuniSablonTaska) and then saved: presretanjeVorda asks for a
 * date and text, writes the document to a temp file, and EpSaveDocument2SqlDB stores its bytes
 * through an insert or update procedure and redraws the icons. PodaciTaskovipoRadniku keeps the
 * task rows as parallel ArrayLists indexed by the ListView row, so GetObjectsTask must run before
 * any icon click, because clicks scan the table it loads.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using BazneKlase;

using System.Xml.XPath;
using System.IO;

using System.Data;
using _Word = Microsoft.Office.Interop.Word;
using Albeno.SistemskeOperacije;
namespace BibliotekaKlasa.StandardComponentsSupport
{
    public partial class ListViewDodatniTaskovi
    {
        // EpTask.doc
        private const string putanjaTaskDoc = "Templates\\word\\TASK.dot";
        /// <summary>
        /// The same file names are written as literals inside presretanjeVorda,
        /// EpSaveDocument2SqlDB and EpConvert2Binary, under Application.StartupPath, so renaming a
        /// file means changing those literals as well as these constants.
        /// </summary>
        private const string putanjaTempTaskDoc = "EpTemp.doc";
        private const string putanjaTempJedanTaskDoc = "EpTemp1.doc";
        private const string putanjaTempConvDoc = "TempConv.doc";

        private const string proceduraUpdateTask = "UpdateTaskOpis";
        private const string proceduraInsertTask = "InsertTaskOpis";

        /// <summary>
        /// PageTaskOpis is run by GetObjectsTask with the company code and the task id.
        /// EpBrisanjePrijavaTask picks one of the two delete procedures from its DaLiPrijava
        /// argument.
        /// </summary>
        private const string imeProcedureOpisiTaskova = "PageTaskOpis";
        private const string imeProcedureBrisiTaskove = "sp_BrisiTask";
        private const string imeProcedureBrisiPrijave = "sp_BrisiPrijave";

        private DateTime datumTaskaDodatak;
        private string opisTaskaDodatak;
        private int idPrijaveDodatak;
        private int idTaskDodatak;

        /// <summary>
        /// These are stored by the constructor. The first selected index of lvTaskovi is used as
        /// the row index into every list of podaciTaskovipoRadniku.
        /// </summary>
        private Form forma;
        private ListView lvTaskovi;
        private AltaZo.Misc.EpBrziMeni.EpBMeni pnlDodaciTaskovi;
        private PodaciTaskovipoRadniku podaciTaskovipoRadniku;
        private int aktivanJezikID;
        private int aktivanKorisnikID;
        private int aktivnoPreduzaceSifra;
        private int sifraRadnik;
        private string imePrezimeRadnik;

        /// <summary>
        /// Every occurrence of "Galromex" in the shared connection string becomes "Galromex_MM", so
        /// "Database=Galromex" turns into "Database=Galromex_MM". Document rows are saved through this
        /// connection, while deletions use Setuj.epConn.
        /// </summary>
        private string galromexMMkonekcijskiStr = BazneKlase.Setuj.pConnectionString.Replace("Galromex", "Galromex_MM");

        /// <summary>
        /// vordTaskDok must already hold an open document before popuniSablonTaska or
        /// presretanjeVorda run, because both cast and use it directly. The save options are kept
        /// as boxed objects because the interop Close method takes them by ref.
        /// </summary>
        _Word.Application vordAplikacija = null;
        _Word.Document vordTaskDok = null;
        object vordDokSeNeCuva = _Word.WdSaveOptions.wdDoNotSaveChanges;
        object vordDokSeCuva = _Word.WdSaveOptions.wdSaveChanges;

        private bool trebaInsertVordDoka = false;

        /// <summary>
        /// GetObjectsTask sets this to null first and fills it only when the procedure returns at
        /// least one row.
        /// </summary>
        private DataRowCollection redoviDodaciTaska = null;

        /// <summary>
        /// DefValues reads its configuration in its own constructor, so that lookup runs once, when
        /// this object is created.
        /// </summary>
        DefValues MojeDefValues = new DefValues();

        /// <summary>
        /// This names the database in which BrokerPomocnaSO runs PageTaskOpis.
        /// </summary>
        private string mmBaza = "GALROMEX_MM";

        /// <summary>
        /// This holds the last table loaded by GetObjectsTask. radSaDodacimaTaska loops over it, so
        /// it has to be loaded before any icon is clicked.
        /// </summary>
        private DataTable tablicaNadjeniTaskovi = null;

        OznacenTask oznacenTask = new OznacenTask();

        /// <summary>
        /// Stores the form, the controls, the task data, the language, the user, the company and
        /// the worker. It does no database or Word work.
        /// </summary>
        public ListViewDodatniTaskovi(Form forma, ListView lvTaskovi, AltaZo.Misc.EpBrziMeni.EpBMeni pnlDodaciTaskovi, PodaciTaskovipoRadniku podaciTaskovipoRadniku, int aktivanJezikID, int aktivanKorisnikID, int aktivnoPreduzaceSifra, int sifraRadnik, string imePrezimeRadnik)
        {
            this.forma = forma;
            this.lvTaskovi = lvTaskovi;
            this.pnlDodaciTaskovi = pnlDodaciTaskovi;
            this.podaciTaskovipoRadniku = podaciTaskovipoRadniku;
            this.aktivanJezikID = aktivanJezikID;
            this.aktivanKorisnikID= aktivanKorisnikID;
            this.aktivnoPreduzaceSifra = aktivnoPreduzaceSifra;
            this.sifraRadnik = sifraRadnik;
            this.imePrezimeRadnik = imePrezimeRadnik;
        }

        /// <summary>
        /// Fills the first 16 fields of vordTaskDok, by position, from row indexOznacen of the task
        /// lists. Field 1 gets the task number, 2 the date, 3 the partner, 4 the module name passed
        /// in, 5 the text, 6 the reference, 7 the report number, 8 the worker with code, 9 to 11
        /// the plan dates and hours, 12 to 15 the tester and test dates and hours, and 16 the
        /// worker name. The template's field order must match these positions.
        /// </summary>
        private void popuniSablonTaska(int indexOznacen, string nazivModulaTaska)
        {
            // One formatting helper obtained from its static getter is used for all date and time
            // strings below.
            PriborDatumVreme priborDatVre = PriborDatumVreme.getPriborDatumVreme();

            //Polje PTASK
            int ptask = (int)podaciTaskovipoRadniku.getBroj()[indexOznacen];
            
            //Polje PDATE
            DateTime? datumTaska = (DateTime?)podaciTaskovipoRadniku.getDatum()[indexOznacen];
            // The hours fields further down are filled only when both matching date strings are
            // non-empty, so their Length is what decides that.
            string datumTaskaStr = priborDatVre.parsirajDatumVreme(datumTaska, PriborDatumVreme.Nacin.DATUM, aktivanJezikID);
            
            //Polje PPartner
            string partnerSifraStr = podaciTaskovipoRadniku.getSifraPartnera()[indexOznacen].ToString();
            // The partner is written as code in brackets followed by name. For example, code 15
            // and name "Alfa" give "[15] Alfa".
            string partnerNazivStr = podaciTaskovipoRadniku.getNazivPartnera()[indexOznacen].ToString();
            string partnerPartnerStr = "[" + partnerSifraStr + "] " + partnerNazivStr;

            //Polje PModul
            string modulStr = nazivModulaTaska;

            //Polje PTekst
            string tekstStr = podaciTaskovipoRadniku.getOpis()[indexOznacen].ToString();

            //Polje PReferenca
            string referencaStr = podaciTaskovipoRadniku.getReferenca()[indexOznacen].ToString();
            
            //Polje PPrijava
            int brojPrijave = (int) podaciTaskovipoRadniku.getBrojPrijave()[indexOznacen];
            // A report number of 0 or below leaves field 7 empty. For example, 0 gives "" and 42
            // gives "42".
            string brojPrijaveStr = "";
            if (brojPrijave > 0)
            {
                brojPrijaveStr = brojPrijave.ToString();
            }

            //Polje PRadnik
            string radnikStr = "";
            string radnikRadnikStr = "";
            // The worker comes from the constructor, not from the row, so every task shows the
            // same worker. For example, code 7 with "A B" gives "[7] A B". A code of 0 or below
            // leaves fields 8 and 16 empty.
            int sifraRadnik = this.sifraRadnik;
            if (sifraRadnik > 0)
            {
                radnikStr = imePrezimeRadnik;
                radnikRadnikStr = "[" + sifraRadnik + "] " + radnikStr;
            }

            //Polje PPlanOd
            DateTime? planOd = (DateTime?)podaciTaskovipoRadniku.getPlanOd()[indexOznacen];
            string planOdStr = priborDatVre.parsirajDatumVreme(planOd, PriborDatumVreme.Nacin.DATUM, aktivanJezikID);

            //Polje PPlanDo
            DateTime? planDo = (DateTime?)podaciTaskovipoRadniku.getPlanDo()[indexOznacen];
            string planDoStr = priborDatVre.parsirajDatumVreme(planDo, PriborDatumVreme.Nacin.DATUM, aktivanJezikID);

            //Polje PPlanVreme
            short planVreme = (short)podaciTaskovipoRadniku.getPlanVreme()[indexOznacen];
            string planSatiStrTr = "";
            // Planned hours appear only when both plan dates are present. If either date is
            // missing, field 11 stays empty even when planVreme is not zero.
            if (planOdStr.Length > 0 && planDoStr.Length > 0)
            {
                planSatiStrTr = priborDatVre.konvertujShortSateMinuteUstr(planVreme);
            }

            //Polje PTester
            string testerStr = "";
            // A tester code of 0 leaves field 12 empty. Otherwise it becomes "[code] first last",
            // for example "[3] A B".
            int sifraTester = (int)podaciTaskovipoRadniku.getSifraTester()[indexOznacen];
            if (sifraTester > 0)
            {
                string imeTester = podaciTaskovipoRadniku.getImeTester()[indexOznacen].ToString();
                string prezimeTester = podaciTaskovipoRadniku.getPrezimeTester()[indexOznacen].ToString();
                testerStr = "[" + sifraTester + "] " + imeTester + " " + prezimeTester;
            }

            //Polje PTestOd
            DateTime? tesOd = (DateTime?)podaciTaskovipoRadniku.getTestPlanOd()[indexOznacen];
            string testOdStr = priborDatVre.parsirajDatumVreme(tesOd, PriborDatumVreme.Nacin.DATUM, aktivanJezikID);

            //Polje PTestDo
            DateTime? tesDo = (DateTime?)podaciTaskovipoRadniku.getTestPlanDo()[indexOznacen];
            string testDoStr = priborDatVre.parsirajDatumVreme(tesDo, PriborDatumVreme.Nacin.DATUM, aktivanJezikID);

            //Polje PTestVreme
            short testVreme = (short)podaciTaskovipoRadniku.getTestPlanVreme()[indexOznacen];
            string testSatiStr = "";
            // Test hours follow the same rule as planned hours: both test dates must produce text.
            if (testOdStr.Length > 0 && testDoStr.Length > 0)
            {
                testSatiStr = priborDatVre.konvertujShortSateMinuteUstr(testVreme);
            }


            ((_Word._Document)vordTaskDok).Fields[1].Result.Text = ptask.ToString();
            ((_Word._Document)vordTaskDok).Fields[2].Result.Text = datumTaskaStr;
            ((_Word._Document)vordTaskDok).Fields[3].Result.Text = partnerPartnerStr;
            ((_Word._Document)vordTaskDok).Fields[4].Result.Text = modulStr;
            ((_Word._Document)vordTaskDok).Fields[5].Result.Text = tekstStr;
            ((_Word._Document)vordTaskDok).Fields[6].Result.Text = referencaStr;
            ((_Word._Document)vordTaskDok).Fields[7].Result.Text = brojPrijaveStr;
            ((_Word._Document)vordTaskDok).Fields[8].Result.Text = radnikRadnikStr;
            ((_Word._Document)vordTaskDok).Fields[9].Result.Text = planOdStr;
            ((_Word._Document)vordTaskDok).Fields[10].Result.Text = planDoStr;
            ((_Word._Document)vordTaskDok).Fields[11].Result.Text = planSatiStrTr;
            ((_Word._Document)vordTaskDok).Fields[12].Result.Text = testerStr;
            ((_Word._Document)vordTaskDok).Fields[13].Result.Text = testOdStr;
            ((_Word._Document)vordTaskDok).Fields[14].Result.Text = testDoStr;
            ((_Word._Document)vordTaskDok).Fields[15].Result.Text = testSatiStr;
            ((_Word._Document)vordTaskDok).Fields[16].Result.Text = radnikStr;

        }

            /// <summary>
            /// Asks for the extra date and text. On Yes it saves the open document to EpTemp.doc,
            /// stores it in the database and closes it. On any other answer it closes the document
            /// without saving. Word is quit on both paths, so vordAplikacija cannot be reused after
            /// this call.
            /// </summary>
            private void presretanjeVorda()
        {
            // Missing.Value fills the optional COM parameters of SaveAs, Close and Quit.
            object unmissing = System.Reflection.Missing.Value;

            // The dialog gets the stored date and text, and a header that depends on whether a
            // report id is set.
            EpPrijavaTask_Dodatak frmPts = new EpPrijavaTask_Dodatak(datumTaskaDodatak, opisTaskaDodatak, idPrijaveDodatak>0 ? "Dodatni podaci prijave" : "Dodatni podaci taska");
            frmPts.StartPosition = FormStartPosition.CenterScreen;

            // Only butOk returns DialogResult.Yes. Cancel and Escape return Cancel, which takes
            // the else branch.
            if (frmPts.ShowDialog() == DialogResult.Yes)
            {
                // SaveAs must come before EpSaveDocument2SqlDB, because that method reads the
                // saved file from this path.
                object fileName = Application.StartupPath + @"\EpTemp.doc";
                DateTime datum = frmPts.DatumDodatak;
                string opis = frmPts.TextOpisDodatak;

                ((_Word._Document)vordTaskDok).SaveAs(ref fileName, ref unmissing, ref unmissing, ref unmissing, ref unmissing,
                            ref unmissing, ref unmissing, ref unmissing, ref unmissing, ref unmissing, ref unmissing, ref unmissing,
                            ref unmissing, ref unmissing, ref unmissing, ref unmissing);

                // The dialog's values were already copied into datum and opis, so disposing it
                // here is allowed.
                frmPts.Dispose();

                // The return value is not checked. Close and Quit run whatever the outcome of the
                // save.
                EpSaveDocument2SqlDB(datum, opis);

                ((_Word._Document)vordTaskDok).Close(ref vordDokSeCuva, ref unmissing, ref unmissing);
            }
            else
            {
                ((_Word._Document)vordTaskDok).Close(ref vordDokSeNeCuva, ref unmissing, ref unmissing);
            }

            ((_Word._Application)vordAplikacija).Quit(ref unmissing, ref unmissing, ref unmissing);
        }

        /// <summary>
        /// Copies EpTemp.doc to EpTemp1.doc, reads EpTemp.doc as bytes through EpConvert2Binary,
        /// and runs the insert or update procedure with the company, the key, the date, the trimmed
        /// text, the type code, the bytes and the user code. After a successful call it redraws the
        /// icons on the UI thread and deletes both temp files. If the bytes cannot be read, no
        /// database call is made.
        /// </summary>
        private bool EpSaveDocument2SqlDB(DateTime datum, string opis)
        {
            bool ret_val = false;
            object fileName = Application.StartupPath + @"\EpTemp.doc";
            object fileName1 = Application.StartupPath + @"\EpTemp1.doc";

            ((_Word._Application)vordAplikacija).WindowState = _Word.WdWindowState.wdWindowStateMinimize;

            // The third argument true makes the copy overwrite any EpTemp1.doc left from an
            // earlier run.
            System.IO.File.Copy(fileName.ToString(), fileName1.ToString(), true);
            SqlConnection conn = new SqlConnection(galromexMMkonekcijskiStr);
            string proceduraInsertUpdate = proceduraInsertTask;

            if (!trebaInsertVordDoka)
            {
                proceduraInsertUpdate = proceduraUpdateTask;
            }

            SqlCommand cmd = new SqlCommand(proceduraInsertUpdate, conn);

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@sifra_preduzeca", SqlDbType.Int).Value = aktivnoPreduzaceSifra;
            // The parameter name and value are chosen together. For example, with idPrijaveDodatak
            // = 12 the command gets @FK_PRIJAVA = 12. With 0 it gets @Fk_Task = idTaskDodatak.
            string FkTask_Prijava = "Fk_Task";
            if (idPrijaveDodatak > 0)
            {
                FkTask_Prijava = "FK_PRIJAVA";
            }
            // A report's document is keyed by the report (idPrijaveDodatak), a task's by the task.
            int FkTask_PrijavaValue = idTaskDodatak;
            if (idPrijaveDodatak > 0)
            {
                FkTask_PrijavaValue = idPrijaveDodatak;
            }
            cmd.Parameters.Add("@" + FkTask_Prijava.Trim(), SqlDbType.Int).Value = FkTask_PrijavaValue;
            cmd.Parameters.Add("@Datum", SqlDbType.DateTime).Value = datum;
            cmd.Parameters.Add("@opis", SqlDbType.NVarChar).Value = opis.Trim();
            // DefValues.GetItemImageFile maps type code 2335 to EpWord.png, so documents saved
            // here come back with the Word icon.
            cmd.Parameters.Add("@Fk_St_431", SqlDbType.NVarChar).Value = 2335;

            // null means EpConvert2Binary failed and already showed the message. ret_val then
            // stays false and the command is never run.
            byte[] documentBinary = EpConvert2Binary(fileName.ToString());
            if (documentBinary!=null)
            {
                // The bytes are sent as an Image parameter, which SQL Server accepts for binary
                // data of any length.
                cmd.Parameters.Add("@Dokument", SqlDbType.Image, 0).Value = documentBinary;
                cmd.Parameters.Add("@Kor_Id", SqlDbType.NVarChar).Value = BazneKlase.Setuj.pSifraUsera;
                if (!trebaInsertVordDoka)
                {
                    // Pk_Id is the document row id loaded into oznacenTask by the last icon click.
                    // In report mode 0 is sent instead.
                    int Pk_Id = oznacenTask.getIdOpisTaska();
                    if (idPrijaveDodatak>0)
                    {
                        Pk_Id = 0;
                    }
                    cmd.Parameters.Add("@Pk_Id", SqlDbType.Int).Value = Pk_Id;
                }

                try
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();

                    if (conn.State == ConnectionState.Open) conn.Close();

                    // GetObjectsTask rebuilds controls in the panel, so when this runs off the UI
                    // thread it is marshalled through forma.Invoke.
                    if (forma.InvokeRequired)
                    {
                        MethodInvoker invo = new MethodInvoker(delegate { GetObjectsTask(); });
                        forma.Invoke(invo);

                    }
                    else
                    {
                        GetObjectsTask();
                    }

                    //Brisanje privremenog dokumenta
                    if (System.IO.File.Exists(fileName.ToString()))
                    {
                        try
                        {
                            System.IO.File.Delete(fileName.ToString());
                        }
                        catch
                        { 
                        }
                    }
                    if (System.IO.File.Exists(fileName1.ToString()))
                    {
                        try
                        {
                            System.IO.File.Delete(fileName1.ToString());
                        }
                        catch
                        { }
                    }
                }
                catch (Exception ex)
                {
                    // A database or refresh error is shown to the user, and the connection is
                    // closed if it is still open.
                    Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(ex.Message);
                    if (conn.State == ConnectionState.Open) conn.Close();
                }

                ret_val = true;
            }

            return ret_val;

        }

        /// <summary>
        /// Copies the file to TempConv.doc, reads the copy fully into a byte array, closes the
        /// stream and deletes the copy. Any error shows a message box and returns null, which the
        /// caller treats as "do not save". The length is cast to int, so the file must fit in
        /// int.MaxValue bytes.
        /// </summary>
        private byte[] EpConvert2Binary(string file2Convert)
        {
            try
            {
                object fileName = System.Windows.Forms.Application.StartupPath + @"\TempConv.doc";
                System.IO.File.Copy(file2Convert.ToString(), fileName.ToString(), true);

                System.IO.FileStream fs = System.IO.File.Open(
                               fileName.ToString(),
                               System.IO.FileMode.Open,
                               System.IO.FileAccess.Read,
                               System.IO.FileShare.Read);

                System.IO.FileInfo finfo = new System.IO.FileInfo(fileName.ToString());
                long numBytes = finfo.Length;
                // ReadBytes below returns a new array, so this first allocation is replaced.
                byte[] data = new byte[finfo.Length];

                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);

                // ReadBytes returns fewer bytes than asked for only if the stream ends early. The
                // result is returned as it is.
                data = br.ReadBytes((int)numBytes);

                fs.Close();

                System.IO.File.Delete(fileName.ToString());

                return data;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Empties the panel, then loads the document rows for the task in the first selected
        /// ListView row and adds one icon per row. Icons start at (2,2) and move 67 pixels right;
        /// when left reaches 268 a new row starts 62 pixels lower. Trace: left goes 2, 69, 136,
        /// 203, then 270 ≥ 268, so the fifth icon goes to (2,64), giving four icons per row. Any
        /// exception is swallowed.
        /// </summary>
        public bool GetObjectsTask()
        {
            bool ret_val = false;
            DataSet DsLista = null;
            // The panel is cleared before the selection check, so with no selection it ends up
            // empty.
            pnlDodaciTaskovi.Controls.Clear();
            
            //Provera da li je nesto oznaceno
            redoviDodaciTaska = null;

            // Only the first selected index is used, even when several rows are selected.
            int indexOznacen = -1;
            if (lvTaskovi.SelectedIndices != null)
	        {
                if (lvTaskovi.SelectedIndices.Count > 0)
		        {
                    indexOznacen = lvTaskovi.SelectedIndices[0];
                }
            }
            if (indexOznacen < 0)
            {
                return ret_val;
            }
            
            int top = 2;
            int left = 2; // Top & Left

            try
            {
                //Prvo mora da se dobije PK_ID zbog procedure
                int idNajaveTaska = (int)podaciTaskovipoRadniku.getIdTask()[indexOznacen];
                // The procedure receives the company code and then the task id, in that order.
                DsLista = new BrokerPomocnaSO().IzvrsiStoredProceduru(mmBaza, imeProcedureOpisiTaskova,  new object[] { aktivnoPreduzaceSifra, idNajaveTaska });

                tablicaNadjeniTaskovi = DsLista.Tables[0];

                if (tablicaNadjeniTaskovi != null)
                {
                    if (tablicaNadjeniTaskovi.Rows.Count > 0)
                    {
                        redoviDodaciTaska = DsLista.Tables[0].Rows;

                        // redniBroj numbers the icons from 1 and becomes the suffix of each label.
                        int redniBroj = 1;
                        foreach (DataRow dr in DsLista.Tables[0].Rows)
                        {
                            // left and redniBroj advance even when SetObjectsTask skips a row, so
                            // a skipped row leaves an empty slot.
                            SetObjectsTask(dr, top, left, redniBroj, indexOznacen);

                            redniBroj++;
                            left += 67;
                            if (left >= 268)
                            {
                                top += 62;
                                left = 2;
                            }
                        }
                    }
                }
            }
            catch
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Builds one icon from a document row and adds it to the panel. A random GUID gives each
        /// control a distinct Name. Forma_Id holds the row's Pk_ID, which radSaDodacimaTaska later
        /// matches against. If Pk_ID or Fk_St_431 does not parse, or the image cannot be loaded,
        /// the method returns before anything is added.
        /// </summary>
        private void SetObjectsTask(DataRow dr, int top, int left, int redniBroj, int indexOznacen)
        {
            AltaZo.Misc.EpBrziMeni.EpBMItem item = new AltaZo.Misc.EpBrziMeni.EpBMItem();
            item.Name = Guid.NewGuid().ToString().Trim();
            item.Forma_Naziv = "";
            int idOpisaTaska;
         
            try
            {
                item.Forma_Id = int.Parse(dr["Pk_ID"].ToString());
                item.FormaNamespace = int.Parse(dr["Fk_St_431"].ToString()).ToString().Trim();
                idOpisaTaska = int.Parse(dr["Fk_St_431"].ToString());
                // GetItemImageFile returns an empty string for unknown type codes. Image.FromFile
                // then throws, the catch returns, and no icon is added for that row.
                item.EpBMItemImage = Image.FromFile(MojeDefValues.GetItemImageFile(idOpisaTaska));
            }
            catch
            {
                return;
            }

            // The label is the task number from the list, not from the row, plus the running
            // number. For example, task 105 and the third row give "105_3".
            int idPrijave = (int)podaciTaskovipoRadniku.getBroj()[indexOznacen];
            string brojPrijave = idPrijave.ToString() + "_" + redniBroj.ToString().Trim();
            item.EpLabelText = brojPrijave;
            item.Location = new System.Drawing.Point(left, top);

            this.pnlDodaciTaskovi.Controls.Add(item);

            // An alpha of 0 makes the item's background fully transparent over the panel.
            item.BackColor = Color.FromArgb(0, 0, 0, 0);

            item.Visible = true;
            item.BringToFront();

            DateTime datumPrijave;
            // The icon is already in the panel here, so a date that does not parse leaves it
            // visible but without a tooltip.
            try
            {
                datumPrijave = DateTime.Parse(dr["Datum"].ToString());
            }
            catch
            {
                return;
            }

            // The tooltip has three lines: caption 28 with the label, caption 153 with the date as
            // dd.MM.yyyy, and the trimmed description. A new ToolTip component is created for
            // every item.
            string ToolString = BazneFunkcije.bfMojCaption("28") + " " + item.EpLabelText.Trim() + " :\n" + BazneFunkcije.bfMojCaption("153") + " : " + DateTime.Parse(dr["Datum"].ToString()).ToString("dd.MM.yyyy") + "\n" + dr["opis"].ToString().Trim();
            ToolTip ttip = new ToolTip();
            ttip.SetToolTip(item, ToolString);
        }

        /// <summary>
        /// First loads into oznacenTask the row whose Pk_ID equals the clicked item's Forma_Id; if
        /// no row matches, oznacenTask keeps its earlier values. A real left double-click then
        /// calls podigniDokTaska(false, ""). A real right-click runs menu entry 0 (delete this
        /// document) or entry 1 (delete all documents of the task), each after a yes/no question.
        /// </summary>
        public void radSaDodacimaTaska(AltaZo.Misc.EpBrziMeni.Util.EpBMItemClickEventArgs e)
        {
            int Pk_id_Task = -1;
            foreach (DataRow dr in tablicaNadjeniTaskovi.Rows)
            {
                int Pk_id_Task_prvo = 0;
                try
                {
                    // A Pk_ID that does not parse stays 0, so that row can only match an item
                    // whose Forma_Id is 0.
                    Pk_id_Task_prvo = int.Parse(dr["Pk_ID"].ToString());
                }
                catch { }

                if (Pk_id_Task_prvo == e.BMeniItem.Forma_Id)
                {
                    if (dr != null)
                    {
                        oznacenTask.nadjiPodatke(dr);
                    }
                }
            }

            // Both branches need DaLiPraviClick. For the left button, KolikoClick must be exactly
            // 2.
            if (e.KojiMouseButton == MouseButtons.Left && e.DaLiPraviClick && e.KolikoClick == 2)
            {
                podigniDokTaska(false, "");
            }
            else if (e.KojiMouseButton == MouseButtons.Right && e.DaLiPraviClick)
            {
                string poruka;

                // The right-click actions read the task number, date and text from the ListView
                // row, so they stop without doing anything when no row is selected.
                int indexOznacen = -1;
                if (lvTaskovi.SelectedIndices != null)
                {
                    if (lvTaskovi.SelectedIndices.Count > 0)
                    {
                        indexOznacen = lvTaskovi.SelectedIndices[0];
                    }
                }
                if (indexOznacen < 0)
                {
                    return;
                }

                // The task id comes from the clicked document row (its FK_Task), while the number,
                // date and text come from the selected list row.
                int idTask = oznacenTask.getIdTaska();
                string opis = podaciTaskovipoRadniku.getOpis()[indexOznacen].ToString();
                int brojTaska = (int)podaciTaskovipoRadniku.getBroj()[indexOznacen];
                DateTime datumTaska = (DateTime) podaciTaskovipoRadniku.getDatum()[indexOznacen];

                // Message 5713 gets three arguments: the label with the task text, the task
                // number, and the task date. The delete sends the document's Pk_ID with DeleteAll
                // false.
                if (e.RightClickIndex == 0)
                {
                    poruka = String.Format(BazneKlase.BazneFunkcije.dajTextPoruke("5713"), " \n" + e.BMeniItem.EpLabelText.Trim() + " " + opis.Trim() + "\n", " " + brojTaska.ToString() + " ", " " + datumTaska);
                    if (Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziDialogPitanjeDaNe(poruka) == DialogResult.Yes)
                    {
                        // After a delete, the item is removed and the whole panel is rebuilt,
                        // which renumbers the remaining labels.
                        if (this.EpBrisanjePrijavaTask(0, e.BMeniItem.Forma_Id, false, false))
                        {
                            pnlDodaciTaskovi.Controls.Remove(e.BMeniItem);
                            e.BMeniItem = null;
                            GetObjectsTask();
                        }
                    }
                }
                else if (e.RightClickIndex == 1)
                {
                    // Message 5714 gets the task id and the date. The delete sends the task id, an
                    // object id of 0 and DeleteAll true.
                    poruka = String.Format(BazneKlase.BazneFunkcije.dajTextPoruke("5714"), " \n", " " + idTask.ToString() + " ", " " + datumTaska);
                    if (Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziDialogPitanjeDaNe(poruka) == DialogResult.Yes)
                    {
                        if (this.EpBrisanjePrijavaTask(idTask, 0, true, false))
                        {
                            pnlDodaciTaskovi.Controls.Clear();
                            e.BMeniItem = null;
                            GetObjectsTask();
                        }
                    }
                }
            }
        }

        private bool EpBrisanjePrijavaTask(int PrijavaTaskID, int PrijavaTaskObjID, bool DeleteAll, bool DaLiPrijava)
        {
            bool ret_val = false;
            string prijavaTaskImeParam = "pk_id_Task";
            if (DaLiPrijava)
            {
                prijavaTaskImeParam = "pk_id_Prijava";
            }
            string prijavaTaskObjTaskOpisImeParam = "Pk_id_taskopis";
            if (DaLiPrijava)
            {
                prijavaTaskObjTaskOpisImeParam = "Pk_id_PrijavaDodatak";
            }
            string imeProc = imeProcedureBrisiTaskove;
            if (DaLiPrijava)
            {
                imeProc = imeProcedureBrisiPrijave;
            }
            // The shared connection Setuj.epConn is opened and closed inside this method, so it
            // has to be closed when the method is called, or Open throws.
            SqlCommand cmd = new SqlCommand(imeProc, Setuj.epConn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@sifra_preduzeca", SqlDbType.Int).Value = aktivnoPreduzaceSifra;
            cmd.Parameters.Add("@Kor_ID", SqlDbType.Int).Value = aktivanKorisnikID;
            cmd.Parameters.Add("@" + prijavaTaskImeParam, SqlDbType.Int).Value = PrijavaTaskID;
            cmd.Parameters.Add("@" + prijavaTaskObjTaskOpisImeParam, SqlDbType.Int).Value = PrijavaTaskObjID;
            cmd.Parameters.Add("@BrisiSve", SqlDbType.Bit).Value = DeleteAll;

            try
            {
                Setuj.epConn.Open();
                cmd.ExecuteNonQuery();

                if (Setuj.epConn.State == ConnectionState.Open) Setuj.epConn.Close();

                ret_val = true;
            }
            catch (Exception ex)
            {
                Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(ex.Message);
                if (Setuj.epConn.State == ConnectionState.Open) Setuj.epConn.Close();
            }
            return ret_val;
        }


        //KLASA ZA EVID I PODATAKE DOHVACENE IZ STVARI ZA PRIJAVE
        //*******************************************************
        public class PodaciTaskovipoRadniku
        {
            /// <summary>
            /// Holds the worker's task rows as one ArrayList per column. Element i of every list
            /// together makes row i, so all lists must keep the same length and order. nadjiPodatke
            /// fills them, isprazni empties them, obrniRedove swaps two rows, and
            /// nadjiKolonuZaSortiranje hands out one column.
            /// </summary>
            private const string imeProcedure = "sp_VratiTaskoveRadnika";

            /// <summary>
            /// Element types are set by nadjiPodatke: boxed int for ids and numbers, DateTime? for
            /// dates (null when the database had no value), string for text, and short for days and
            /// times. Casts in readers must match these types exactly.
            /// </summary>
            ArrayList idTask = new ArrayList();
            ArrayList broj = new ArrayList();
            ArrayList datum = new ArrayList();
            ArrayList opis = new ArrayList();
            ArrayList idPartner = new ArrayList();
            ArrayList sifraPartnera = new ArrayList();
            ArrayList nazivPartnera = new ArrayList();
            ArrayList realizovanoOd = new ArrayList();
            ArrayList realizovanoDo = new ArrayList();
            ArrayList planOd = new ArrayList();
            ArrayList planDo = new ArrayList();
            ArrayList testPlanOd = new ArrayList();
            ArrayList testPlanDo = new ArrayList();
            ArrayList realizovanoDani = new ArrayList();
            ArrayList realizovanoVreme = new ArrayList();
            ArrayList planVreme = new ArrayList();
            ArrayList testPlanVreme = new ArrayList();
            ArrayList idSt420 = new ArrayList();
            ArrayList status = new ArrayList();
            ArrayList idSt421 = new ArrayList();
            ArrayList modul = new ArrayList();
            ArrayList idSt422 = new ArrayList();
            ArrayList idSt423 = new ArrayList();
            ArrayList idSt553 = new ArrayList();
            ArrayList statusBroj = new ArrayList();
            ArrayList idPrijave = new ArrayList();
            ArrayList referenca = new ArrayList();
            ArrayList brojPrijave = new ArrayList();
            ArrayList idTester = new ArrayList();
            ArrayList sifraTester = new ArrayList();
            ArrayList imeTester = new ArrayList();
            ArrayList prezimeTester = new ArrayList();

            //GET & SET
            public void setIdTask(ArrayList idTask)
            {
                // Setters replace a whole list and getters return the live list. Changes made
                // through either one affect this object directly and can break the equal-length
                // rule.
                this.idTask = idTask;
            }
            public ArrayList getIdTask()
            {
                return idTask;
            }

            public void setBroj(ArrayList broj)
            {
                this.broj = broj;
            }
            public ArrayList getBroj()
            {
                return broj;
            }
            public void setDatum(ArrayList datum)
            {
                this.datum = datum;
            }
            public ArrayList getDatum()
            {
                return datum;
            }
            public void setOpis(ArrayList opis)
            {
                this.opis = opis;
            }
            public ArrayList getOpis()
            {
                return opis;
            }
            public void setIdPartner(ArrayList idPartner)
            {
                this.idPartner = idPartner;
            }
            public ArrayList getIdPartner()
            {
                return idPartner;
            }
            public void setSifraPartnera(ArrayList sifraPartnera)
            {
                this.sifraPartnera = sifraPartnera;
            }
            public ArrayList getSifraPartnera()
            {
                return sifraPartnera;
            }
            public void setNazivPartnera(ArrayList nazivPartnera)
            {
                this.nazivPartnera = nazivPartnera;
            }
            public ArrayList getNazivPartnera()
            {
                return nazivPartnera;
            }
            public void setRealizovanoOd(ArrayList realizovanoOd)
            {
                this.realizovanoOd = realizovanoOd;
            }
            public ArrayList getRealizovanoOd()
            {
                return realizovanoOd;
            }
            public void setRealizovanoDo(ArrayList realizovanoDo)
            {
                this.realizovanoDo = realizovanoDo;
            }
            public ArrayList getRealizovanoDo()
            {
                return realizovanoDo;
            }
            public void setPlanOd(ArrayList planOd)
            {
                this.planOd = planOd;
            }
            public ArrayList getPlanOd()
            {
                return planOd;
            }
            public void setPlanDo(ArrayList planDo)
            {
                this.planDo = planDo;
            }
            public ArrayList getPlanDo()
            {
                return planDo;
            }
            public void setTestPlanOd(ArrayList testPlanOd)
            {
                this.testPlanOd = testPlanOd;
            }
            public ArrayList getTestPlanOd()
            {
                return testPlanOd;
            }
            public void setTestPlanDo(ArrayList testPlanDo)
            {
                this.testPlanDo = testPlanDo;
            }
            public ArrayList getTestPlanDo()
            {
                return testPlanDo;
            }
            public void setRealizovanoDani(ArrayList realizovanoDani)
            {
                this.realizovanoDani = realizovanoDani;
            }
            public ArrayList getRealizovanoDani()
            {
                return realizovanoDani;
            }
            public void setRealizovanoVreme(ArrayList realizovanoVreme)
            {
                this.realizovanoVreme = realizovanoVreme;
            }
            public ArrayList getRealizovanoVreme()
            {
                return realizovanoVreme;
            }
            public void setPlanVreme(ArrayList planVreme)
            {
                this.planVreme = planVreme;
            }
            public ArrayList getPlanVreme()
            {
                return planVreme;
            }
            public void setTestPlanVreme(ArrayList testPlanVreme)
            {
                this.testPlanVreme = testPlanVreme;
            }
            public ArrayList getTestPlanVreme()
            {
                return testPlanVreme;
            }
            public void setIdSt420(ArrayList idSt420)
            {
                this.idSt420 = idSt420;
            }
            public ArrayList getIdSt420()
            {
                return idSt420;
            }
            public void setStatus(ArrayList status)
            {
                this.status = status;
            }
            public ArrayList getStatus()
            {
                return status;
            }
            public void setIdSt421(ArrayList idSt421)
            {
                this.idSt421 = idSt421;
            }
            public ArrayList getIdSt421()
            {
                return idSt421;
            }
            public void setModul(ArrayList modul)
            {
                this.modul = modul;
            }
            public ArrayList getModul()
            {
                return modul;
            }
            public void setIdSt422(ArrayList idSt422)
            {
                this.idSt422 = idSt422;
            }
            public ArrayList getIdSt422()
            {
                return idSt422;
            }
            public void setIdSt423(ArrayList idSt423)
            {
                this.idSt423 = idSt423;
            }
            public ArrayList getIdSt423()
            {
                return idSt423;
            }
            public void setIdSt553(ArrayList idSt553)
            {
                this.idSt553 = idSt553;
            }
            public ArrayList getIdSt553()
            {
                return idSt553;
            }
            public void setStatusBroj(ArrayList statusBroj)
            {
                this.statusBroj = statusBroj;
            }
            public ArrayList getStatusBroj()
            {
                return statusBroj;
            }
            public void setIdPrijave(ArrayList idPrijave)
            {
                this.idPrijave = idPrijave;
            }
            public ArrayList getIdPrijave()
            {
                return idPrijave;
            }
            public void setReferenca(ArrayList referenca)
            {
                this.referenca = referenca;
            }
            public ArrayList getReferenca()
            {
                return referenca;
            }
            public void setBrojPrijave(ArrayList brojPrijave)
            {
                this.brojPrijave = brojPrijave;
            }
            public ArrayList getBrojPrijave()
            {
                return brojPrijave;
            }
            public void setIdTester(ArrayList idTester)
            {
                this.idTester = idTester;
            }
            public ArrayList getIdTester()
            {
                return idTester;
            }
            public void setSifraTester(ArrayList sifraTester)
            {
                this.sifraTester = sifraTester;
            }
            public ArrayList getSifraTester()
            {
                return sifraTester;
            }
            public void setImeTester(ArrayList imeTester)
            {
                this.imeTester = imeTester;
            }
            public ArrayList getImeTester()
            {
                return imeTester;
            }
            public void setPrezimeTester(ArrayList prezimeTester)
            {
                this.prezimeTester = prezimeTester;
            }
            public ArrayList getPrezimeTester()
            {
                return prezimeTester;
            }


            /// <summary>
            /// Empties every list, then runs sp_VratiTaskoveRadnika on Setuj.epConn with the
            /// worker, language, partner grouping type, grouping item list and tab. For each row of
            /// the first result table it appends one value to every list, with DBNull replaced by
            /// 0, "" or null. A missing column throws ArgumentException, and the lists are then
            /// left only partly filled.
            /// </summary>
            public void nadjiPodatke(int idRadnik, int idJezik, int sifraVrsteGrupePartnera, string nabrojaneStavkeGrupePartnera, int pTab)
            {
                isprazni();

                SqlConnection conn = Setuj.epConn;
                SqlCommand cmd = new SqlCommand(imeProcedure, conn);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter pmntr_idRadnik = cmd.Parameters.Add("@Fk_Radnik", System.Data.SqlDbType.Int);
                pmntr_idRadnik.Direction = System.Data.ParameterDirection.Input;
                pmntr_idRadnik.Value = idRadnik;
                SqlParameter pmntr_idJezik = cmd.Parameters.Add("@Jezik_Id", System.Data.SqlDbType.Int);
                pmntr_idJezik.Direction = System.Data.ParameterDirection.Input;
                pmntr_idJezik.Value = idJezik;
                SqlParameter pmntr_sifraVrsteGrupePartnera = cmd.Parameters.Add("@SifraVrsteGrupisanjaPartnera", System.Data.SqlDbType.Int);
                pmntr_sifraVrsteGrupePartnera.Direction = System.Data.ParameterDirection.Input;
                pmntr_sifraVrsteGrupePartnera.Value = sifraVrsteGrupePartnera;
                SqlParameter pmntr_nabrojaneStavkeGrupePartnera = cmd.Parameters.Add("@ListaStavkiGrupisanogPartnera", System.Data.SqlDbType.VarChar);
                pmntr_nabrojaneStavkeGrupePartnera.Direction = System.Data.ParameterDirection.Input;
                pmntr_nabrojaneStavkeGrupePartnera.Value = nabrojaneStavkeGrupePartnera;
                SqlParameter pmntr_pTab = cmd.Parameters.Add("@PTab", System.Data.SqlDbType.Int);
                pmntr_pTab.Direction = System.Data.ParameterDirection.Input;
                pmntr_pTab.Value = pTab;

                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataSet DsLista = new DataSet();
                // SqlDataAdapter.Fill opens a closed connection itself and closes it again, so no
                // explicit Open is needed here.
                da.Fill(DsLista);

                DataTable tablicaPodataka = DsLista.Tables[0];

                foreach (DataRow dr in tablicaPodataka.Rows)
                {
                    int idTask = 0;                        
                    if (dr["Task_ID"] != System.DBNull.Value)
                    {
                        // The (int) unboxing only works when the column comes back as SQL int. Any
                        // other numeric type throws InvalidCastException.
                        idTask = (int)dr["Task_ID"];
                    }
                    this.idTask.Add(idTask);

                    int broj = 0;                        
                    if (dr["BROJ"] != System.DBNull.Value)
                    {
                        broj = (int)dr["BROJ"];
                    }
                    this.broj.Add(broj);

                    DateTime? datum = null;
                    if (dr["DATUM"] != System.DBNull.Value)
                    {
                        datum = (DateTime?)dr["DATUM"];
                    }
                    this.datum.Add(datum);

                    string opis = "";
                    if (dr["Subject"] != System.DBNull.Value)
                    {
                        opis = dr["Subject"].ToString();
                    }
                    this.opis.Add(opis);

                    int idPartner = 0;
                    if (dr["Fk_Partner"] != System.DBNull.Value)
                    {
                        idPartner = (int)dr["Fk_Partner"];
                    }
                    this.idPartner.Add(idPartner);

                    int sifraPartnera = 0;
                    if (dr["SifraPartnera"] != System.DBNull.Value)
                    {
                        sifraPartnera = (int)dr["SifraPartnera"];
                    }
                    this.sifraPartnera.Add(sifraPartnera);

                    string nazivPartnera = "";
                    if (dr["NazivPartnera"] != System.DBNull.Value)
                    {
                        nazivPartnera = dr["NazivPartnera"].ToString();
                    }
                    this.nazivPartnera.Add(nazivPartnera);

                    DateTime? realizovanoOd = null;
                    if (dr["RealizovanOd"] != System.DBNull.Value)
                    {
                        realizovanoOd = (DateTime?)dr["RealizovanOd"];
                    }
                    this.realizovanoOd.Add(realizovanoOd);

                    DateTime? realizovanoDo = null;
                    if (dr["RealizovanDo"] != System.DBNull.Value)
                    {
                        realizovanoDo = (DateTime?)dr["RealizovanDo"];
                    }
                    this.realizovanoDo.Add(realizovanoDo);

                    DateTime? planOd = null;
                    if (dr["PlanOd"] != System.DBNull.Value)
                    {
                        planOd = (DateTime?)dr["PlanOd"];
                    }
                    this.planOd.Add(planOd);

                    DateTime? planDo = null;
                    if (dr["PlanDo"] != System.DBNull.Value)
                    {
                        planDo = (DateTime?)dr["PlanDo"];
                    }
                    this.planDo.Add(planDo);

                    DateTime? testPlanOd = null;
                    if (dr["TestiratiOd"] != System.DBNull.Value)
                    {
                        testPlanOd = (DateTime?)dr["TestiratiOd"];
                    }
                    this.testPlanOd.Add(testPlanOd);

                    DateTime? testPlanDo = null;
                    if (dr["TestiratiDo"] != System.DBNull.Value)
                    {
                        testPlanDo = (DateTime?)dr["TestiratiDo"];
                    }
                    this.testPlanDo.Add(testPlanDo);

                    short realizovanoDani = 0;
                    if (dr["RealizacijaDani"] != System.DBNull.Value)
                    {
                        // The four day and time columns must come back as smallint, because they
                        // are unboxed as short.
                        realizovanoDani = (short)dr["RealizacijaDani"];
                    }
                    this.realizovanoDani.Add(realizovanoDani);

                    short realizovanoVreme = 0;
                    if (dr["RealizacijaVreme"] != System.DBNull.Value)
                    {
                        realizovanoVreme = (short)dr["RealizacijaVreme"];
                    }
                    this.realizovanoVreme.Add(realizovanoVreme);

                    short planVreme = 0;
                    if (dr["PlanVreme"] != System.DBNull.Value)
                    {
                        planVreme = (short)dr["PlanVreme"];
                    }
                    this.planVreme.Add(planVreme);

                    short testPlanVreme = 0;
                    if (dr["TestVreme"] != System.DBNull.Value)
                    {
                        testPlanVreme = (short)dr["TestVreme"];
                    }
                    this.testPlanVreme.Add(testPlanVreme);

                    int idSt420 = 0;
                    if (dr["St420_ID"] != System.DBNull.Value)
                    {
                        idSt420 = (int)dr["St420_ID"];
                    }
                    this.idSt420.Add(idSt420);

                    string status = "";
                    if (dr["Status"] != System.DBNull.Value)
                    {
                        status = dr["Status"].ToString();
                    }
                    this.status.Add(status);

                    int idSt421 = 0;
                    if (dr["St421_ID"] != System.DBNull.Value)
                    {
                        idSt421 = (int)dr["St421_ID"];
                    }
                    this.idSt421.Add(idSt421);

                    string modul = "";
                    if (dr["Modul"] != System.DBNull.Value)
                    {
                        modul = dr["Modul"].ToString();
                    }
                    this.modul.Add(modul);

                    int idSt422 = 0;
                    if (dr["St422_ID"] != System.DBNull.Value)
                    {
                        idSt422 = (int)dr["St422_ID"];
                    }
                    this.idSt422.Add(idSt422);

                    int idSt423 = 0;
                    if (dr["St423_ID"] != System.DBNull.Value)
                    {
                        idSt423 = (int)dr["St423_ID"];
                    }
                    this.idSt423.Add(idSt423);

                    int idSt553 = 0;
                    if (dr["St553_ID"] != System.DBNull.Value)
                    {
                        idSt553 = (int)dr["St553_ID"];
                    }
                    this.idSt553.Add(idSt553);

                    int statusBroj = 0;
                    if (dr["StatusBroj"] != System.DBNull.Value)
                    {
                        statusBroj = (int)dr["StatusBroj"];
                    }
                    this.statusBroj.Add(statusBroj);

                    int idPrijave = 0;
                    if (dr["IdPrijava"] != System.DBNull.Value)
                    {
                        idPrijave = (int)dr["IdPrijava"];
                    }
                    this.idPrijave.Add(idPrijave);

                    string referenca = "";
                    if (dr["Referenca"] != System.DBNull.Value)
                    {
                        referenca = dr["Referenca"].ToString();
                    }
                    this.referenca.Add(referenca);

                    int brojPrijave = 0;
                    if (dr["BrojPrijave"] != System.DBNull.Value)
                    {
                        brojPrijave = (int)dr["BrojPrijave"];
                    }
                    this.brojPrijave.Add(brojPrijave);

                    int idTester = 0;
                    if (dr["IdTester"] != System.DBNull.Value)
                    {
                        idTester = (int)dr["IdTester"];
                    }
                    this.idTester.Add(idTester);

                    int sifraTester = 0;
                    if (dr["SifraTester"] != System.DBNull.Value)
                    {
                        sifraTester = (int)dr["SifraTester"];
                    }
                    this.sifraTester.Add(sifraTester);

                    string imeTester = "";
                    if (dr["ImeTester"] != System.DBNull.Value)
                    {
                        imeTester = dr["ImeTester"].ToString();
                    }
                    this.imeTester.Add(imeTester);

                    string prezimeTester = "";
                    if (dr["PrezimeTester"] != System.DBNull.Value)
                    {
                        prezimeTester = dr["PrezimeTester"].ToString();
                    }
                    this.prezimeTester.Add(prezimeTester);
                }
            }


            //Isparznjavanje objekta
            public void isprazni()
            {
                // Every column list is cleared, so the row count returns to zero in all of them
                // together.
                idTask.Clear();
                broj.Clear();
                datum.Clear();
                opis.Clear();
                idPartner.Clear();
                sifraPartnera.Clear();
                nazivPartnera.Clear();
                realizovanoOd.Clear();
                realizovanoDo.Clear();
                planOd.Clear();
                planDo.Clear();
                testPlanOd.Clear();
                testPlanDo.Clear();
                realizovanoDani.Clear();
                realizovanoVreme.Clear();
                planVreme.Clear();
                testPlanVreme.Clear();
                idSt420.Clear();
                status.Clear();
                idSt421.Clear();
                modul.Clear();
                idSt422.Clear();
                idSt423.Clear();
                idSt553.Clear();
                statusBroj.Clear();
                idPrijave.Clear();
                referenca.Clear();
                brojPrijave.Clear();
                idTester.Clear();
                sifraTester.Clear();
                imeTester.Clear();
                prezimeTester.Clear();
            }

            /// <summary>
            /// Swaps rows indexPrvi and indexDrugi in every list, so a row moves as a whole; equal
            /// indexes leave everything unchanged. For example, swapping 0 and 2 exchanges the ids,
            /// dates, texts and testers of rows 0 and 2 together. An index outside the lists throws
            /// ArgumentOutOfRangeException, and lists swapped before that point stay swapped.
            /// </summary>
            public void obrniRedove(int indexPrvi, int indexDrugi)
            {

                int idTask = (int)(this.idTask[indexPrvi]);
                this.idTask[indexPrvi] = this.idTask[indexDrugi];
                this.idTask[indexDrugi] = idTask;
                
                int broj = (int)(this.broj[indexPrvi]);
                this.broj[indexPrvi] = this.broj[indexDrugi];
                this.broj[indexDrugi] = broj;

                // Unboxing a null element to DateTime? gives null, so missing dates swap without
                // error.
                DateTime? datum = (DateTime?)(this.datum[indexPrvi]);
                this.datum[indexPrvi] = this.datum[indexDrugi];
                this.datum[indexDrugi] = datum;

                // Text values are kept through ToString, which needs a non-null element.
                // nadjiPodatke stores "" in place of DBNull.
                string opis = (this.opis[indexPrvi].ToString());
                this.opis[indexPrvi] = this.opis[indexDrugi];
                this.opis[indexDrugi] = opis;

                int idPartner = (int)(this.idPartner[indexPrvi]);
                this.idPartner[indexPrvi] = this.idPartner[indexDrugi];
                this.idPartner[indexDrugi] = idPartner;

                int sifraPartnera = (int)(this.sifraPartnera[indexPrvi]);
                this.sifraPartnera[indexPrvi] = this.sifraPartnera[indexDrugi];
                this.sifraPartnera[indexDrugi] = sifraPartnera;

                string nazivPartnera = (this.nazivPartnera[indexPrvi].ToString());
                this.nazivPartnera[indexPrvi] = this.nazivPartnera[indexDrugi];
                this.nazivPartnera[indexDrugi] = nazivPartnera;

                DateTime? realizovanoOd = (DateTime?)(this.realizovanoOd[indexPrvi]);
                this.realizovanoOd[indexPrvi] = this.realizovanoOd[indexDrugi];
                this.realizovanoOd[indexDrugi] = realizovanoOd;

                DateTime? realizovanoDo = (DateTime?)(this.realizovanoDo[indexPrvi]);
                this.realizovanoDo[indexPrvi] = this.realizovanoDo[indexDrugi];
                this.realizovanoDo[indexDrugi] = realizovanoDo;

                DateTime? planOd = (DateTime?)(this.planOd[indexPrvi]);
                this.planOd[indexPrvi] = this.planOd[indexDrugi];
                this.planOd[indexDrugi] = planOd;

                DateTime? planDo = (DateTime?)(this.planDo[indexPrvi]);
                this.planDo[indexPrvi] = this.planDo[indexDrugi];
                this.planDo[indexDrugi] = planDo;

                DateTime? testPlanOd = (DateTime?)(this.testPlanOd[indexPrvi]);
                this.testPlanOd[indexPrvi] = this.testPlanOd[indexDrugi];
                this.testPlanOd[indexDrugi] = testPlanOd;

                DateTime? testPlanDo = (DateTime?)(this.testPlanDo[indexPrvi]);
                this.testPlanDo[indexPrvi] = this.testPlanDo[indexDrugi];
                this.testPlanDo[indexDrugi] = testPlanDo;

                short realizovanoDani = (short)(this.realizovanoDani[indexPrvi]);
                this.realizovanoDani[indexPrvi] = this.realizovanoDani[indexDrugi];
                this.realizovanoDani[indexDrugi] = realizovanoDani;

                short realizovanoVreme = (short)(this.realizovanoVreme[indexPrvi]);
                this.realizovanoVreme[indexPrvi] = this.realizovanoVreme[indexDrugi];
                this.realizovanoVreme[indexDrugi] = realizovanoVreme;

                short planVreme = (short)(this.planVreme[indexPrvi]);
                this.planVreme[indexPrvi] = this.planVreme[indexDrugi];
                this.planVreme[indexDrugi] = planVreme;

                short testPlanVreme = (short)(this.testPlanVreme[indexPrvi]);
                this.testPlanVreme[indexPrvi] = this.testPlanVreme[indexDrugi];
                this.testPlanVreme[indexDrugi] = testPlanVreme;

                int idSt420 = (int)(this.idSt420[indexPrvi]);
                this.idSt420[indexPrvi] = this.idSt420[indexDrugi];
                this.idSt420[indexDrugi] = idSt420;

                string status = (this.status[indexPrvi].ToString());
                this.status[indexPrvi] = this.status[indexDrugi];
                this.status[indexDrugi] = status;

                int idSt421 = (int)(this.idSt421[indexPrvi]);
                this.idSt421[indexPrvi] = this.idSt421[indexDrugi];
                this.idSt421[indexDrugi] = idSt421;

                string modul = (this.modul[indexPrvi].ToString());
                this.modul[indexPrvi] = this.modul[indexDrugi];
                this.modul[indexDrugi] = modul;

                int idSt422 = (int)(this.idSt422[indexPrvi]);
                this.idSt422[indexPrvi] = this.idSt422[indexDrugi];
                this.idSt422[indexDrugi] = idSt422;

                int idSt423 = (int)(this.idSt423[indexPrvi]);
                this.idSt423[indexPrvi] = this.idSt423[indexDrugi];
                this.idSt423[indexDrugi] = idSt423;

                int idSt553 = (int)(this.idSt553[indexPrvi]);
                this.idSt553[indexPrvi] = this.idSt553[indexDrugi];
                this.idSt553[indexDrugi] = idSt553;

                int statusBroj = (int)(this.statusBroj[indexPrvi]);
                this.statusBroj[indexPrvi] = this.statusBroj[indexDrugi];
                this.statusBroj[indexDrugi] = statusBroj;

                int idPrijave = (int)(this.idPrijave[indexPrvi]);
                this.idPrijave[indexPrvi] = this.idPrijave[indexDrugi];
                this.idPrijave[indexDrugi] = idPrijave;

                string referenca = (this.referenca[indexPrvi].ToString());
                this.referenca[indexPrvi] = this.referenca[indexDrugi];
                this.referenca[indexDrugi] = referenca;

                int brojPrijave = (int)(this.brojPrijave[indexPrvi]);
                this.brojPrijave[indexPrvi] = this.brojPrijave[indexDrugi];
                this.brojPrijave[indexDrugi] = brojPrijave;

                int idTester = (int)(this.idTester[indexPrvi]);
                this.idTester[indexPrvi] = this.idTester[indexDrugi];
                this.idTester[indexDrugi] = idTester;

                int sifraTester = (int)(this.sifraTester[indexPrvi]);
                this.sifraTester[indexPrvi] = this.sifraTester[indexDrugi];
                this.sifraTester[indexDrugi] = sifraTester;

                string imeTester = (this.imeTester[indexPrvi].ToString());
                this.imeTester[indexPrvi] = this.imeTester[indexDrugi];
                this.imeTester[indexDrugi] = imeTester;

                string prezimeTester = (this.prezimeTester[indexPrvi].ToString());
                this.prezimeTester[indexPrvi] = this.prezimeTester[indexDrugi];
                this.prezimeTester[indexDrugi] = prezimeTester;
            }

            /// <summary>
            /// Maps ListView column 1 to 10 to its list: number, date, partner code, partner name,
            /// text, realized from, realized to, realized time, status number, module. Any other
            /// index returns null. The returned list is the live list, not a copy.
            /// </summary>
            public ArrayList nadjiKolonuZaSortiranje(int indeksKolone)
            {
                ArrayList collNadjeneVrednosti = null;

                switch (indeksKolone)
                {
                    case 1: collNadjeneVrednosti = getBroj();
                            break;
                    case 2: collNadjeneVrednosti = getDatum();
                            break;
                    case 3: collNadjeneVrednosti = getSifraPartnera();
                            break;
                    case 4: collNadjeneVrednosti = getNazivPartnera();
                            break;
                    case 5: collNadjeneVrednosti = getOpis();
                            break;
                    case 6: collNadjeneVrednosti = getRealizovanoOd();
                            break;
                    case 7: collNadjeneVrednosti = getRealizovanoDo();
                            break;
                    case 8: collNadjeneVrednosti = getRealizovanoVreme();
                            break;
                    case 9: collNadjeneVrednosti = getStatusBroj();
                            break;
                    case 10: collNadjeneVrednosti = getModul();
                            break;
                }

                return collNadjeneVrednosti;
            }

        }


        /// <summary>
        /// Loads default values when constructed. When Setuj.pRazvoj is true they all stay 0 or
        /// empty, so image paths become bare file names that resolve against the current directory.
        /// </summary>
        private class DefValues
        {
            private int xDefaultFkSt195 = 0;
            private int xDefaultFkSt420 = 0;
            private int xDefaultFkSt421 = 0;
            private int xDefaultFkSt422 = 0;
            private int xDefaultFkSt423 = 0;
            private int xDefaultFkSt426 = 0;

            private string xDefautFolderZaImport = string.Empty;

            private string xDefaultBmpPath = string.Empty;

            public DefValues()
            {
                SetujDefValues();
            }

            /// <summary>
            /// Resets every default to 0 or empty. SetujDefValues calls this first, so any value
            /// not reached later keeps its reset value.
            /// </summary>
            private void PonistiDefValues()
            {
                this.xDefaultFkSt195 = 0;
                this.xDefaultFkSt420 = 0;
                this.xDefaultFkSt421 = 0;
                this.xDefaultFkSt422 = 0;
                this.xDefaultFkSt423 = 0;
                this.xDefaultFkSt426 = 0;


                this.xDefautFolderZaImport = string.Empty;



                this.xDefaultBmpPath = string.Empty;
            }

            private void SetujDefValues()
            {
                this.PonistiDefValues();

                // If a lookup throws, the catch keeps the values set before the failure, and the
                // rest stay reset. For example, a failure in GetDefautFolderZaImport leaves
                // xDefaultBmpPath empty.
                if (!Setuj.pRazvoj)
                {
                    try
                    {
                        this.xDefaultFkSt195 = this.GetDefaultFkStaTrazim();
                        this.xDefaultFkSt420 = 2244;
                        this.xDefaultFkSt421 = 2249;
                        this.xDefaultFkSt422 = 2252;
                        this.xDefaultFkSt423 = 2266;
                        this.xDefaultFkSt426 = 2281;

                        this.xDefautFolderZaImport = this.GetDefautFolderZaImport();



                        // The image folder is relative, so it resolves against the process's
                        // current directory (written with the system's separator: the picture is
                        // loaded by GDI+, which does not map backslashes).
                        this.xDefaultBmpPath = Path.Combine("..", "Bmp") + Path.DirectorySeparatorChar;
                    }
                    catch
                    {
                    }
                }
            }



            private int GetDefaultFkStaTrazim()
            {
                // Reads an integer configuration value through the static key constant.
                return (BazneFunkcije.GetStaticneStavkeKonfiguracijaPodatakInt(BazneStaticneStavke.StKonf864DefaultFkStaTrazim));
            }

            /// <summary>
            /// Maps four type codes to icon files under xDefaultBmpPath. For example, on Windows
            /// 2335 gives "..\Bmp\EpWord.png". Any other code returns an empty string, which makes
            /// the icon load in SetObjectsTask fail and that row be skipped.
            /// </summary>
            public string GetItemImageFile(int Fk_St_431)
            {
                string fileName = string.Empty;
                
                try
                {
                    switch (Fk_St_431)
                    {
                        case 2332:
                            fileName = this.xDefaultBmpPath + "EpPicture.png";
                            break;
                        case 2333:
                            fileName = this.xDefaultBmpPath + "EpOffice_PDF.png";
                            break;
                        case 2334:
                            fileName = this.xDefaultBmpPath + "EpExcel.png";
                            break;
                        case 2335:
                            fileName = this.xDefaultBmpPath + "EpWord.png";
                            break;
                    }
                }
                catch
                {

                }

                return fileName;
            }

            private string GetDefautFolderZaImport()
            {
                // Reads a string configuration value for the import folder.
                return (BazneFunkcije.GetStaticneStavkeKonfiguracijaPodatakString(2336));
            }


            public int DefaultFkSt195
            {
                get { return this.xDefaultFkSt195; }
            }

            public int DefaultFkSt420
            {
                get { return this.xDefaultFkSt420; }
            }

            public int DefaultFkSt421
            {
                get { return this.xDefaultFkSt421; }
            }

            public int DefaultFkSt422
            {
                get { return this.xDefaultFkSt422; }
            }

            public int DefaultFkSt423
            {
                get { return this.xDefaultFkSt423; }
            }

            public int DefaultFkSt426
            {
                get { return this.xDefaultFkSt426; }
            }



            public string DefautFolderZaImport
            {
                get { return this.xDefautFolderZaImport; }
            }



           

            public string DefaultBmpPath
            {
                get { return this.xDefaultBmpPath; }
            }
        }

        /// <summary>
        /// Holds one document row, the one chosen by the last icon click. Its fields are filled
        /// together by nadjiPodatke and cleared together by isprazni.
        /// </summary>
        private class OznacenTask
        {
            private int idOpisTaska;
            private int idTaska;
            private DateTime? datum;
            private string opis;
            private byte[] dokument;
            private int fk_St_431;

            public void setIdOpisTaska(int idOpisTaska)
            {
                this.idOpisTaska = idOpisTaska;
            }

            public int getIdOpisTaska()
            {
                return idOpisTaska;
            }

            public void setIdTaska(int idTaska)
            {
                this.idTaska = idTaska;
            }

            public int getIdTaska()
            {
                return idTaska;
            }

            public void setDatum(DateTime? datum)
            {
                this.datum = datum;
            }

            public DateTime? getDatum()
            {
                return datum;
            }

            public void setOpis(string opis)
            {
                this.opis = opis;
            }

            public string getOpis()
            {
                return opis;
            }

            public void setDokument(byte[] dokument)
            {
                this.dokument = dokument;
            }

            public byte[] getDokument()
            {
                return dokument;
            }

            public void setFk_St_431(int fk_St_431)
            {
                this.fk_St_431 = fk_St_431;
            }

            public int getFk_St_431()
            {
                return fk_St_431;
            }

            /// <summary>
            /// Copies six columns of the row into the fields, with DBNull giving 0, null or "".
            /// DataTable column lookup by name ignores case when there is no exact match, so
            /// "Pk_Id" here finds a column named "Pk_ID". A column missing from the row throws
            /// ArgumentException.
            /// </summary>
            public void nadjiPodatke(DataRow dr)
            {
                isprazni();

                idOpisTaska = 0;
                if (dr["Pk_Id"] != System.DBNull.Value)
                {
                    idOpisTaska = (int)dr["Pk_Id"];
                }

                idTaska = 0;
                if (dr["FK_Task"] != System.DBNull.Value)
                {
                    idTaska = (int)dr["FK_Task"];
                }

                datum = null;
                if (dr["Datum"] != System.DBNull.Value)
                {
                    // The column is unboxed as DateTime, and the result is stored in the nullable
                    // field.
                    datum = (DateTime)dr["Datum"];
                }

                opis = "";
                if (dr["Opis"] != System.DBNull.Value)
                {
                    opis = dr["Opis"].ToString();
                }

                dokument = null;
                if (dr["Dokument"] != System.DBNull.Value)
                {
                    // The next line replaces this array with the row's own byte array. That cast
                    // does not copy, so dokument shares the array held by the row.
                    dokument = new byte[((byte[])dr["Dokument"]).Length];
                    dokument = (byte[])dr["Dokument"];
                }

                fk_St_431 = 0;
                if (dr["Fk_St_431"] != System.DBNull.Value)
                {
                    fk_St_431 = (int)dr["Fk_St_431"];
                }
            }

            /// <summary>
            /// Clears every field to the same defaults nadjiPodatke uses for DBNull.
            /// </summary>
            public void isprazni()
            {
                idOpisTaska = 0;
                idTaska = 0;
                datum = null;
                opis = "";
                dokument = null;
                fk_St_431 = 0;
            }
        }

        /// <summary>
        /// Modal dialog that asks for a date and a description, with a header text. OK closes it
        /// with Yes; Cancel or Escape closes it with Cancel. The caller reads DatumDodatak and
        /// TextOpisDodatak only after a Yes.
        /// </summary>
        public class EpPrijavaTask_Dodatak : Form
        {
            public EpPrijavaTask_Dodatak(DateTime valueDatum, string valueOpis, string headerText)
                : this()
            {
                // The constructor chained through : this() has already run InitializeComponent, so
                // the controls exist before they are filled.
                this.tbDatumDodatak.SetValue = valueDatum;
                this.tbTextOpisDodatak.Text = valueOpis;
                
                this.labNacinPlacanja.Text = headerText;
            }


            private System.ComponentModel.Container components = null;

            private Button butIzlaz;
            private Label labNacinPlacanja;
            private GroupBox groupBox1;
            private Button butOk;
            private Label label1;
            private Label label2;
            private Label label3;
            private Label label4;
            private AltaZo.Base.EpTextBoxBase tbDatumDodatak;
            private TextBox tbTextOpisDodatak;

            /// <summary>
            /// Returns the raw text, limited by the text box to 250 characters.
            /// EpSaveDocument2SqlDB trims it before saving.
            /// </summary>
            public string TextOpisDodatak
            {
                get { return this.tbTextOpisDodatak.Text; }
            }

            /// <summary>
            /// The cast from Value throws when the date box does not hold a DateTime.
            /// </summary>
            public DateTime DatumDodatak
            {
                get { return (DateTime)this.tbDatumDodatak.Value; }
            }

            public EpPrijavaTask_Dodatak()
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                // The result starts as None. Only the two button handlers and the CancelButton
                // setting change it.
                this.DialogResult = DialogResult.None;
            }

            /// <summary>
            /// Disposes the designer container, if there is one, before the base form cleans up.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }

            #region Windows Form Designer generated code

            /// <summary>
            /// Builds the fixed layout: a header label, then inside a group box the date box, the
            /// description box and the two buttons on shaded labels. ControlBox is false, so the
            /// dialog has no window buttons and closes only through OK, Cancel or Escape. The
            /// designer's CenterParent is overridden to CenterScreen by presretanjeVorda.
            /// </summary>
            private void InitializeComponent()
            {
                this.butOk = new System.Windows.Forms.Button();
                this.butIzlaz = new System.Windows.Forms.Button();
                this.labNacinPlacanja = new System.Windows.Forms.Label();
                this.groupBox1 = new System.Windows.Forms.GroupBox();
                this.tbDatumDodatak = new AltaZo.Base.EpTextBoxBase();
                this.label1 = new System.Windows.Forms.Label();
                this.tbTextOpisDodatak = new System.Windows.Forms.TextBox();
                this.label2 = new System.Windows.Forms.Label();
                this.label3 = new System.Windows.Forms.Label();
                this.label4 = new System.Windows.Forms.Label();
                this.groupBox1.SuspendLayout();
                this.SuspendLayout();
                // 
                // butOk
                // 
                this.butOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                this.butOk.Location = new System.Drawing.Point(6, 203);
                this.butOk.Name = "butOk";
                this.butOk.Size = new System.Drawing.Size(302, 40);
                this.butOk.TabIndex = 0;
                this.butOk.Text = "Ok";
                this.butOk.Click += new System.EventHandler(this.butOk_Click);
                // 
                // butIzlaz
                // 
                this.butIzlaz.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.butIzlaz.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                this.butIzlaz.Location = new System.Drawing.Point(6, 251);
                this.butIzlaz.Name = "butIzlaz";
                this.butIzlaz.Size = new System.Drawing.Size(302, 40);
                this.butIzlaz.TabIndex = 1;
                this.butIzlaz.Text = "Odustani";
                this.butIzlaz.Click += new System.EventHandler(this.butIzlaz_Click);
                // 
                // labNacinPlacanja
                // 
                this.labNacinPlacanja.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(251)), ((System.Byte)(233)));
                this.labNacinPlacanja.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.labNacinPlacanja.Name = "labNacinPlacanja";
                this.labNacinPlacanja.Size = new System.Drawing.Size(313, 36);
                this.labNacinPlacanja.TabIndex = 1;
                this.labNacinPlacanja.Text = "Insert dodatka prijave";
                this.labNacinPlacanja.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // groupBox1
                // 
                this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                        this.label4,
                                                                                        this.tbTextOpisDodatak,
                                                                                        this.label2,
                                                                                        this.tbDatumDodatak,
                                                                                        this.butIzlaz,
                                                                                        this.butOk,
                                                                                        this.label1});
                this.groupBox1.Location = new System.Drawing.Point(0, 34);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new System.Drawing.Size(314, 299);
                this.groupBox1.TabIndex = 2;
                this.groupBox1.TabStop = false;
                // 
                // tbDatumDodatak
                // 
                this.tbDatumDodatak.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.tbDatumDodatak.DecimZaokruzenjeNa = 0;
                this.tbDatumDodatak.DelBriseCeoText = true;
                this.tbDatumDodatak.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
                this.tbDatumDodatak.InputOk = false;
                this.tbDatumDodatak.Location = new System.Drawing.Point(142, 20);
                this.tbDatumDodatak.Name = "tbDatumDodatak";
                this.tbDatumDodatak.pKojaDelKomanda = null;
                this.tbDatumDodatak.pKojaInsKomanda = null;
                this.tbDatumDodatak.pKojaMiJeSelect = null;
                this.tbDatumDodatak.pKojaUpdKomanda = null;
                this.tbDatumDodatak.pKojiSamRedniBrojIUParametra = 0;
                this.tbDatumDodatak.pKoristimProveruPerioda = false;
                this.tbDatumDodatak.pTabelaSpSifraNext = "";
                this.tbDatumDodatak.pUnosObavezan = false;
                this.tbDatumDodatak.pZabraniPristup = false;
                this.tbDatumDodatak.pZakObrPer = true;
                this.tbDatumDodatak.SelektujemCeoText = true;
                this.tbDatumDodatak.Size = new System.Drawing.Size(160, 36);
                this.tbDatumDodatak.TabIndex = 2;
                this.tbDatumDodatak.Text = "07.03.2009";
                this.tbDatumDodatak.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.tbDatumDodatak.zMask = AltaZo.Util.TbMask.Datum;
                // 
                // label1
                // 
                this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(251)), ((System.Byte)(233)));
                this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.label1.Location = new System.Drawing.Point(6, 12);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(302, 49);
                this.label1.TabIndex = 3;
                // 
                // tbTextOpisDodatak
                // 
                this.tbTextOpisDodatak.AcceptsReturn = true;
                this.tbTextOpisDodatak.AcceptsTab = true;
                this.tbTextOpisDodatak.AutoSize = false;
                this.tbTextOpisDodatak.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.tbTextOpisDodatak.Font = new System.Drawing.Font("Tahoma", 8F);
                this.tbTextOpisDodatak.Location = new System.Drawing.Point(13, 94);
                this.tbTextOpisDodatak.MaxLength = 250;
                this.tbTextOpisDodatak.Multiline = true;
                this.tbTextOpisDodatak.Name = "tbTextOpisDodatak";
                this.tbTextOpisDodatak.Size = new System.Drawing.Size(289, 91);
                this.tbTextOpisDodatak.TabIndex = 4;
                this.tbTextOpisDodatak.Text = "";
                this.tbTextOpisDodatak.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                // 
                // label2
                // 
                this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(251)), ((System.Byte)(233)));
                this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.label2.Location = new System.Drawing.Point(6, 63);
                this.label2.Name = "label2";
                this.label2.Size = new System.Drawing.Size(302, 128);
                this.label2.TabIndex = 5;
                // 
                // label3
                // 
                this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(251)), ((System.Byte)(233)));
                this.label3.Location = new System.Drawing.Point(16, 66);
                this.label3.Name = "label3";
                this.label3.Size = new System.Drawing.Size(112, 16);
                this.label3.TabIndex = 3;
                this.label3.Text = "Datum";
                this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // label4
                // 
                this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(251)), ((System.Byte)(233)));
                this.label4.Location = new System.Drawing.Point(17, 74);
                this.label4.Name = "label4";
                this.label4.Size = new System.Drawing.Size(112, 16);
                this.label4.TabIndex = 6;
                this.label4.Text = "Opis";
                this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // EpPrijavaTask_Dodatak
                // 
                this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                this.CancelButton = this.butIzlaz;
                this.ClientSize = new System.Drawing.Size(314, 333);
                this.ControlBox = false;
                this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                              this.label3,
                                                                              this.groupBox1,
                                                                              this.labNacinPlacanja});
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "EpPrijavaTask_Dodatak";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.TopMost = true;
                this.groupBox1.ResumeLayout(false);
                this.ResumeLayout(false);

            }
            #endregion



            /// <summary>
            /// DialogResult Cancel is also set on the button in the designer. Setting it here and
            /// closing ends ShowDialog with Cancel.
            /// </summary>
            private void butIzlaz_Click(object sender, System.EventArgs e)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }

            /// <summary>
            /// The result is Yes, not OK, because presretanjeVorda compares against
            /// DialogResult.Yes.
            /// </summary>
            private void butOk_Click(object sender, System.EventArgs e)
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }

            //Gasenje i Pokretanje
            protected override void OnLoad(EventArgs e)
            {
                // Load only calls the base handler and adds no behaviour of its own.
                base.OnLoad(e);

            }
        }
    }
}
