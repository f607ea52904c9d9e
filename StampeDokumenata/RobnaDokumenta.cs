using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace StampeDokumenata
{
    public static class RobnaDokumenta
    {
        /// <summary>
        /// Broj kolona za lexeme u robnim dokumentima (prosireni paging lexema).
        /// </summary>
        public const int KolikoLexemaIma = 251;
        public static void ExportPDF_RobDok(ParametriZaStampu parametri, Opste.GetLexema getLexema)
        {
            ExportPDF(parametri, getLexema, "Robno");
        }
        public static void ExportPDF(ParametriZaStampu parametri, Opste.GetLexema getLexema, string AlternativniProjekat) //Str14062012
        {
            System.Data.DataSet ds_rpt = new System.Data.DataSet();
            // ds_rpt is replaced inside GenerisiReport; only the returned report is used here.
            CrystalDecisions.CrystalReports.Engine.ReportDocument cr = GenerisiReport(ref ds_rpt, parametri, getLexema, false, AlternativniProjekat);
            // A null report covers a missing model name, no data, and load or template errors. Any
            // message has already been shown.
            if (cr == null)
                return;
            using (var fd = new SaveFileDialog())
            {
                fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                fd.Filter = "PDF|*.pdf";
                fd.FilterIndex = 0;
                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    cr.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, fd.FileName);
                    // The success box is shown only in interactive mode, when errors are not
                    // thrown.
                    if (!parametri.BaciGresku)
                        Opste.GalromexMsgBox(false, "Eksport uspešno završen");
                }
            }
            cr.Close();
            cr.Dispose();
        }

        /// <summary>
        /// Izvršava eksport u PDF i vraća ga kao Base64 string.
        /// </summary>
        /// <param name="parametri"></param>
        /// <param name="getLexema"></param>
        /// <returns></returns>
        public static string ExportPDF_Base64String_RobDok(ParametriZaStampu parametri, Opste.GetLexema getLexema)
        {
            return ExportPDF_Base64String(parametri, getLexema, "Robno");
        }

        /// <summary>
        /// Izvršava eksport u PDF i vraća ga kao Base64 string.
        /// </summary>
        /// <param name="parametri"></param>
        /// <param name="getLexema"></param>
        /// <param name="AlternativniProjekat"></param>
        /// <returns></returns>
        public static string ExportPDF_Base64String(ParametriZaStampu parametri, Opste.GetLexema getLexema, string AlternativniProjekat)
        {
            System.Data.DataSet ds_rpt = new System.Data.DataSet();
            CrystalDecisions.CrystalReports.Engine.ReportDocument cr = GenerisiReport(ref ds_rpt, parametri, getLexema, false, AlternativniProjekat);
            // An empty string tells the caller that no report was produced.
            if (cr == null)
                return "";
            System.IO.Stream ms = cr.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat);

            // Rewinds the stream so the whole PDF is read, not just what follows the current
            // position.
            ms.Position = 0;
            var ut = Convert.ToBase64String(Opste.EpS_ReadToEnd(ms));
            ms.Close();
            ms.Dispose();
            cr.Close();
            cr.Dispose();
            return ut;
        }
        public static void StampaDokumenta(ParametriZaStampu parametri, Opste.GetLexema getLexema, string AlternativniProjekat)
        {
            System.Data.DataSet ds_rpt = new System.Data.DataSet();
            CrystalDecisions.CrystalReports.Engine.ReportDocument cr = GenerisiReport(ref ds_rpt, parametri, getLexema,  false, AlternativniProjekat);
            if (cr == null)
                return;
            PrintDialog d = new PrintDialog();
            d.UseEXDialog = true;
            // Preselects the report's own orientation so the dialog matches the layout.
            d.PrinterSettings.DefaultPageSettings.Landscape = cr.PrintOptions.PaperOrientation == CrystalDecisions.Shared.PaperOrientation.Landscape;

            d.PrinterSettings.Copies = parametri.BrojKopija;
            DialogResult printDialogResult = d.ShowDialog();
            if (printDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                cr.PrintOptions.PrinterName = d.PrinterSettings.PrinterName;
                cr.PrintOptions.PrinterDuplex = (CrystalDecisions.Shared.PrinterDuplex)d.PrinterSettings.Duplex;
                // Printer, duplex, copies, collation and page range all come from what the user
                // chose in the dialog.
                cr.PrintToPrinter((int)d.PrinterSettings.Copies, d.PrinterSettings.Collate, d.PrinterSettings.FromPage, d.PrinterSettings.ToPage);
            }
            cr.Close();
            cr.Dispose();
        }

        public static void PosaljiNaStampac(ParametriZaStampu parametri, Opste.GetLexema getLexema, string AlternativniProjekat, string PrinterName)
        {
            System.Data.DataSet ds_rpt = new System.Data.DataSet();
            CrystalDecisions.CrystalReports.Engine.ReportDocument cr = GenerisiReport(ref ds_rpt, parametri, getLexema, false, AlternativniProjekat);
            if (cr == null)
                return;
            cr.PrintOptions.PrinterName = PrinterName;
            // Passing 0 and 0 as page bounds asks Crystal Reports to print the whole report, with
            // no dialog shown.
            cr.PrintToPrinter((int)parametri.BrojKopija, parametri.Collated, 0, 0);
            cr.Close();
            cr.Dispose();
        }
        public static CrystalDecisions.CrystalReports.Engine.ReportDocument GenerisiReport_RobDok(ref System.Data.DataSet ds_rpt, ParametriZaStampu parametri, Opste.GetLexema getLexema, bool samoDS)
        {
            return GenerisiReport(ref ds_rpt, parametri, getLexema, samoDS ,"Robno");
        }
        
        /// <summary>
        /// Dodat dodatni parametar GledamBazuZaModele.
        /// </summary>
        /// <param name="ds_rpt"></param>
        /// <param name="parametri"></param>
        /// <param name="getLexema"></param>
        /// <param name="samoDS"></param>
        /// <param name="AlternativniProjekat"></param>
        /// <returns></returns>
        public static CrystalDecisions.CrystalReports.Engine.ReportDocument GenerisiReport(ref System.Data.DataSet ds_rpt, ParametriZaStampu parametri, Opste.GetLexema getLexema, bool samoDS, string AlternativniProjekat) //Str15062012
        {
            /////////Pozivni parametri za SqlDataAdapter-a
            if (parametri.NazivModelaStampe == null || parametri.NazivModelaStampe == "")
                return null;
            // Writes the default connection back into parametri, so the later lookups (barcodes,
            // fee, partner label, delivery place) use the same string.
            if (parametri.connectionString == null ||
                parametri.connectionString == "")
                parametri.connectionString = Opste.GetGalromexConnectionString();

            // Must equal the number of rows filled below. Every row is sent as a parameter, so an
            // unfilled row would fail on its null name.
            int BrojParametraPozivneProcedure = 7;
            ds_rpt = new System.Data.DataSet();
            System.Data.DataSet ds_user = new System.Data.DataSet();

            object[,] vrednost = new object[BrojParametraPozivneProcedure, 2];
            vrednost[0, 0] = "@sifra_preduzeca";
            vrednost[0, 1] = parametri.SifraPreduzeca;

            vrednost[1, 0] = "@jezik_id";
            vrednost[1, 1] = parametri.JezikID;

            vrednost[2, 0] = "@FK_dokument";
            vrednost[2, 1] = parametri.Fk_Dokument;

            vrednost[3, 0] = "@kor_id";
            vrednost[3, 1] = parametri.Kor_id;

            vrednost[4, 0] = "@Sort";
            vrednost[4, 1] = parametri.Sort;

            //2011-12-28 15:23:31
            try
            {
                vrednost[5, 0] = "@Naziv_Reporta";
                vrednost[5, 1] = parametri.NazivModelaStampe;
            }
            catch
            {
            }

            //2012-03-05 09:38:56
            try
            {
                vrednost[6, 0] = "@fk_VSLStampa";
                // A missing model id is sent as SQL NULL.
                vrednost[6, 1] = parametri.idModelaStampe.HasValue ? parametri.idModelaStampe : System.Convert.DBNull;
            }
            catch
            {
            }

            /////////////////////////					
            try
            {
                // An exception from loading reaches the caller when BaciGresku is set; otherwise
                // the report is null.
                ds_user = KreirajDatasetPodaciRobno(vrednost, parametri.xJeFaktura, parametri.connectionString, parametri.BaciGresku);
            }
            catch
            {
                if (parametri.BaciGresku)
                    throw;
                return null;
            }

            // If there is no data, the method returns null without throwing in either mode; the
            // message appears only when errors are not meant to be thrown.
            if (ds_user.Tables.Count < 1 || ds_user.Tables[0].Rows.Count == 0)
            {
                if (!parametri.BaciGresku)
                    Opste.GalromexMsgBox(false, "Nema podataka.");
                return null;
            }
            if (parametri.DaliSviBarkodovi)
            {
                // Barcodes are merged only when the caller asks for it and the first header row
                // has DaliSviBarkodovi equal to 1.
                if (GetDaliSviBarKodovi(ds_user))
                {
                    SrediBarkodoveUDataSetu(ref ds_user, parametri.Fk_Dokument, parametri.connectionString, parametri.SifraPreduzeca);
                }
            }
            // The copy detaches the report data from the shared static DataSetRobno, so the next
            // load cannot clear rows the report is bound to.
            ds_rpt = ds_user.Copy();
            //LEXEMI___
            if (!parametri.xJeFaktura)
                ds_rpt.Tables.Add(Lexeme(ds_rpt, (ds_user.Tables["Dokument07"].Rows.Count > 0), parametri, getLexema));

            // With samoDS the caller only wants ds_rpt through the ref parameter, so a null return
            // here is not a failure.
            if (samoDS)
                return null;
            else
            {
                var cr = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                try
                {
                    cr = ExternalReportsHelper.KreirajReportRobniDokument(parametri.NazivModelaStampe, AlternativniProjekat, parametri.GledamBazuZaModele, parametri.BaciGresku ? ErrorHandling.BaciGresku : ErrorHandling.PrikaziMsgBoxSaPoukom, parametri.connectionString);
                    // If the template cannot be created or bound, the method throws when
                    // BaciGresku is set and otherwise shows the message; either way it yields no
                    // report.
                    cr.SetDataSource(ds_rpt);
                }
                catch (Exception ex)
                {
                    if (parametri.BaciGresku)
                        throw ex;
                    else
                        Opste.GalromexMsgBox(false, ex.Message);
                    return null;
                }
                return cr;
            }
        }

        private static bool PrethodniStatus { get { return xPrethodniStatus; } set { xPrethodniStatus = value; } }

        /// <summary>
        /// One static DataSet serves every KreirajDatasetPodaciRobno call and is what they return.
        /// Anyone keeping the result past the next call must copy it, as GenerisiReport does.
        /// </summary>
        static System.Data.DataSet DataSetRobno = null;
        /// <summary>
        /// Records which schema DataSetRobno was built for, so the next call can choose between
        /// clearing and rebuilding.
        /// </summary>
        static bool xPrethodniStatus = false;//da bi znali da li da obrisemo tabele ili uzmemo ukupan dataset

        /// <summary>
        /// These overloads choose the default procedure by document kind, and the default
        /// connection when none is passed.
        /// </summary>
        public static System.Data.DataSet KreirajDatasetPodaciRobno(object[,] vrednost, bool daliFaktura, bool baciGresku) { return KreirajDatasetPodaciRobno(vrednost, daliFaktura, Opste.GetGalromexConnectionString(), baciGresku, daliFaktura ? "sp_wpos2RptDokument" : "sp_RPTDokument2"); }
        public static System.Data.DataSet KreirajDatasetPodaciRobno(object[,] vrednost, bool daliFaktura, string connString, bool baciGresku) { return KreirajDatasetPodaciRobno(vrednost, daliFaktura, connString, baciGresku, daliFaktura ? "sp_wpos2RptDokument" : "sp_RPTDokument2"); }
        public static System.Data.DataSet KreirajDatasetPodaciRobno(object[,] vrednost, bool daliFaktura, bool baciGresku, string xSp_procedure) { return KreirajDatasetPodaciRobno(vrednost, daliFaktura, Opste.GetGalromexConnectionString(), baciGresku, xSp_procedure); }
        public static System.Data.DataSet KreirajDatasetPodaciRobno(object[,] vrednost, bool daliFaktura, string connString, bool baciGresku, string xSp_procedure)
        {
            //moram uvek da napravim novi data set, jer se defunisani column headers vezuju za crystal report i pakuju u novi set ako se koriste za ovaj... 
            if (DataSetRobno != null && PrethodniStatus == daliFaktura)
            {
                DataSetRobno.Clear();
            }
            else
            {
                PrethodniStatus = daliFaktura;
                DataSetRobno = DataSetStampaRobno(daliFaktura);
            }

            // vrednost holds name/value pairs, one per row, so Length / 2 is the pair count. For
            // example, a 7x2 array has Length 14 and gives 7 parameters. Every row must have a
            // name in column 0, or ToString below throws.
            int BrojParametraPozivneProcedure = vrednost.Length / 2;
            string xsql = xSp_procedure;
            System.Data.SqlClient.SqlDataAdapter Da = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.SqlClient.SqlConnection Sc = new System.Data.SqlClient.SqlConnection();
            try
            {
                Sc.ConnectionString = connString;

                using (System.Data.SqlClient.SqlCommand Cm = new System.Data.SqlClient.SqlCommand(xsql, Sc))
                {
                    Cm.CommandType = System.Data.CommandType.StoredProcedure;
                    // A timeout of Int32.MaxValue - 1 seconds means the procedure is in practice
                    // never cut off by the client.
                    Cm.CommandTimeout = System.Int32.MaxValue - 1;
                    System.Data.SqlClient.SqlParameter retVal = Cm.Parameters.Add("RETURN_VALUE", System.Data.SqlDbType.Int);
                    retVal.Direction = System.Data.ParameterDirection.ReturnValue;

                    for (int i = 0; i < BrojParametraPozivneProcedure; i++)
                    {
                        // The SqlDbType comes from Opste.vratiVrednostParametra on the value, and
                        // the value is assigned afterwards.
                        Cm.Parameters.Add(vrednost[i, 0].ToString(), Opste.vratiVrednostParametra(vrednost[i, 1])).Value = vrednost[i, 1];
                    }
                    Da.SelectCommand = Cm;

                    Da.TableMappings.Clear();

                    try
                    {
                        // Drops a stavkeMarza table left over from an earlier fill, so the rename
                        // after Fill does not clash with an existing name. If there is no such
                        // table, the catch ignores it.
                        DataSetRobno.Tables.Remove("stavkeMarza");
                    }
                    catch { }

                    // Result sets are mapped by position: the Nth SELECT of the procedure lands in
                    // the table named here. Reordering the procedure output or these lines moves
                    // data into the wrong tables. A result set with no mapping keeps its default
                    // name, such as Table16, and Fill adds it as a new table.
                    if (daliFaktura)
                    {
                        Da.TableMappings.Add("Table", "zaglavljePorudzbenice1");
                        Da.TableMappings.Add("Table1", "zaglavljePorudzbenice2");
                        Da.TableMappings.Add("Table2", "stavkePorudzbenice");
                        Da.TableMappings.Add("Table3", "TabelaPoreza");
                        Da.TableMappings.Add("Table4", "ValutacijeArtikala_Tabela");
                        Da.TableMappings.Add("Table5", "AmbalazaZR");
                        Da.TableMappings.Add("Table6", "RekapitulacijaPopusta");
                        Da.TableMappings.Add("Table7", "VezaniDokumenti");
                    }
                    else
                    {
                        Da.TableMappings.Add("Table", "Dokument01");
                        Da.TableMappings.Add("Table1", "Dokument02");
                        Da.TableMappings.Add("Table2", "Dokument03");
                        Da.TableMappings.Add("Table3", "Dokument06");
                        Da.TableMappings.Add("Table4", "Reports");
                        Da.TableMappings.Add("Table5", "TabelaPoreza");
                        Da.TableMappings.Add("Table6", "Dokument07");
                        Da.TableMappings.Add("Table7", "ValutacijeArtikala_Tabela");
                        Da.TableMappings.Add("Table8", "AmbalazaZR");
                        Da.TableMappings.Add("Table9", "xTabelaVrednostiAmbalaze_Kumulativ");
                        Da.TableMappings.Add("Table10", "KnjiznoOdobrenje");
                        Da.TableMappings.Add("Table11", "VezaniDokumenti");
                        Da.TableMappings.Add("Table12", "VezaniDokumenti1");
                        Da.TableMappings.Add("Table13", "OrgJedPodaci");
                        Da.TableMappings.Add("Table14", "Table14");
                        Da.TableMappings.Add("Table15", "Dokument04");
                        Da.TableMappings.Add("Table17", "Rate");
                        Da.TableMappings.Add("Table18", "Doplata");
                        Da.TableMappings.Add("Table19", "Nabrojivo");
                        Da.TableMappings.Add("Table20", "StavkeNabrojivo");
                        Da.TableMappings.Add("Table21", "Blagajna");
                    }
                    Da.Fill(DataSetRobno);
                    try
                    {
                        // In the invoice layout a tenth result set arrives unmapped as "Table9"
                        // and is renamed here. In the other layout Table9 is mapped to
                        // xTabelaVrednostiAmbalaze_Kumulativ, so no table has that name, and the
                        // null reference is swallowed.
                        DataSetRobno.Tables["Table9"].TableName = "stavkeMarza";
                    }
                    catch { }

                    //2009-03-20 16:22:51
                    try
                    {
                        string tabela1 = daliFaktura ? "zaglavljePorudzbenice1" : "Dokument01";
                        // Reads urlFiskalizacije from the first row of the first header table. An
                        // empty URL means no fiscalisation, so no QR code is made.
                        string urlFiskal = DataSetRobno.Tables[tabela1].Rows[0]["urlFiskalizacije"].ToString();
                        //QR kod se generise samo ako postoji fiskalizacija
                        if (urlFiskal.Length > 0)
                        {
                            Byte[] BarCode = null;
                            BarCode = Opste.vratiQR(urlFiskal);
                            // The QR image bytes go into the header row. The QR_fiskalizacije
                            // column must come from the procedure, because the typed schemas do
                            // not define it.
                            DataSetRobno.Tables[tabela1].Rows[0]["QR_fiskalizacije"] = BarCode;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in this block, including a missing column or an empty header
                        // table, surfaces with this QR message. The real cause is kept as
                        // InnerException.
                        throw new Exception("Došlo je do greške prilikom generisanja QR koda. Proverite da li imate Albeno.QR.dll u vašoj aplikaciji.." ,ex);
                    }
                }
            }
            catch (Exception erc)
            {
                // With baciGresku the exception propagates. Otherwise the user sees a message, and
                // the shared data set is still returned, possibly only partly filled.
                if (baciGresku)
                    throw erc;
                else
                    Opste.GalromexMsgBox(true, erc.Message);
            }
            finally
            {
                Da.Dispose();
            }
            return DataSetRobno;
        }
        /// <summary>
        /// The order tables are added here fixes their numeric indices. Lexeme reads Tables[0] and
        /// Tables[1] by position, so moving the first two tables shifts those reads. For the non-invoice layout the order is
        /// Dokument01, Dokument02, Dokument03, Dokument04, Dokument06, Reports, TabelaPoreza,
        /// Dokument07, ValutacijeArtikala_Tabela and so on.
        /// </summary>
        static System.Data.DataSet DataSetStampaRobno(bool xFaktura)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dt;
            if (xFaktura)
            {
                dt = zaglavljePorudzbenice1();
                ds.Tables.Add(dt);
                dt = zaglavljePorudzbenice2();
                ds.Tables.Add(dt);
                dt = stavkePorudzbenice();
                ds.Tables.Add(dt);
                dt = tTabelaPoreza();
                ds.Tables.Add(dt);
                dt = tValutacijeArtikala_Tabela();
                ds.Tables.Add(dt);
                dt = tAmbalazaZR();
                ds.Tables.Add(dt);
                dt = RekapitulacijaPopusta();
                ds.Tables.Add(dt);
                dt = VezaniDokumenti();
                ds.Tables.Add(dt);
            }
            else
            {
                dt = tDokument01();
                ds.Tables.Add(dt);
                dt = tDokument02();
                ds.Tables.Add(dt);
                dt = tDokument03();
                ds.Tables.Add(dt);
                dt = tDokument04();
                ds.Tables.Add(dt);
                dt = tDokument06();
                ds.Tables.Add(dt);
                dt = tReports();
                ds.Tables.Add(dt);
                dt = tTabelaPoreza();
                ds.Tables.Add(dt);
                dt = tDokument07();
                ds.Tables.Add(dt);
                dt = tValutacijeArtikala_Tabela();
                ds.Tables.Add(dt);
                dt = tAmbalazaZR();
                ds.Tables.Add(dt);
                dt = txTabelaVrednostiAmbalaze_Kumulativ();
                ds.Tables.Add(dt);
                dt = tKnjiznoOdobrenje();
                ds.Tables.Add(dt);
                dt = VezaniDokumenti();
                ds.Tables.Add(dt);
                dt = VezaniDokumenti1();
                ds.Tables.Add(dt);
                dt = OrgJedPodaci();
                ds.Tables.Add(dt);
            }
            return ds;
        }

        static System.Data.DataTable tDokument01()
        {
            return new System.Data.DataTable()
            {
                TableName = "Dokument01",
                Columns = { 
                    { "PK_ID", typeof(Int32) }, 
                    { "id", typeof(Int64) }, 
                    { "p_godina", typeof(Int32) }, 
                    { "PoslovnaGodina", typeof(Int32) }, 
                    { "FK_ST_42", typeof(Int32) }, 
                    { "naziv_FK_ST_42", typeof(System.String) }, 
                    { "Fk_VrstaDokument", typeof(Int32) }, 
                    { "SifraAlfaDokumenta", typeof(System.String) }, 
                    { "nazivDokumenta", typeof(System.String) }, 
                    { "Datum_Dokumenta", typeof(System.DateTime) }, 
                    { "Fk_IzjavaPeriod", typeof(Int32) }, 
                    { "Vazi_Do_Datuma", typeof(System.DateTime) }, 
                    { "fk_st_56", typeof(Int32) }, 
                    { "naziv_Fk_st_56", typeof(System.String) }, 
                    { "Da_Li_Dostavljena", typeof(System.Boolean) }, 
                    { "KorisnikUneo", typeof(System.String) } 
                }
            };
        }

        static System.Data.DataTable tDokument02()
        {
            return new System.Data.DataTable()
            {
                TableName = "Dokument02",
                Columns = { 
                    { "PK_ID", typeof(Int32) }, 
                    { "FK_dokument", typeof(Int64) }, 
                    { "fk_st_28_1", typeof(Int32) }, 
                    { "naziv_fk_st_28_1", typeof(System.String) }, 
                    { "fk_Id_fk_st_28_1", typeof(Int32) }, 
                    { "SifraOj", typeof(Int32) }, 
                    { "NazivOj", typeof(System.String) }, 
                    { "Broj_Dokumenta", typeof(Int64) }, 
                    { "fk_st_28_2", typeof(Int32) }, 
                    { "naziv_fk_st_28_2", typeof(System.String) }, 
                    { "fk_Id_fk_st_28_2", typeof(Int32) }, 
                    { "sifraoj2", typeof(Int32) }, 
                    { "NazivOJ2", typeof(System.String) }, 
                    { "fk_radnik1", typeof(Int32) }, 
                    { "RadnikIme1", typeof(System.String) }, 
                    { "fk_radnik2", typeof(Int32) }, 
                    { "RadnikIme2", typeof(System.String) }, 
                    { "fk_radnik3", typeof(Int32) }, 
                    { "RadnikIme3", typeof(System.String) }, 
                    { "Azuriran", typeof(System.Boolean) }, 
                    { "Automatsko_formiranje", typeof(System.Boolean) }, 
                    { "fk_veza_dok1", typeof(Int32) }, 
                    { "fk_veza_dok2", typeof(Int32) }, 
                    { "AlfaSifraIBroj_fk_veza_dok1", typeof(System.String) }, 
                    { "Iskontiran", typeof(System.Boolean) }, 
                    { "Da_li_hitna_Isporuka", typeof(System.Boolean) }, 
                    { "broj_Dostavnice", typeof(System.String) }, 
                    { "Datum_dostavnice", typeof(System.DateTime) }, 
                    { "Datum_Valute", typeof(System.DateTime) }, 
                    { "adresa", typeof(System.String) }, 
                    { "sifraRadnikPartner", typeof(Int32) }, 
                    { "ImePrezimeRadnikPartner", typeof(System.String) }, 
                    { "sifraPartnerNadredjen", typeof(Int32) }, 
                    { "NazivPartnerNadredjen", typeof(System.String) }, 
                    { "Komentar", typeof(System.String) }, 
                    { "PTT_Partnera", typeof(Int32) }, 
                    { "Mesto_Partnera", typeof(System.String) }, 
                    { "PIB_Partnera", typeof(System.String) }, 
                    { "PDVBroj_Partnera", typeof(System.String) }, 
                    { "Telefoni_Firme1", typeof(System.String) }, 
                    { "Telefoni_Firme2", typeof(System.String) }, 
                    { "Telefoni_Firme3", typeof(System.String) }, 
                    { "Fax_Firme", typeof(System.String) }, 
                    { "Email_Firme", typeof(System.String) }, 
                    { "WWW_Firme", typeof(System.String) }, 
                    { "MestoPrometaDobara_Firme", typeof(System.String) }, 
                    { "PIB_Firme", typeof(System.String) }, 
                    { "PDVBroj_Firme", typeof(System.String) }, 
                    { "MaticniBroj_Firme", typeof(System.String) }, 
                    { "TekuciRacun_Firme", typeof(System.String) }, 
                    { "PozivNaBroj", typeof(System.String) }, 
                    { "adresaPartneraNadredjenog", typeof(System.String) }, 
                    { "PTT_PartneraNadredjenog", typeof(Int32) }, 
                    { "Mesto_PartneraNadredjenog", typeof(System.String) }, 
                    { "PIB_PartneraNadredjenog", typeof(System.String) }, 
                    { "PDVBroj_PartneraNadredjenog", typeof(System.String) }, 
                    { "ImaVrednostiIzLikvidature", typeof(Int32) }, 
                    { "ZaPlacanje_Lik", typeof(System.Double) }, 
                    { "OsnovicaPorNabavka", typeof(System.Double) }, 
                    { "IznPorNabavka_lik", typeof(System.Double) }, 
                    { "DaLiValidan_Lik", typeof(System.Boolean) }, 
                    { "UlicaIBroj_OrgJed", typeof(System.String) }, 
                    { "PTT_OrgJed", typeof(Int32) }, 
                    { "Mesto_OrgJed", typeof(System.String) }, 
                    { "Fk_Vozac", typeof(Int32) }, 
                    { "Sifra_Vozac", typeof(Int32) }, 
                    { "PrezimeImeVozac", typeof(System.String) }, 
                    { "Fk_Vozilo", typeof(Int32) }, 
                    { "Sifra_Vozila", typeof(Int32) }, 
                    { "Naziv_Vozila", typeof(System.String) }, 
                    { "RegBroj_Vozila", typeof(System.String) }, 
                    { "RegBroj_Vozila_Dok2", typeof(System.String) }, 
                    { "SifraExt_Partner", typeof(System.String) }, 
                    { "SifraExt_PartnerNadredjen", typeof(System.String) }, 
                    { "VozacBrojLK", typeof(System.String) }, 
                    { "VozacJMBG", typeof(System.String) }, 
                    { "RokVaznosti", typeof(System.DateTime) }, 
                    { "Broj_Racuna", typeof(System.String) }, 
                    { "KamatnaStopa", typeof(System.Double) }, 
                    { "Mesto_OJ2", typeof(System.String) }, 
                    { "Adresa_OJ2", typeof(System.String) }, 
                    { "OdgLice_Ime", typeof(System.String) }, 
                    { "OdgLice_Adresa", typeof(System.String) }, 
                    { "OdgLice_Telefon", typeof(System.String) }, 
                    { "OdgLice_BrojLK", typeof(System.String) }, 
                    { "OdgLice_JMBG", typeof(System.String) }, 
                    { "Fk_St_165", typeof(Int32) }, 
                    { "D_Ins", typeof(System.DateTime) }, 
                    { "Mesto_PartneraIzdavanja", typeof(System.String) }, 
                    { "NazivDok1", typeof(System.String) }, 
                    { "Datum_vezaDok1", typeof(System.String) } 
                }
            };
        }

        static System.Data.DataTable tDokument03()
        {
            return new System.Data.DataTable()
            {
                TableName = "Dokument03",
                Columns = { 
                    { "PK_ID", typeof(Int32) }, 
                    { "Fk_Artikal", typeof(Int32) }, 
                    { "naziv", typeof(System.String) }, 
                    { "Datum_TransakcijeDokumenta", typeof(System.DateTime) }, 
                    { "Fk_Dokument", typeof(Int64) }, 
                    { "Kolicina_Neutice", typeof(System.Decimal) }, 
                    { "Kolicina_Ulaz", typeof(System.Decimal) }, 
                    { "Kolicina_Izlaz", typeof(System.Decimal) }, 
                    { "Kolicina_Rezervacija", typeof(System.Decimal) }, 
                    { "sifra_Artikal", typeof(Int32) } 
                }
            };
        }

        static System.Data.DataTable tDokument04()
        {
            return new System.Data.DataTable()
            {
                TableName = "Dokument04",
                Columns = { 
                    { "PK_ID", typeof(Int32) }, 
                    { "Fk_Artikal", typeof(Int32) }, 
                    { "naziv", typeof(System.String) }, 
                    { "fK_ST_43", typeof(Int32) }, 
                    { "NazivfK_ST_43", typeof(System.String) }, 
                    { "Kal_Element", typeof(System.Double) }, 
                    { "PrikazujesSamoNull", typeof(System.String) }, 
                    { "Kolicina_Neutice", typeof(System.Decimal) }, 
                    { "Kolicina_Ulaz", typeof(System.Decimal) }, 
                    { "Kolicina_Izlaz", typeof(System.Decimal) }, 
                    { "Kolicina_Rezervacija", typeof(System.Decimal) }, 
                    { "sifra_Artikal", typeof(Int32) }, 
                    { "MagArtikla", typeof(System.String) }, 
                    { "Stara_sifra", typeof(System.String) }, 
                    { "Sifra_Proizvodjac", typeof(Int32) }, 
                    { "ReferetniBroj", typeof(System.String) } 
                }
            };
        }

        static System.Data.DataTable tDokument06()
        {
            return new System.Data.DataTable()
            {
                TableName = "Dokument06",
                Columns = { 
                    { "fk_artikal", typeof(Int32) }, 
                    { "sifra_artikal", typeof(Int32) }, 
                    { "naziv", typeof(System.String) }, 
                    { "kolicina_neutice", typeof(System.Decimal) }, 
                    { "kolicina_ulaz", typeof(System.Decimal) }, 
                    { "kolicina_izlaz", typeof(System.Decimal) }, 
                    { "kolicina_rezervacija", typeof(System.Decimal) }, 
                    { "216", typeof(System.Double) }, 
                    { "217", typeof(System.Double) }, 
                    { "218", typeof(System.Double) }, 
                    { "219", typeof(System.Double) }, 
                    { "220", typeof(System.Double) }, 
                    { "221", typeof(System.Double) }, 
                    { "222", typeof(System.Double) }, 
                    { "223", typeof(System.Double) }, 
                    { "224", typeof(System.Double) }, 
                    { "225", typeof(System.Double) }, 
                    { "274", typeof(System.Double) }, 
                    { "275", typeof(System.Double) }, 
                    { "276", typeof(System.Double) }, 
                    { "277", typeof(System.Double) }, 
                    { "278", typeof(System.Double) }, 
                    { "279", typeof(System.Double) }, 
                    { "280", typeof(System.Double) }, 
                    { "284", typeof(System.Double) }, 
                    { "285", typeof(System.Double) }, 
                    { "286", typeof(System.Double) }, 
                    { "287", typeof(System.Double) }, 
                    { "288", typeof(System.Double) }, 
                    { "307", typeof(System.Double) }, 
                    { "310", typeof(System.Double) }, 
                    { "311", typeof(System.Double) }, 
                    { "316", typeof(System.Double) }, 
                    { "330", typeof(System.Double) }, 
                    { "barcode", typeof(System.String) }, 
                    { "Rgr_Alfa", typeof(System.String) }, 
                    { "nazivrgr", typeof(System.String) }, 
                    { "366", typeof(System.Double) }, 
                    { "367", typeof(System.Double) }, 
                    { "408", typeof(System.Double) }, 
                    { "409", typeof(System.Double) }, 
                    { "410", typeof(System.Double) }, 
                    { "411", typeof(System.Double) }, 
                    { "427", typeof(System.Double) }, 
                    { "428", typeof(System.Double) }, 
                    { "478", typeof(System.Double) }, 
                    { "586", typeof(System.Double) }, 
                    { "587", typeof(System.Double) }, 
                    { "627", typeof(System.Double) }, 
                    { "628", typeof(System.Double) }, 
                    { "629", typeof(System.Double) }, 
                    { "630", typeof(System.Double) }, 
                    { "631", typeof(System.Double) }, 
                    { "Ean_Kod", typeof(System.String) }, 
                    { "Atribut22N", typeof(System.Double) }, 
                    { "JME", typeof(System.String) }, 
                    { "JME_skr", typeof(System.String) }, 
                    { "685", typeof(System.Double) }, 
                    { "686", typeof(System.Double) }, 
                    { "687", typeof(System.Double) }, 
                    { "688", typeof(System.Double) }, 
                    { "702", typeof(System.Double) }, 
                    { "703", typeof(System.Double) }, 
                    { "704", typeof(System.Double) }, 
                    { "705", typeof(System.Double) }, 
                    { "MagArtikla", typeof(System.String) }, 
                    { "719", typeof(System.Double) }, 
                    { "9999", typeof(System.Double) }, 
                    { "862", typeof(System.Double) }, 
                    { "865", typeof(System.Double) }, 
                    { "Stara_sifra", typeof(System.String) }, 
                    { "Sifra_Proizvodjac", typeof(Int32) }, 
                    { "ReferetniBroj", typeof(System.String) }, 
                    { "Naziv_Proizvodjac", typeof(System.String) }, 
                    { "Valutacija", typeof(Int32) }, 
                    { "1118", typeof(System.Double) }, 
                    { "1119", typeof(System.Double) }, 
                    { "1120", typeof(System.Double) }, 
                    { "1121", typeof(System.Double) }, 
                    { "1122", typeof(System.Double) }, 
                    { "1123", typeof(System.Double) }, 
                    { "1124", typeof(System.Double) }, 
                    { "1128", typeof(System.Double) }, 
                    { "KomadaUPakovanju", typeof(System.Double) }, 
                    { "1309", typeof(System.Double) }, 
                    { "1310", typeof(System.Double) }, 
                    { "brojDanaValutacije", typeof(Int32) }, 
                    { "nazivProizvodjac", typeof(System.String) }, 
                    { "1450", typeof(System.Double) }, 
                    { "1451", typeof(System.Double) } 
                }
            };
        }

        static System.Data.DataTable tReports()
        {
            return new System.Data.DataTable()
            {
                TableName = "Reports",
                Columns = { 
                    { "PK_ID", typeof(Int32) }, 
                    { "id", typeof(Int32) }, 
                    { "fk_s_VrstaDokumentSet", typeof(Int32) }, 
                    { "Sifra", typeof(Int32) }, 
                    { "NazivReporta", typeof(System.String) }, 
                    { "Aktivnost", typeof(System.Boolean) }, 
                    { "BrojKopija", typeof(Int32) }, 
                    { "KojaKopija", typeof(Int32) }, 
                    { "naziv", typeof(System.String) } 
                }
            };
        }

        static System.Data.DataTable tTabelaPoreza()
        {
            return new System.Data.DataTable()
            {
                TableName = "TabelaPoreza",
                Columns = { 
                    { "StopaPor", typeof(System.Double) }, 
                    { "OsnovicaPDVNabavka", typeof(System.Double) }, 
                    { "IznosPDVNabavka", typeof(System.Double) }, 
                    { "OsnovicaPDVProdaja", typeof(System.Double) }, 
                    { "IznosPDVProdaja", typeof(System.Double) } 
                }
            };
        }

        static System.Data.DataTable tDokument07()
        {
            return new System.Data.DataTable()
            {
                TableName = "Dokument07",
                Columns = { 
                    { "Opis", typeof(System.String) }, 
                    { "Popust", typeof(System.Double) }, 
                    { "BezPDV_366", typeof(System.Double) }, 
                    { "PDV_223", typeof(System.Double) }, 
                    { "UkupnoSaPDV_288", typeof(System.Double) } 
                }
            };
        }

        static System.Data.DataTable tValutacijeArtikala_Tabela()
        {
            return new System.Data.DataTable()
            {
                TableName = "ValutacijeArtikala_Tabela",
                Columns = { 
                    { "DatumaValute", typeof(System.DateTime) }, 
                    { "DaniValute", typeof(Int32) }, 
                    { "216", typeof(System.Double) }, 
                    { "275", typeof(System.Double) }, 
                    { "218", typeof(System.Double) }, 
                    { "410", typeof(System.Double) }, 
                    { "411", typeof(System.Double) }, 
                    { "219", typeof(System.Double) }, 
                    { "223", typeof(System.Double) }, 
                    { "284", typeof(System.Double) }, 
                    { "629", typeof(System.Double) }, 
                    { "630", typeof(System.Double) }, 
                    { "631", typeof(System.Double) }, 
                    { "288", typeof(System.Double) } 
                }
            };
        }

        static System.Data.DataTable tAmbalazaZR()
        {
            return new System.Data.DataTable()
            {
                TableName = "AmbalazaZR",
                Columns = { 
                    { "fk_Artikal", typeof(Int32) },
                    { "sifraArtikal", typeof(Int32) },
                    { "sifraArtikalPrikaz", typeof(System.String) },
                    { "nazivArtikla", typeof(System.String) },
                    { "zaduzenje", typeof(System.Double) },
                    { "razduzenje", typeof(System.Double) },
                    { "Cena", typeof(System.Double) } 
                }
            };
        }
        static System.Data.DataTable txTabelaVrednostiAmbalaze_Kumulativ()
        {
            return new System.Data.DataTable()
            {
                TableName = "xTabelaVrednostiAmbalaze_Kumulativ",
                Columns = { 
                    { "Vrednost", typeof(System.Double) }
                }
            };
        }

        static System.Data.DataTable tKnjiznoOdobrenje()
        {
            return new System.Data.DataTable()
            {
                TableName = "KnjiznoOdobrenje",
                Columns = { 
                    { "Kal", typeof(Int32) }, 
                    { "Naziv", typeof(System.String) }, 
                    { "0", typeof(System.Double) }, 
                    { "1", typeof(System.Double) }, 
                    { "2", typeof(System.Double) }, 
                    { "Broj_Fakture", typeof(Int64) }, 
                    { "Datum_Fakture", typeof(System.DateTime) } 
		        }
            };
        }

        static System.Data.DataTable zaglavljePorudzbenice1()
        {
            return new System.Data.DataTable()
            {
                TableName = "zaglavljePorudzbenice1",
                Columns = { 
                    { "PK_ID", typeof(Int32) }, 
                    { "id", typeof(Int64) }, 
                    { "p_godina", typeof(Int32) }, 
                    { "PoslovnaGodina", typeof(Int32) }, 
                    { "FK_ST_42", typeof(Int32) }, 
                    { "naziv_FK_ST_42", typeof(System.String) }, 
                    { "Fk_VrstaDokument", typeof(Int32) }, 
                    { "SifraAlfaDokumenta", typeof(System.String) }, 
                    { "nazivDokumenta", typeof(System.String) }, 
                    { "Datum_Dokumenta", typeof(System.DateTime) }, 
                    { "Fk_IzjavaPeriod", typeof(Int32) }, 
                    { "Vazi_Do_Datuma", typeof(System.DateTime) }, 
                    { "fk_st_56", typeof(Int32) }, 
                    { "naziv_Fk_st_56", typeof(System.String) }, 
                    { "Da_Li_Dostavljena", typeof(System.Boolean) }, 
                    { "KorisnikUneo", typeof(System.String) }, 
                    { "BrojNalogaZaOtpremu", typeof(Int32) }, 
                    { "strNalogaZaOtpremu", typeof(System.String) } 
                }
            };
        }

        static System.Data.DataTable zaglavljePorudzbenice2()
        {
            return new System.Data.DataTable()
            {
                TableName = "zaglavljePorudzbenice2", 
                Columns = { 
                    { "PK_ID", typeof(Int32) }, 
                    { "FK_dokument", typeof(Int64) }, 
                    { "fk_st_28_1", typeof(Int32) }, 
                    { "naziv_fk_st_28_1", typeof(System.String) }, 
                    { "fk_Id_fk_st_28_1", typeof(Int32) }, 
                    { "SifraOj", typeof(Int32) }, 
                    { "NazivOj", typeof(System.String) }, 
                    { "Broj_Dokumenta", typeof(Int64) }, 
                    { "fk_st_28_2", typeof(Int32) }, 
                    { "naziv_fk_st_28_2", typeof(System.String) }, 
                    { "fk_Id_fk_st_28_2", typeof(Int32) }, 
                    { "sifraoj2", typeof(Int32) }, 
                    { "NazivOJ2", typeof(System.String) }, 
                    { "fk_radnik1", typeof(Int32) }, 
                    { "RadnikIme1", typeof(System.String) }, 
                    { "fk_radnik2", typeof(Int32) }, 
                    { "RadnikIme2", typeof(System.String) }, 
                    { "fk_radnik3", typeof(Int32) }, 
                    { "RadnikIme3", typeof(System.String) }, 
                    { "Azuriran", typeof(System.Boolean) }, 
                    { "Automatsko_formiranje", typeof(System.Boolean) }, 
                    { "fk_veza_dok1", typeof(Int32) }, 
                    { "fk_veza_dok2", typeof(Int32) }, 
                    { "AlfaSifraBroj_fk_veza_dok1", typeof(System.String) }, 
                    { "Iskontiran", typeof(System.Boolean) }, 
                    { "Da_li_hitna_Isporuka", typeof(System.Boolean) }, 
                    { "broj_Dostavnice", typeof(System.String) }, 
                    { "Datum_dostavnice", typeof(System.DateTime) }, 
                    { "Datum_Valute", typeof(System.DateTime) }, 
                    { "adresa", typeof(System.String) }, 
                    { "sifraRadnikPartner", typeof(Int32) }, 
                    { "ImePrezimeRadnikPartner", typeof(System.String) }, 
                    { "sifraPartnerNadredjen", typeof(Int32) }, 
                    { "NazivPartnerNadredjen", typeof(System.String) }, 
                    { "Komentar", typeof(System.String) }, 
                    { "KomentarPretka", typeof(System.String) }, 
                    { "PTT_Partnera", typeof(Int32) }, 
                    { "Mesto_Partnera", typeof(System.String) }, 
                    { "PIB_Partnera", typeof(System.String) }, 
                    { "PDVBroj_Partnera", typeof(System.String) }, 
                    { "PIB_Firme", typeof(System.String) }, 
                    { "PDVBroj_Firme", typeof(System.String) }, 
                    { "MaticniBroj_Firme", typeof(System.String) }, 
                    { "TekuciRacun_Firme", typeof(System.String) }, 
                    { "PozivNaBroj", typeof(System.String) }, 
                    { "Mesto_OT", typeof(System.String) }, 
                    { "Datum_Otpreme", typeof(System.DateTime) }, 
                    { "adresaPartneraNadredjenog", typeof(System.String) }, 
                    { "PTT_PartneraNadredjenog", typeof(Int32) }, 
                    { "Mesto_PartneraNadredjenog", typeof(System.String) }, 
                    { "PIB_PartneraNadredjenog", typeof(System.String) }, 
                    { "Telefon", typeof(System.String) }, 
                    { "IznosRabata_BezDodatnog", typeof(System.Double) }, 
                    { "ProcenatDodatnogRabata", typeof(System.Double) }, 
                    { "IdProdavac", typeof(Int32) }, 
                    { "Sifra_Prodavac", typeof(Int32) }, 
                    { "Prodavac", typeof(System.String) }, 
                    { "Stara_Sifra_OJ2", typeof(System.String) }, 
                    { "fk_PartnerIsporuka", typeof(Int32) }, 
                    { "sifraPartnerIsporuka", typeof(Int32) }, 
                    { "staraSifraPartnerIsporuka", typeof(System.String) }, 
                    { "nazivPartnerIsporuka", typeof(System.String) }, 
                    { "adresaPartnerIsporuka", typeof(System.String) }, 
                    { "mestoPartnerIsporuka", typeof(System.String) }, 
                    { "vrstaKupca", typeof(System.String) } 
                }
            };
        }

        static System.Data.DataTable stavkePorudzbenice()
        {
            return new System.Data.DataTable()
            {
                TableName = "stavkePorudzbenice",
                Columns = { 
                    { "fk_artikal", typeof(Int32) }, 
                    { "sifra_artikal", typeof(Int32) }, 
                    { "naziv", typeof(System.String) },
		            { "kolicina_neutice", typeof(System.Decimal) }, 
                    { "kolicina_ulaz", typeof(System.Decimal) }, 
                    { "kolicina_izlaz", typeof(System.Decimal) }, 
                    { "kolicina_rezervacija", typeof(System.Decimal) }, 
                    { "216", typeof(System.Double) }, 
                    { "217", typeof(System.Double) }, 
                    { "218", typeof(System.Double) }, 
                    { "219", typeof(System.Double) }, 
                    { "220", typeof(System.Double) }, 
                    { "221", typeof(System.Double) }, 
                    { "222", typeof(System.Double) }, 
                    { "223", typeof(System.Double) }, 
                    { "224", typeof(System.Double) }, 
                    { "225", typeof(System.Double) }, 
                    { "274", typeof(System.Double) }, 
                    { "275", typeof(System.Double) }, 
                    { "276", typeof(System.Double) }, 
                    { "277", typeof(System.Double) }, 
                    { "278", typeof(System.Double) }, 
                    { "279", typeof(System.Double) }, 
                    { "280", typeof(System.Double) }, 
                    { "284", typeof(System.Double) }, 
                    { "285", typeof(System.Double) }, 
                    { "286", typeof(System.Double) }, 
                    { "287", typeof(System.Double) }, 
                    { "288", typeof(System.Double) }, 
                    { "307", typeof(System.Double) }, 
                    { "310", typeof(System.Double) }, 
                    { "311", typeof(System.Double) }, 
                    { "316", typeof(System.Double) }, 
                    { "330", typeof(System.Double) }, 
                    { "barcode", typeof(System.String) }, 
                    { "Rgr_Alfa", typeof(System.String) }, 
                    { "nazivrgr", typeof(System.String) }, 
                    { "366", typeof(System.Double) }, 
                    { "367", typeof(System.Double) },
                    { "408", typeof(System.Double) }, 
                    { "409", typeof(System.Double) }, 
                    { "410", typeof(System.Double) }, 
                    { "411", typeof(System.Double) }, 
                    { "427", typeof(System.Double) }, 
                    { "428", typeof(System.Double) }, 
                    { "478", typeof(System.Double) }, 
                    { "586", typeof(System.Double) }, 
                    { "587", typeof(System.Double) },
                    { "627", typeof(System.Double) }, 
                    { "628", typeof(System.Double) }, 
                    { "629", typeof(System.Double) }, 
                    { "630", typeof(System.Double) }, 
                    { "631", typeof(System.Double) }, 
                    { "Ean_Kod", typeof(System.String) }, 
                    { "Atribut22N", typeof(System.Double) }, 
                    { "JME", typeof(System.String) }, 
                    { "JME_skr", typeof(System.String) },
                    { "685", typeof(System.Double) }, 
                    { "686", typeof(System.Double) }, 
                    { "687", typeof(System.Double) }, 
                    { "688", typeof(System.Double) },
                    { "702", typeof(System.Double) }, 
                    { "703", typeof(System.Double) }, 
                    { "704", typeof(System.Double) }, 
                    { "705", typeof(System.Double) },
                    { "MagArtikla", typeof(System.String) },
                    { "719", typeof(System.Double) }, 
                    { "9999", typeof(System.Double) },
                    { "862", typeof(System.Double) },
                    { "865", typeof(System.Double) }, 
                    { "Stara_sifra", typeof(System.String) }, 
                    { "Sifra_Proizvodjac", typeof(Int32) }, 
                    { "ReferetniBroj", typeof(System.String) },
                    { "Naziv_Proizvodjac", typeof(System.String) }, 
                    { "Valutacija", typeof(Int32) },
                    { "brojDanaValutacije", typeof(Int32) },
                    { "nazivProizvodjac", typeof(System.String) }, 
                    { "1450", typeof(System.Double) }, 
                    { "1451", typeof(System.Double) } 
                }
            };
        }

        static System.Data.DataTable RekapitulacijaPopusta()
        {
            return new System.Data.DataTable()
            {
                TableName = "RekapitulacijaPopusta",
                Columns = { 
                    { "PtcPopusta", typeof(System.Double) }, 
                    { "Iznos_219", typeof(System.Double) }, 
                    { "IznosPupusta", typeof(System.Double) }, 
                    { "Opis", typeof(System.String) } 
                }
            };
        }

        static System.Data.DataTable VezaniDokumenti()
        {
            return new System.Data.DataTable()
            {
                TableName = "VezaniDokumenti",
                Columns = { 
                         { "FK_Dokument", typeof(Int64) }, 
                        { "SifraAlfa", typeof(System.String) }, 
                        { "NazivDokumenta", typeof(System.String) }, 
                        { "BrojDokumenta", typeof(Int64) }, 
                        { "SifraOJ", typeof(Int32) }, 
                        { "NazivOJ", typeof(System.String) }  
                }
            };
        }

        static System.Data.DataTable VezaniDokumenti1()
        {
            return new System.Data.DataTable()
            {
                TableName = "VezaniDokumenti1",
                Columns = { 
                        { "Fk_VrstaDOkument", typeof(Int32) }, 
                        { "SIfra_Alfa", typeof(System.String) }, 
                        { "Naziv_DOkument", typeof(System.String) }, 
                        { "Sifra_OJ", typeof(Int32) }, 
                        { "Naziv_OJ", typeof(System.String) }, 
                        { "BrojDOkumenta", typeof(Int64) }, 
                        { "Datum_Dokumenta", typeof(System.DateTime) }, 
                        { "Azuriran", typeof(System.Boolean) }  
                }
            };
        }

        static System.Data.DataTable Marze()
        {
            return new System.Data.DataTable()
            {
                TableName = "stavkeMarza",
                Columns = { 
                        { "sifra_artikal", typeof(System.String) }, 
                        { "naziv", typeof(System.String) },
                        { "kolicina_neutice", typeof(System.Decimal) }, 
                        { "kolicina_ulaz", typeof(System.Decimal) }, 
                        { "kolicina_izlaz", typeof(System.Decimal) }, 
                        { "kolicina_rezervacija", typeof(System.Decimal) }, 
                        { "JME_skr", typeof(System.String) }, 
                        { "366", typeof(System.Double) }, 
                        { "223", typeof(System.Double) }, 
                        { "288", typeof(System.Double) },
                        { "MarzaPtc", typeof(System.Double) }, 
                        { "MarzaUkuPtc", typeof(System.Double) } 
                }
            };
        }

        static System.Data.DataTable OrgJedPodaci()
        {
            return new System.Data.DataTable()
            {
                TableName = "OrgJedPodaci",
                Columns = { 
                        { "K641", typeof(System.String) }, 
                        { "K1283", typeof(System.String) }, 
                        { "K1284", typeof(System.String) }, 
                        { "K1595", typeof(System.String) }, 
                        { "K1772", typeof(System.String) }, 
                        { "K1811", typeof(System.String) }, 
                        { "K1829", typeof(System.String) }, 
                        { "K2046", typeof(System.String) }, 
                        { "K2481", typeof(System.String) }, 
                        { "K2927", typeof(System.String) }, 
                        { "K2928", typeof(System.String) } 
                }
            };
        }

        static System.Data.DataTable Lexeme(System.Data.DataSet ds_rpt, bool ImaPodatakaDok07, ParametriZaStampu parametri, Opste.GetLexema getLexema)
        {
            
            System.Data.DataTable dt = new System.Data.DataTable("Lexeme_Report");
            // Makes columns lex1 through lex250 (the loop stops below KolikoLexemaIma, 251). The
            // exception is index 30, whose column is named just "30". Report fields bind to these
            // exact names, so renaming one breaks every template that uses it.
            for (int i = 1; i < KolikoLexemaIma; i++)
            {
                if (i == 30)
                {
                    dt.Columns.Add(i.ToString());
                    continue;
                }
                else
                {
                    dt.Columns.Add("lex" + i.ToString());
                }
            }
            System.Data.DataRow row = dt.NewRow();
            row["lex1"] = parametri.NazivPreduzeca;
            row["lex2"] = parametri.AdresaPreduzeca;
            row["lex3"] = parametri.MestoPreduzeca;
            row["lex4"] = parametri.PoslovnaGodina.ToString();
            row["lex5"] = getLexema(70, parametri.JezikID);
            row["lex6"] = getLexema(25, parametri.JezikID);
            row["lex7"] = getLexema(173, parametri.JezikID);
            row["lex8"] = getLexema(28, parametri.JezikID);
            row["lex9"] = getLexema(420, parametri.JezikID);
            row["lex10"] = getLexema(269, parametri.JezikID);
            row["lex11"] = getLexema(238, parametri.JezikID);
            row["lex12"] = getLexema(25, parametri.JezikID); //moze i 893
            row["lex13"] = getLexema(183, parametri.JezikID);
            row["lex14"] = getLexema(456, parametri.JezikID);
            row["lex15"] = getLexema(576, parametri.JezikID);
            row["lex16"] = getLexema(107, parametri.JezikID);
            row["lex17"] = parametri.Kor_id;
            row["lex18"] = getLexema(105, parametri.JezikID);
            row["lex19"] = getLexema(106, parametri.JezikID);
            row["lex20"] = getLexema(183, parametri.JezikID);
            row["lex21"] = getLexema(25, parametri.JezikID);
            row["lex22"] = getLexema(316, parametri.JezikID);
            row["lex23"] = getLexema(495, parametri.JezikID);
            row["lex24"] = getLexema(53, parametri.JezikID);
            row["lex25"] = getLexema(151, parametri.JezikID);
            row["lex26"] = getLexema(318, parametri.JezikID);
            row["lex28"] = getLexema(337, parametri.JezikID);
            row["lex29"] = getLexema(624, parametri.JezikID);
            row["30"] = parametri.NazivReportaIzListe;

            // Each template family gets its own labels in lex27 and lex31–lex61. A template
            // missing from these lists falls through to the final else and gets the generic set.
            if (parametri.NazivModelaStampe == "rDokumentNIV" || parametri.NazivModelaStampe == "rDokumentNIVvp")
            {
                row["lex31"] = getLexema(1762, parametri.JezikID);
                row["lex32"] = getLexema(183, parametri.JezikID);
                row["lex33"] = getLexema(153, parametri.JezikID);
                row["lex34"] = getLexema(575, parametri.JezikID);
                row["lex35"] = getLexema(1848, parametri.JezikID);
                row["lex36"] = getLexema(1862, parametri.JezikID);
                row["lex37"] = getLexema(1860, parametri.JezikID);
                row["lex38"] = getLexema(1861, parametri.JezikID);
                row["lex39"] = getLexema(1380, parametri.JezikID);
                row["lex40"] = getLexema(1754, parametri.JezikID);
                row["lex27"] = getLexema(26, parametri.JezikID);
                row["lex41"] = getLexema(1757, parametri.JezikID);
                row["lex42"] = getLexema(1758, parametri.JezikID);
                row["lex43"] = getLexema(1756, parametri.JezikID);
                row["lex44"] = getLexema(1863, parametri.JezikID);
                row["lex45"] = getLexema(1754, parametri.JezikID);
                row["lex46"] = getLexema(1760, parametri.JezikID);
                row["lex47"] = getLexema(1761, parametri.JezikID);
                row["lex48"] = getLexema(805, parametri.JezikID);
                row["lex49"] = getLexema(1762, parametri.JezikID);
                row["lex50"] = getLexema(1768, parametri.JezikID);
                row["lex51"] = getLexema(1769, parametri.JezikID);
                row["lex52"] = getLexema(1770, parametri.JezikID);
                row["lex53"] = getLexema(1771, parametri.JezikID);
                row["lex54"] = getLexema(1772, parametri.JezikID);
            }
            else if (parametri.NazivModelaStampe == "rDokumentNIVnac")
            {
                row["lex31"] = getLexema(1762, parametri.JezikID);
                row["lex32"] = getLexema(183, parametri.JezikID);
                row["lex33"] = getLexema(153, parametri.JezikID);
                row["lex34"] = getLexema(575, parametri.JezikID);
                row["lex35"] = getLexema(1848, parametri.JezikID);
                row["lex36"] = getLexema(1862, parametri.JezikID);
                row["lex37"] = getLexema(1860, parametri.JezikID);
                row["lex38"] = getLexema(1861, parametri.JezikID);
                row["lex39"] = getLexema(1380, parametri.JezikID);
                row["lex40"] = getLexema(1754, parametri.JezikID);
                row["lex27"] = getLexema(26, parametri.JezikID);
                row["lex41"] = getLexema(1757, parametri.JezikID);
                row["lex42"] = getLexema(1758, parametri.JezikID);
                row["lex43"] = getLexema(1756, parametri.JezikID);
                row["lex44"] = getLexema(1863, parametri.JezikID);
                row["lex45"] = getLexema(1754, parametri.JezikID);
                row["lex46"] = getLexema(1760, parametri.JezikID);
                row["lex47"] = getLexema(1761, parametri.JezikID);
                row["lex48"] = getLexema(805, parametri.JezikID);
                row["lex49"] = getLexema(1762, parametri.JezikID);
                row["lex50"] = getLexema(2075, parametri.JezikID);
                row["lex51"] = getLexema(2076, parametri.JezikID);
                row["lex52"] = getLexema(2077, parametri.JezikID);
                row["lex53"] = getLexema(2078, parametri.JezikID);
                row["lex54"] = getLexema(1772, parametri.JezikID);
            }
            else if (parametri.NazivModelaStampe == "rKalkulacijaPRCene")
            {
                row["lex31"] = getLexema(1762, parametri.JezikID);
                row["lex32"] = getLexema(183, parametri.JezikID);
                row["lex33"] = getLexema(153, parametri.JezikID);
                row["lex34"] = getLexema(575, parametri.JezikID);
                row["lex35"] = getLexema(183, parametri.JezikID); //moze i 42
                row["lex36"] = getLexema(1821, parametri.JezikID);
                row["lex37"] = getLexema(1752, parametri.JezikID);
                row["lex38"] = getLexema(1753, parametri.JezikID);
                row["lex39"] = getLexema(1849, parametri.JezikID);
                row["lex40"] = getLexema(1754, parametri.JezikID);
                row["lex27"] = getLexema(26, parametri.JezikID);
                row["lex41"] = getLexema(1757, parametri.JezikID);
                row["lex42"] = getLexema(1758, parametri.JezikID);
                row["lex43"] = getLexema(1756, parametri.JezikID);
                row["lex44"] = getLexema(1755, parametri.JezikID);
                row["lex45"] = getLexema(1754, parametri.JezikID);
                row["lex46"] = getLexema(576, parametri.JezikID);
                row["lex47"] = getLexema(1859, parametri.JezikID);
                row["lex48"] = getLexema(425, parametri.JezikID);
                row["lex49"] = getLexema(1860, parametri.JezikID);
                row["lex50"] = getLexema(1861, parametri.JezikID);
                row["lex51"] = getLexema(1819, parametri.JezikID);
                row["lex52"] = getLexema(805, parametri.JezikID);
                row["lex53"] = getLexema(1820, parametri.JezikID);
                row["lex54"] = getLexema(1395, parametri.JezikID);
            }
            else if (parametri.NazivModelaStampe == "rPopisnaLista")
            {
                row["lex31"] = getLexema(1762, parametri.JezikID);
                row["lex32"] = getLexema(183, parametri.JezikID);
                row["lex33"] = getLexema(153, parametri.JezikID);
                row["lex34"] = getLexema(575, parametri.JezikID);
                row["lex35"] = getLexema(183, parametri.JezikID); //moze i 42
                row["lex36"] = getLexema(1846, parametri.JezikID);
                row["lex37"] = getLexema(1752, parametri.JezikID);
                row["lex38"] = getLexema(1753, parametri.JezikID);
                row["lex39"] = getLexema(1818, parametri.JezikID);
                row["lex40"] = getLexema(1754, parametri.JezikID);
                row["lex27"] = getLexema(26, parametri.JezikID);
                row["lex41"] = getLexema(1757, parametri.JezikID);
                row["lex42"] = getLexema(1758, parametri.JezikID);
                row["lex46"] = getLexema(456, parametri.JezikID);
                row["lex47"] = getLexema(1844, parametri.JezikID);
                row["lex48"] = getLexema(1845, parametri.JezikID);
                row["lex49"] = getLexema(544, parametri.JezikID);
                row["lex50"] = getLexema(269, parametri.JezikID);
                row["lex53"] = getLexema(575, parametri.JezikID);
                row["lex54"] = getLexema(575, parametri.JezikID);
            }
            else if (parametri.NazivModelaStampe == "rInterniRacunLabProizvodjacka" || parametri.NazivModelaStampe == "rInterniRacunLabNac")
            {
                row["lex27"] = getLexema(26, parametri.JezikID);
                row["lex31"] = getLexema(1917, parametri.JezikID);
                row["lex32"] = getLexema(183, parametri.JezikID);
                row["lex33"] = getLexema(153, parametri.JezikID);
                row["lex34"] = getLexema(575, parametri.JezikID);
                row["lex37"] = getLexema(1919, parametri.JezikID);
                row["lex40"] = getLexema(272, parametri.JezikID);
                row["lex51"] = getLexema(425, parametri.JezikID) + " MP";
                row["lex53"] = getLexema(1849, parametri.JezikID);
                row["lex54"] = getLexema(1850, parametri.JezikID);
            }
            else if (parametri.NazivModelaStampe == "rDostavnicaRacun" || parametri.NazivModelaStampe == "rDostavnicaPrebacaj" || parametri.NazivModelaStampe == "rDostavnicaPrebacaj_Marticni" || parametri.NazivModelaStampe == "rDostavnicaPrebacajMag" || parametri.NazivModelaStampe == "rDostavnicaPrebacajMag_Marticni" || parametri.NazivModelaStampe == "rStampaNacMP" || parametri.NazivModelaStampe == "rDostavnicaPrebacajProsireni" || parametri.NazivModelaStampe == "rDostavnicaPrebacajMagProsireni" || parametri.NazivModelaStampe == "rDostavnicaPrebacajMagProsireni_Marticni" || parametri.NazivModelaStampe == "rDostavnicaRacunLabNacPotpis" || parametri.NazivModelaStampe == "rDostavnicaRacunLabNac" || parametri.NazivModelaStampe == "rDostavnicaRacunLab" || parametri.NazivModelaStampe == "rDostavnicaPrebacajPorez" || parametri.NazivModelaStampe == "rDostavnicaPrebacajNac")
            {
                row["lex31"] = getLexema(1762, parametri.JezikID);
                row["lex32"] = getLexema(183, parametri.JezikID);
                row["lex33"] = getLexema(153, parametri.JezikID);
                row["lex34"] = getLexema(1851, parametri.JezikID);
                row["lex35"] = getLexema(183, parametri.JezikID); //moze i 42
                row["lex36"] = getLexema(1853, parametri.JezikID) + " :";

                if (parametri.NazivModelaStampe == "rDostavnicaRacun")
                    row["lex37"] = getLexema(624, parametri.JezikID);
                else
                    row["lex37"] = getLexema(1854, parametri.JezikID);

                row["lex38"] = getLexema(1753, parametri.JezikID);
                row["lex39"] = getLexema(576, parametri.JezikID);
                row["lex40"] = getLexema(1754, parametri.JezikID);
                row["lex27"] = getLexema(26, parametri.JezikID);
                row["lex41"] = getLexema(1757, parametri.JezikID);
                row["lex42"] = getLexema(1758, parametri.JezikID);
                row["lex43"] = getLexema(1756, parametri.JezikID);
                row["lex44"] = getLexema(1755, parametri.JezikID);
                row["lex45"] = getLexema(1754, parametri.JezikID);
                row["lex46"] = getLexema(456, parametri.JezikID);
                row["lex47"] = getLexema(1844, parametri.JezikID);
                row["lex48"] = getLexema(1865, parametri.JezikID);
                row["lex49"] = getLexema(1380, parametri.JezikID);
                row["lex50"] = getLexema(1852, parametri.JezikID);
                row["lex51"] = getLexema(1866, parametri.JezikID);
                row["lex52"] = getLexema(386, parametri.JezikID);
                row["lex53"] = getLexema(387, parametri.JezikID);
                row["lex54"] = getLexema(1754, parametri.JezikID);
            }
            else if (parametri.NazivModelaStampe == "rKalkulacijaVpMpPortret" || parametri.NazivModelaStampe == "rKalkulacijaVpMpShort" || parametri.NazivModelaStampe == "rKalkVpMpLab")
            {
                row["lex27"] = getLexema(26, parametri.JezikID);
                row["lex31"] = getLexema(1917, parametri.JezikID);
                row["lex32"] = getLexema(183, parametri.JezikID);
                row["lex33"] = getLexema(153, parametri.JezikID);
                row["lex34"] = getLexema(1851, parametri.JezikID);
                row["lex35"] = getLexema(450, parametri.JezikID);
                row["lex36"] = getLexema(1918, parametri.JezikID);
                row["lex37"] = getLexema(1919, parametri.JezikID);
                row["lex40"] = getLexema(272, parametri.JezikID);
                row["lex47"] = getLexema(1393, parametri.JezikID);
                row["lex48"] = getLexema(1394, parametri.JezikID);
                row["lex49"] = getLexema(425, parametri.JezikID) + " VP";

                row["lex50"] = getLexema(644, parametri.JezikID);

                row["lex51"] = getLexema(425, parametri.JezikID) + " MP";
                row["lex52"] = getLexema(1848, parametri.JezikID);
                row["lex53"] = getLexema(1849, parametri.JezikID);
                row["lex54"] = getLexema(1850, parametri.JezikID);
                row["lex55"] = "--";
            }
            else if (parametri.NazivModelaStampe == "rPredloziNarudzbeniceUD1")
            {
                row["lex31"] = getLexema(5744, parametri.JezikID);
                row["lex32"] = getLexema(153, parametri.JezikID);
                row["lex33"] = getLexema(5747, parametri.JezikID);
                row["lex34"] = getLexema(334, parametri.JezikID);
                row["lex43"] = getLexema(5748, parametri.JezikID) + "  " + parametri.UserName;
                row["lex35"] = getLexema(2320, parametri.JezikID);
                row["lex36"] = getLexema(25, parametri.JezikID);
                row["lex37"] = getLexema(397, parametri.JezikID);
                row["lex38"] = getLexema(2691, parametri.JezikID);
                row["lex39"] = getLexema(5731, parametri.JezikID);
                row["lex40"] = getLexema(316, parametri.JezikID);
                row["lex41"] = getLexema(272, parametri.JezikID);
                row["lex42"] = getLexema(213, parametri.JezikID);
            }
            else if (parametri.NazivModelaStampe == "rOtpremnicaRacunBribevo" || parametri.NazivModelaStampe == "rOtpremnicaBribevoLogo" || parametri.NazivModelaStampe == "rPonuda" || parametri.NazivModelaStampe == "rBribevoDokument")
            {
                // These templates get no text labels here, only a "1"/"0" flag in lex60 taken from
                // whether Dokument07 has rows.
                if (ImaPodatakaDok07)
                    row["lex60"] = "1";
                else
                    row["lex60"] = "0";
            }
            else
            {
                row["lex31"] = getLexema(148, parametri.JezikID);
                row["lex32"] = getLexema(183, parametri.JezikID);
                row["lex33"] = getLexema(153, parametri.JezikID);
                row["lex34"] = getLexema(575, parametri.JezikID);
                row["lex35"] = getLexema(450, parametri.JezikID);
                row["lex36"] = getLexema(579, parametri.JezikID);
                row["lex37"] = getLexema(610, parametri.JezikID);
                row["lex38"] = getLexema(454, parametri.JezikID);
                row["lex39"] = getLexema(456, parametri.JezikID);
                row["lex40"] = getLexema(272, parametri.JezikID);
                row["lex27"] = getLexema(26, parametri.JezikID);
                row["lex41"] = getLexema(756, parametri.JezikID);
                row["lex42"] = getLexema(757, parametri.JezikID);
                row["lex44"] = getLexema(794, parametri.JezikID);
                row["lex45"] = getLexema(795, parametri.JezikID);
                row["lex46"] = getLexema(1392, parametri.JezikID);
                row["lex47"] = getLexema(1393, parametri.JezikID);
                row["lex48"] = getLexema(1394, parametri.JezikID);
                row["lex49"] = getLexema(425, parametri.JezikID) + " VP";

                row["lex50"] = getLexema(644, parametri.JezikID);

                row["lex51"] = getLexema(425, parametri.JezikID) + " MP";
                row["lex52"] = getLexema(1848, parametri.JezikID);
                row["lex53"] = getLexema(1849, parametri.JezikID);
                row["lex54"] = getLexema(1850, parametri.JezikID);
                row["lex55"] = getLexema(1847, parametri.JezikID);

                row["lex43"] = getLexema(334, parametri.JezikID);
                row["lex56"] = getLexema(2164, parametri.JezikID) + " MP";
                row["lex57"] = getLexema(1919, parametri.JezikID);
                row["lex58"] = getLexema(151, parametri.JezikID);
                row["lex60"] = getLexema(153, parametri.JezikID);
                row["lex61"] = getLexema(805, parametri.JezikID);
            } //else if

            ///Upisivanje korisnika i broja dostavnice, isporuke itd
            row["lex59"] = ds_rpt.Tables[0].Rows.Count > 0 ? ds_rpt.Tables[0].Rows[0]["KorisnikUneo"].ToString() : string.Empty;
            row["lex62"] = ds_rpt.Tables[1].Rows.Count > 0 ? ds_rpt.Tables[1].Rows[0]["broj_Dostavnice"].ToString() : string.Empty;
            if (ds_rpt.Tables[1].Rows.Count > 0)
            {
                try
                {
                    // An empty date gives an empty label, and an unparsable one is caught and also
                    // left empty. ToShortDateString follows the current culture.
                    row["lex63"] = ds_rpt.Tables[1].Rows[0]["Datum_dostavnice"].ToString() != "" ? Convert.ToDateTime(ds_rpt.Tables[1].Rows[0]["Datum_dostavnice"].ToString()).ToShortDateString() : "";
                }
                catch { row["lex63"] = string.Empty; }
            }
            else
                row["lex63"] = string.Empty;
            row["lex64"] = ds_rpt.Tables[1].Rows.Count > 0 ? ds_rpt.Tables[1].Rows[0]["AlfaSifraIBroj_fk_veza_dok1"].ToString() : string.Empty;
            row["lex65"] = ds_rpt.Tables[1].Rows.Count > 0 ? ds_rpt.Tables[1].Rows[0]["Broj_Dokumenta"].ToString() : string.Empty;


            // By default lex66 holds a tax-id label followed by PIBPreduzeca. The two PBL
            // templates below overwrite it with an amount.
            row["lex66"] = getLexema(1928, parametri.JezikID) + " :  " + parametri.PIBPreduzeca;
            Decimal Taksa, TaksaPorez;
            if (parametri.NazivModelaStampe == "rKalkulacijaPBL")
            {
                Taksa = 0; TaksaPorez = 0;
                // lex66 gets the first result column (Porez_radna_taksa) and lex67 the second
                // (Radna_taksa), both with two decimals. For example, 1234.5 shows as "1,234.50"
                // under an English culture. If nothing is found, both show 0.00.
                row["lex66"] = RadnaTaksa(string.Empty, ref Taksa, ref TaksaPorez, parametri.Fk_Dokument, parametri.DatumDokumenta, parametri.idPrvogNosioca, parametri.connectionString).ToString("N2");
                row["lex67"] = TaksaPorez.ToString("N2");
            }
            else if (parametri.NazivModelaStampe == "rKalkulacijaPBL_recepti")
            {
                Taksa = 0; TaksaPorez = 0;
                row["lex66"] = RadnaTaksa("REC", ref Taksa, ref TaksaPorez, parametri.Fk_Dokument, parametri.DatumDokumenta, parametri.idPrvogNosioca, parametri.connectionString).ToString("N2");
                row["lex67"] = TaksaPorez.ToString("N2");
            }
            else
            {
                // For other templates lex67 is the row count of AmbalazaZR.
                row["lex67"] = ds_rpt.Tables["AmbalazaZR"].Rows.Count.ToString();
            }
            double VrednostAmbalaze = 0;
            try
            {
                try
                {
                    // Looks for a VrednostAmbalaze column in the cumulative packaging table. It
                    // uses 0 when the table is empty, the column is absent, or the value is not
                    // numeric. The result is printed with four decimals, e.g. "12.5000".
                    VrednostAmbalaze = Convert.ToDouble(ds_rpt.Tables["xTabelaVrednostiAmbalaze_Kumulativ"].Rows[0]["VrednostAmbalaze"]);
                }
                catch { VrednostAmbalaze = 0; }
            }
            finally
            {
                row["lex68"] = VrednostAmbalaze.ToString("N4");
            }
            try
            {
                // lex69 is "1" only when the first header's SifraAlfaDokumenta is "60" and the
                // packaging value is not zero; otherwise it is "0".
                row["lex69"] = ds_rpt.Tables[0].Rows[0]["SifraAlfaDokumenta"].ToString() == "60" ? "1" : "0";
                if (VrednostAmbalaze == 0)
                    row["lex69"] = "0";
            }
            catch
            {
                row["lex69"] = "0";
            }

            //2012-02-14 12:20:23
            //Veza dokumenta AlfaSifra - Broj         
            long _FKVezaDok = -1;
            string _AlfaSifraIBroJ = string.Empty;
            string _PartnerNaziv = string.Empty;
            try
            {
                try
                {
                    _FKVezaDok = Convert.ToInt64(ds_rpt.Tables[1].Rows[0]["fk_veza_dok1"]);
                }
                catch
                {
                    _FKVezaDok = -1;
                }
            }
            finally
            {
                // The partner label is looked up only for a positive fk_veza_dok1. A missing, null
                // or non-numeric value leaves -1 and skips the lookup.
                if (_FKVezaDok > 0)
                {
                    _AlfaSifraIBroJ = ds_rpt.Tables[1].Rows[0]["AlfaSifraIBroj_fk_veza_dok1"].ToString();
                    _PartnerNaziv = GetLabelaPartner(_FKVezaDok, parametri.connectionString, parametri.SifraPreduzeca, parametri.JezikID);
                }
            }
            // A non-empty value gets a dash in front, e.g. "ABC 12" becomes "-ABC 12".
            row["lex70"] = _AlfaSifraIBroJ != string.Empty ? "-" + _AlfaSifraIBroJ : _AlfaSifraIBroJ;
            row["lex71"] = _PartnerNaziv;


            //2012-02-14 12:20:26
            //Krug za zapecacenje gore desno
            try
            {
                // If the lookup throws, lex72 stays null.
                row["lex72"] = MestoIsporuke(parametri.connectionString, parametri.SifraPreduzeca, parametri.JezikID);
            }
            catch { }

            //2012-02-28
            if (parametri.NazivModelaStampe.ToLower() == "rFaktura_VP_Univerzalna".ToLower())
            {
                row["lex93"] = parametri.NazivPreduzeca;
                row["lex92"] = parametri.AdresaPreduzeca + " " + parametri.MestoPreduzeca;
            }

            // NazivReportaIzListe must not be null here; ToLower is called on it without a check.
            if (parametri.NazivReportaIzListe.ToLower() == "rFakturaKips_LS".ToLower())
            {
                try
                {
                    row["lex20"] = ds_rpt.Tables[1].Rows[0]["AlfaSifraIBroj_fk_veza_dok1"].ToString();
                }
                catch { }
            }

            if (parametri.NazivModelaStampe.ToLower() == "rKnjiznoOdobrenje_Donator".ToLower())
            {
                try
                {
                    System.Data.DataTable dtValuta = VratiValutu(parametri.SifraPreduzeca, parametri.JezikID, parametri.connectionString);
                    if (dtValuta != null && dtValuta.Rows.Count > 0)
                    {
                        row["lex20"] = dtValuta.Rows[0]["Sifra_Alfa"].ToString();
                        row["lex21"] = "6285";
                    }
                }
                catch { }
            }

            // lex91 and lex90 are set for every template. lex90 is overwritten below for the two
            // IDEA transfer templates.
            try { row["lex91"] = ds_rpt.Tables[1].Rows[0]["AlfaSifraIBroj_fk_veza_dok1"].ToString(); }
            catch { }
            try { row["lex90"] = parametri.NazivReportaIzListe; }
            catch { }

            //2012-08-16 13:02:14 Vezani dokumenti
            if (parametri.NazivModelaStampe.ToLower() == "rInterniPrebacaj_IDEA_2_Marticni".ToLower() || parametri.NazivModelaStampe.ToLower() == "rInterniPrebacaj_IDEA_2".ToLower())
            {
                string VezDok = "";
                if (ds_rpt.Tables["VezaniDokumenti"].Rows.Count > 0)
                {
                    // Builds "code/number; " for each linked document; for example, two rows give
                    // "A/1; B/2; ".
                    for (int i = 0; i < ds_rpt.Tables["VezaniDokumenti"].Rows.Count; i++)
                        VezDok += ds_rpt.Tables["VezaniDokumenti"].Rows[i]["SifraAlfa"].ToString() + "/" + ds_rpt.Tables["VezaniDokumenti"].Rows[i]["BrojDokumenta"].ToString() + "; ";

                    row["lex90"] = VezDok;
                }
                else
                    row["lex90"] = "";
            }

            try
            {
                // If a lookup throws, the labels already set in this block are kept and the rest
                // stay null.
                row["lex73"] = getLexema(13763, parametri.JezikID);
                row["lex74"] = getLexema(13764, parametri.JezikID);
            }
            catch { }

            try
            {
                // As above, one failing lookup leaves every later label in this block null.
                row["lex94"] = getLexema(2938, parametri.JezikID);
                row["lex95"] = getLexema(6138, parametri.JezikID);
                row["lex96"] = getLexema(11311, parametri.JezikID);
                row["lex97"] = getLexema(16809, parametri.JezikID);
                row["lex98"] = getLexema(11314, parametri.JezikID);
                row["lex99"] = getLexema(16808, parametri.JezikID);
                row["lex100"] = getLexema(1193, parametri.JezikID);
                row["lex101"] = getLexema(1938, parametri.JezikID);
                row["lex102"] = getLexema(304, parametri.JezikID);
                row["lex104"] = getLexema(1968, parametri.JezikID);
                row["lex105"] = getLexema(1696, parametri.JezikID);
                row["lex106"] = getLexema(1928, parametri.JezikID);
                row["lex107"] = getLexema(1832, parametri.JezikID);
                row["lex108"] = getLexema(16762, parametri.JezikID);
                row["lex109"] = getLexema(303, parametri.JezikID);
                row["lex110"] = getLexema(762, parametri.JezikID);
                row["lex111"] = getLexema(11391, parametri.JezikID);
                row["lex112"] = getLexema(11392, parametri.JezikID);
                row["lex113"] = getLexema(8383, parametri.JezikID);
                row["lex114"] = getLexema(11395, parametri.JezikID);
                row["lex117"] = getLexema(6955, parametri.JezikID);
                row["lex119"] = getLexema(11396, parametri.JezikID);
                row["lex120"] = getLexema(1860, parametri.JezikID);
                row["lex121"] = getLexema(11397, parametri.JezikID);
                row["lex122"] = getLexema(11398, parametri.JezikID);
                row["lex123"] = getLexema(11350, parametri.JezikID);
                row["lex124"] = getLexema(11401, parametri.JezikID);
                row["lex125"] = getLexema(1752, parametri.JezikID);
                row["lex126"] = getLexema(1579, parametri.JezikID);
                row["lex127"] = getLexema(611, parametri.JezikID);
                row["lex128"] = getLexema(213, parametri.JezikID);
                row["lex129"] = getLexema(11402, parametri.JezikID);
                row["lex130"] = getLexema(499, parametri.JezikID);
                row["lex132"] = getLexema(1120, parametri.JezikID);
                row["lex133"] = getLexema(368, parametri.JezikID);
                row["lex134"] = getLexema(11407, parametri.JezikID);
                row["lex135"] = getLexema(201, parametri.JezikID);
                row["lex136"] = getLexema(142, parametri.JezikID);
                row["lex137"] = getLexema(16763, parametri.JezikID);
                row["lex138"] = getLexema(8904, parametri.JezikID);
                row["lex139"] = getLexema(1013, parametri.JezikID);
                row["lex140"] = getLexema(16737, parametri.JezikID);
                row["lex141"] = getLexema(16738, parametri.JezikID);
                row["lex142"] = getLexema(11312, parametri.JezikID);
                row["lex143"] = getLexema(299, parametri.JezikID);
                row["lex144"] = getLexema(541, parametri.JezikID);
                row["lex145"] = getLexema(11315, parametri.JezikID);
                row["lex146"] = getLexema(1984, parametri.JezikID);
                row["lex147"] = getLexema(1861, parametri.JezikID);
                row["lex148"] = getLexema(386, parametri.JezikID);
                row["lex149"] = getLexema(387, parametri.JezikID);
                row["lex152"] = getLexema(16739, parametri.JezikID);
                row["lex153"] = getLexema(1849, parametri.JezikID);
                row["lex154"] = getLexema(16740, parametri.JezikID);
                row["lex156"] = getLexema(9878, parametri.JezikID);
                row["lex157"] = getLexema(16741, parametri.JezikID);
                row["lex158"] = getLexema(16742, parametri.JezikID);
                row["lex159"] = getLexema(848, parametri.JezikID);
                row["lex160"] = getLexema(16743, parametri.JezikID);
                row["lex161"] = getLexema(16744, parametri.JezikID);
                row["lex162"] = getLexema(3344, parametri.JezikID);
                row["lex163"] = getLexema(16745, parametri.JezikID);
                row["lex164"] = getLexema(16746, parametri.JezikID);
                row["lex167"] = getLexema(16747, parametri.JezikID);
                row["lex168"] = getLexema(11390, parametri.JezikID);
                row["lex169"] = getLexema(5104, parametri.JezikID);
                row["lex170"] = getLexema(16748, parametri.JezikID);
                row["lex171"] = getLexema(16749, parametri.JezikID);
                row["lex172"] = getLexema(2849, parametri.JezikID);
                row["lex173"] = getLexema(16750, parametri.JezikID);
                row["lex174"] = getLexema(16751, parametri.JezikID);
                row["lex175"] = getLexema(16752, parametri.JezikID);
                row["lex178"] = getLexema(16753, parametri.JezikID);
                row["lex179"] = getLexema(16754, parametri.JezikID);
                row["lex180"] = getLexema(16755, parametri.JezikID);
                row["lex181"] = getLexema(16756, parametri.JezikID);
                row["lex182"] = getLexema(16757, parametri.JezikID);
                row["lex183"] = getLexema(9156, parametri.JezikID);
                row["lex184"] = getLexema(1977, parametri.JezikID);
                row["lex185"] = getLexema(16764, parametri.JezikID);
                row["lex187"] = getLexema(283, parametri.JezikID);
                row["lex188"] = getLexema(4804, parametri.JezikID);
                row["lex189"] = getLexema(2890, parametri.JezikID);
                row["lex190"] = getLexema(587, parametri.JezikID);
                row["lex191"] = getLexema(588, parametri.JezikID);
                row["lex192"] = getLexema(1521, parametri.JezikID);
                row["lex193"] = getLexema(1380, parametri.JezikID);
                row["lex194"] = getLexema(4739, parametri.JezikID);
                row["lex195"] = getLexema(4796, parametri.JezikID);
                row["lex196"] = getLexema(3753, parametri.JezikID);
                row["lex197"] = getLexema(16765, parametri.JezikID);
                row["lex198"] = getLexema(1976, parametri.JezikID);
                row["lex199"] = getLexema(374, parametri.JezikID);
                row["lex201"] = getLexema(57, parametri.JezikID);
                row["lex202"] = getLexema(59, parametri.JezikID);
                row["lex203"] = getLexema(58, parametri.JezikID);
                row["lex204"] = getLexema(60, parametri.JezikID);
                row["lex205"] = getLexema(16768, parametri.JezikID);
                row["lex207"] = getLexema(10977, parametri.JezikID);
                row["lex208"] = getLexema(2730, parametri.JezikID);
                row["lex209"] = getLexema(2729, parametri.JezikID);
                row["lex210"] = getLexema(16769, parametri.JezikID);
                row["lex211"] = getLexema(765, parametri.JezikID);
                row["lex212"] = getLexema(330, parametri.JezikID);
                row["lex213"] = getLexema(1001, parametri.JezikID);
                row["lex214"] = getLexema(496, parametri.JezikID);
                row["lex215"] = getLexema(3945, parametri.JezikID);
                row["lex217"] = getLexema(12255, parametri.JezikID);
                row["lex218"] = getLexema(12254, parametri.JezikID);
                row["lex219"] = getLexema(2691, parametri.JezikID);
                row["lex220"] = getLexema(11495, parametri.JezikID);
                row["lex221"] = getLexema(16770, parametri.JezikID);
                row["lex222"] = getLexema(16771, parametri.JezikID);
                row["lex223"] = getLexema(16772, parametri.JezikID);
                row["lex224"] = getLexema(16773, parametri.JezikID);
                row["lex225"] = getLexema(16774, parametri.JezikID);
                row["lex226"] = getLexema(157, parametri.JezikID);
                row["lex227"] = getLexema(1300, parametri.JezikID);
                row["lex228"] = getLexema(16775, parametri.JezikID);
                row["lex229"] = getLexema(6370, parametri.JezikID);
                row["lex230"] = getLexema(6369, parametri.JezikID);
                row["lex231"] = getLexema(8979, parametri.JezikID);
                row["lex232"] = getLexema(16776, parametri.JezikID);
                row["lex233"] = getLexema(16779, parametri.JezikID);
                row["lex234"] = getLexema(16780, parametri.JezikID);
                row["lex235"] = getLexema(16781, parametri.JezikID);
                row["lex236"] = getLexema(16782, parametri.JezikID);
                row["lex237"] = getLexema(16783, parametri.JezikID);
                row["lex238"] = getLexema(3905, parametri.JezikID);
                row["lex239"] = getLexema(16777, parametri.JezikID);
                row["lex240"] = getLexema(10396, parametri.JezikID);
                row["lex241"] = getLexema(485, parametri.JezikID);
                row["lex242"] = getLexema(16778, parametri.JezikID);
                row["lex243"] = getLexema(4485, parametri.JezikID);
                row["lex244"] = getLexema(16784, parametri.JezikID);
                row["lex245"] = getLexema(1330, parametri.JezikID);
                row["lex246"] = getLexema(16785, parametri.JezikID);
                row["lex247"] = getLexema(16786, parametri.JezikID);
                row["lex248"] = getLexema(2227, parametri.JezikID);
                row["lex249"] = getLexema(16791, parametri.JezikID);
                row["lex250"] = getLexema(9117, parametri.JezikID);
                row["lex103"] = getLexema(16798, parametri.JezikID);
                row["lex115"] = getLexema(16799, parametri.JezikID);
                row["lex116"] = getLexema(16800, parametri.JezikID);
                row["lex118"] = getLexema(16801, parametri.JezikID);
                row["lex131"] = getLexema(16802, parametri.JezikID);
                row["lex150"] = getLexema(16803, parametri.JezikID);
                row["lex151"] = getLexema(16804, parametri.JezikID);
                row["lex155"] = getLexema(16805, parametri.JezikID);
                row["lex165"] = getLexema(16806, parametri.JezikID);
                row["lex166"] = getLexema(1308, parametri.JezikID);
                row["lex176"] = getLexema(1491, parametri.JezikID);
                row["lex177"] = getLexema(483, parametri.JezikID);
                row["lex186"] = getLexema(16807, parametri.JezikID);
                row["lex200"] = getLexema(1529, parametri.JezikID);
                row["lex206"] = getLexema(4355, parametri.JezikID);
            }
            catch { }

            dt.Rows.Add(row);
            return dt;
        }

        ///////////////// 2012-02-14 12:14:52  Datset za valutu 
        static DataTable VratiValutu(int SifraPreduzeca, int JezikID, string connString)
        {
            System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.SqlClient.SqlConnection sc = new System.Data.SqlClient.SqlConnection();
            System.Data.DataSet ds_user = new System.Data.DataSet();
            try
            {
                sc.ConnectionString = connString;
                using (System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand("sp_VratiValutaZaPreduzece", sc))
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandTimeout = System.Int32.MaxValue - 1;
                    System.Data.SqlClient.SqlParameter retVal = cm.Parameters.Add("RETURN_VALUE", System.Data.SqlDbType.Int);
                    retVal.Direction = System.Data.ParameterDirection.ReturnValue;
                    cm.Parameters.Add("@sifra_preduzeca", System.Data.SqlDbType.Int).Value = SifraPreduzeca;
                    cm.Parameters.Add("@jezik_id", System.Data.SqlDbType.Int).Value = JezikID;
                    da.SelectCommand = cm;
                    da.Fill(ds_user);
                }
            }
            catch
            {
                // On any error an empty table is returned, so the caller's Rows.Count check is
                // enough.
                return new DataTable();
            }
            // Only the first result set is used.
            return ds_user.Tables[0];
        }

        #region SrediBarkodove
        static bool GetDaliSviBarKodovi(DataSet ds)
        {
            bool SviBarKodovi = false;
            try
            {
                // Any failure, such as no rows, a missing column or a non-numeric value, means
                // false. Only a value that parses to 1 turns the merge on.
                SviBarKodovi = Convert.ToInt16(ds.Tables[0].Rows[0]["DaliSviBarkodovi"].ToString()) == 1;
            }
            catch { }
            return SviBarKodovi;
        }

        static void SrediBarkodoveUDataSetu(ref DataSet ds, Int64 Fk_Dokument, string connString, int sifra_preduzeca)
        {
            SqlDataAdapter da = new SqlDataAdapter("sp_VratiSveBarKodoveDokument", new SqlConnection(connString));
            da.SelectCommand.CommandTimeout = Int32.MaxValue - 1;
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            // No query is run for a document id of zero or less.
            if (Fk_Dokument > 0)
            {
                da.SelectCommand.Parameters.Add("@Sifra_preduzeca", SqlDbType.Int).Value = sifra_preduzeca;
                da.SelectCommand.Parameters.Add("@Fk_Dokument", SqlDbType.BigInt).Value = Fk_Dokument;
                da.SelectCommand.Parameters.Add("@Separator", SqlDbType.Char).Value = ",";
                DataSet ds2 = new DataSet();
                try
                {
                    // If the fill fails, ds2 stays empty and nothing is merged.
                    da.Fill(ds2);
                }
                catch { }
                if (ds2 != null)
                {
                    if (ds2.Tables.Count > 0)
                    {
                        if (ds2.Tables[0].Rows.Count > 0)
                        {
                            PrepeglajDataSetIzDrugog(ref ds, ds2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces barcode and Ean_Kod in Dokument06 with the joined list per article, so the
        /// report keeps its existing fields.
        /// </summary>
        static void PrepeglajDataSetIzDrugog(ref DataSet ds, DataSet SetSaBarkodovima)// da bude identican da bi prosle stare sifre iz dokumenta stampa
        {
            if (SetSaBarkodovima != null)
            {
                if (ds != null)
                {
                    if (ds.Tables != null)
                    {
                        DataTable dt = null;
                        try
                        {
                            dt = ds.Tables["Dokument06"];
                        }
                        catch
                        {
                        }
                        if (dt != null)
                        {
                            if (dt.Rows.Count > 0)
                            {
                                int Fk_Artikal = 0;
                                string BarKodovi = string.Empty;
                                DataRow[] arr = null;
                                foreach (DataRow r in SetSaBarkodovima.Tables[0].Rows)
                                {
                                    try
                                    {
                                        Fk_Artikal = Convert.ToInt32(r["Fk_Artikal"].ToString());
                                        BarKodovi = r["BarKodovi"].ToString();
                                        // Every Dokument06 row with a matching Fk_Artikal is
                                        // updated. A row whose Fk_Artikal does not parse throws
                                        // inside the filter, which skips this barcode row
                                        // entirely.
                                        arr = dt.Rows.Cast<DataRow>().Where(row => Convert.ToInt32(row["Fk_Artikal"].ToString()) == Fk_Artikal).ToArray();
                                        foreach (DataRow r1 in arr)
                                        {
                                            r1["barcode"] = BarKodovi;
                                            r1["Ean_Kod"] = BarKodovi;
                                            // Marks the rows unchanged so the edits are not left
                                            // as pending changes.
                                            r1.AcceptChanges();
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                ds.AcceptChanges();
                            }
                        }
                    }
                }
            }
        }


        #endregion
        /// <summary>
        /// 2012-02-14  12:14:11 : Otpremic 06
        /// </summary>
        static string MestoIsporuke(string connString, int SifraPreduzeca, int JezikID)
        {

            System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.SqlClient.SqlConnection sc = new System.Data.SqlClient.SqlConnection();
            string s = string.Empty;
            System.Data.DataSet ds_user = new System.Data.DataSet();
            try
            {
                sc.ConnectionString = connString;
                using (System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand("sp_VratiMestoIsporuke", sc))
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandTimeout = System.Int32.MaxValue - 1;
                    System.Data.SqlClient.SqlParameter retVal = cm.Parameters.Add("RETURN_VALUE", System.Data.SqlDbType.Int);
                    retVal.Direction = System.Data.ParameterDirection.ReturnValue;
                    cm.Parameters.Add("@sifra_preduzeca", System.Data.SqlDbType.Int).Value = SifraPreduzeca;
                    cm.Parameters.Add("@jezik_id", System.Data.SqlDbType.Int).Value = JezikID;
                    da.SelectCommand = cm;
                    da.Fill(ds_user);
                    if (ds_user != null)
                        if (ds_user.Tables.Count > 0)
                            if (ds_user.Tables[0].Rows.Count > 0)
                            {
                                // The first column of the first row is the value; any error or
                                // empty result gives an empty string.
                                s = ds_user.Tables[0].Rows[0][0].ToString();
                            }
                }
            }
            catch
            {
                ds_user = new System.Data.DataSet();
                s = string.Empty;

            }
            return s;
        }

        static Decimal RadnaTaksa(string xModel, ref Decimal xTaksa, ref Decimal xTaksaPorez, Int64 xFkDokument, String DatumDokumenta, int IdKonkretnogNosiocaZaliha, string connString)
        {
            decimal d = 0;
            string sql = string.Empty;
            DataTable dt = new DataTable();
            SqlDataReader dr;
            int numfields = -1;
            SqlConnection sc = new SqlConnection();
            // With an empty model, the fee is summed over this document's service items. Otherwise
            // it is summed over recipes issued on DatumDokumenta for the given organisational
            // unit.
            if (xModel == string.Empty)
            {
                sql = "SELECT round(SUM(isnull(up.cena, 0) * isnull(up.kolicina, 0) * psd.preracunata_stopa / 100), 2)"
                    + " AS Porez_radna_taksa, round(SUM(isnull(cena, 0) * isnull(kolicina, 0)), 2) AS Radna_taksa "
                    + " FROM galromex.dbo.rt_uslugeproizvodnja up"
                    + " INNER JOIN galromex.dbo.m_poreskastopadatum psd ON psd.pk_id = up.fk_poreskastopadatum "
                    + " WHERE     up.neaktivnost = 0 AND psd.s_neaktivan = 0 AND up.fk_dokument = " + xFkDokument;
            }
            else
            {
                // Style 104 makes SQL Server read the date text as dd.mm.yyyy.
                sql = @"SELECT  round(sum(isnull(RS.RadnaTaksa,0) * isnull(RS.kolicina,0) * 7.40740741/100), 2) as Porez_radna_taksa, round(sum(isnull(RS.RadnaTaksa,0) * isnull(RS.kolicina,0)), 2) as Radna_taksa  
                        FROM    [galromex_PHR].[dbo].rc_Recept R
                        INNER join   [galromex_PHR].[dbo].rc_ReceptStavka RS on RS.fk_recept = R.pk_id
                        WHERE        R.DatumIzdavRecepta = convert(datetime, @DatumDokumenta, 104) AND  R.Neaktivnost = 0 AND R.Fk_OrgJedGalromex = " + IdKonkretnogNosiocaZaliha.ToString();
            }
            try
            {
                sc.ConnectionString = connString;
                using (System.Data.SqlClient.SqlCommand cmd = new SqlCommand(sql, sc))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandTimeout = System.Int32.MaxValue - 1;
                    // The date parameter is added only for the recipe query, which is the only one
                    // that uses it.
                    if (xModel != string.Empty)
                        cmd.Parameters.Add("@DatumDokumenta", SqlDbType.NVarChar).Value = DatumDokumenta ?? string.Empty;
                    if (sc.State != System.Data.ConnectionState.Open) sc.Open();
                    dr = cmd.ExecuteReader();
                    numfields = dr.FieldCount;

                    for (int i = 0; i < numfields; ++i)
                    {
                        // The result columns are untyped, and values are read back through
                        // ToString below.
                        dt.Columns.Add("Kolona" + Convert.ToString(i + 1));
                    }

                    while (dr.Read())
                    {
                        DataRow row = dt.NewRow();
                        for (int i = 0; i < numfields; ++i)
                        {
                            row[i] = dr[i];
                        }

                        dt.Rows.Add(row);
                    }
                }
            }
            catch
            {
                dt = new DataTable();
            }

            finally
            {
                if (sc.State != ConnectionState.Closed)
                    sc.Close();
                sc.Dispose();
                try
                {
                    // When there are no rows or a SUM is NULL, the conversion fails and is caught.
                    // The method then returns 0 and leaves xTaksaPorez as the caller set it.
                    d = Convert.ToDecimal(dt.Rows[0][0].ToString());
                    xTaksaPorez = Convert.ToDecimal(dt.Rows[0][1].ToString());
                }
                catch { }
            }
            return d;
        }

        static string GetLabelaPartner(Int64 _FkVezaDok, string connString, int SifraPreduzeca, int JezikID)
        {
            string s = string.Empty;
            System.Data.SqlClient.SqlConnection sc = new System.Data.SqlClient.SqlConnection(connString);
            try
            {
                using (System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand("sp_vratiDokumentStampa_LabelaPartner", sc))
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandTimeout = System.Int32.MaxValue - 1;
                    if (sc.State != ConnectionState.Open)
                        sc.Open();
                    System.Data.SqlClient.SqlParameter retVal = cm.Parameters.Add("RETURN_VALUE", System.Data.SqlDbType.Int);
                    retVal.Direction = System.Data.ParameterDirection.ReturnValue;
                    cm.Parameters.Add("@sifra_preduzeca", System.Data.SqlDbType.BigInt).Value = SifraPreduzeca;
                    cm.Parameters.Add("@jezik_id", System.Data.SqlDbType.Int).Value = JezikID;
                    cm.Parameters.Add("@IdDokumenta", System.Data.SqlDbType.Int).Value = _FkVezaDok;
                    // If the procedure returns no row, s becomes null. A non-string value throws
                    // on the cast and is caught, leaving s empty.
                    s = (string)cm.ExecuteScalar();
                }
            }
            catch { }
            finally
            {
                if (sc.State != ConnectionState.Closed)
                    sc.Close();
            }
            return s;
        }
    }
}
