/*
 * Loads Crystal Reports report files (.rpt) from folders under the application's startup
 * directory, first refreshing each local file from a database copy when that copy is newer or the
 * file is missing. Every public Kreiraj overload funnels into GetReport, which reads the file's
 * attributes via sp_VratiPodatkeEksternogFajla, compares dates, and calls ExportujFajlIzInfoBaze
 * to stream the stored bytes to disk before loading. If loading fails and a project name was
 * given, the report is instead created from a compiled type in that project's DLL.
 * ExportujFolderIzInfoBaze runs GetReport for every file the database lists on a path, only to
 * sync the files. Failures are reported according to the ErrorHandling value: MessageBox,
 * ThrowException or Silent.
 */
using System;
using System.Text;
using System.Reflection;
using CrystalDecisions.CrystalReports.Engine;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.IO;

namespace StampeDokumenata
{
    /// <summary>
    /// Overloads without connString use Opste.GetGalromexConnectionString(). The
    /// KreirajReportRobniDokument variants always use "ExternalReports\\" as the path.
    /// </summary>
    public static class ExternalReportsHelper
    {
        /// <summary>
        /// Vraca tražena Report-a čiji se model zove isto kao i ReportDocument a koji ce biti ucitan iz fajla koji se 
        /// nalazi u //ExternalReports/// folderu u glavnom direktorijumu projekta
        /// </summary>
        public static ReportDocument KreirajReportRobniDokument(string NazivFajla, string NazivProjekta, Boolean KoristimBazu
            , ErrorHandling ObradaGreske)
        {
            return GetReport("ExternalReports\\", NazivFajla, NazivProjekta, KoristimBazu
                , ObradaGreske, Opste.GetGalromexConnectionString());
        }

        public static ReportDocument KreirajReportRobniDokument(string NazivFajla, string NazivProjekta, Boolean KoristimBazu
          , ErrorHandling ObradaGreske, string connString)
        {
            return GetReport("ExternalReports\\", NazivFajla, NazivProjekta, KoristimBazu, ObradaGreske, connString);
        }

        public static ReportDocument KreirajReportRobniDokument(string NazivFajla, Boolean KoristimBazu, ErrorHandling ObradaGreske)
        {
            // Passing an empty project name makes GetReport skip the DLL fallback, so a missing or
            // broken file ends in the ErrorHandling branch.
            return GetReport("ExternalReports\\", NazivFajla, "", KoristimBazu, ObradaGreske, 
                Opste.GetGalromexConnectionString());
        }

        public static ReportDocument KreirajReportRobniDokument(string NazivFajla, Boolean KoristimBazu, ErrorHandling ObradaGreske, string connString)
        {
            return GetReport("ExternalReports\\", NazivFajla, "", KoristimBazu, ObradaGreske, connString);
        }

        /// <summary>
        /// Putanja is relative to Application.StartupPath and is joined straight to the file name,
        /// so it needs a trailing backslash: "Reports\\" with "Faktura" gives Reports\Faktura.rpt,
        /// while "Reports" gives ReportsFaktura.rpt.
        /// </summary>
        public static ReportDocument KreirajReportSaPutanje(string Putanja, string NazivFajla, string NazivProjekta, Boolean KoristimBazu, ErrorHandling ObradaGreske)
        {
            return GetReport(Putanja, NazivFajla, NazivProjekta, KoristimBazu, ObradaGreske, Opste.GetGalromexConnectionString());
        }
        public static ReportDocument KreirajReportSaPutanje(string Putanja, string NazivFajla, string NazivProjekta, Boolean KoristimBazu, ErrorHandling ObradaGreske, string connString)
        {
            return GetReport(Putanja, NazivFajla, NazivProjekta, KoristimBazu, ObradaGreske, connString);
        }

        public static ReportDocument KreirajReportSaPutanje(string Putanja, string NazivFajla, Boolean KoristimBazu, ErrorHandling ObradaGreske)
        {
            return GetReport(Putanja, NazivFajla, "", KoristimBazu, ObradaGreske, Opste.GetGalromexConnectionString());
        }

        public static ReportDocument KreirajReportSaPutanje(string Putanja, string NazivFajla, Boolean KoristimBazu, ErrorHandling ObradaGreske, string connString)
        {
            return GetReport(Putanja, NazivFajla, "", KoristimBazu, ObradaGreske, connString);
        }

        public static void ExportujFajlIzInfoBaze(int IDFajla)
        {
            ExportujFajlIzInfoBaze(IDFajla, Opste.GetGalromexConnectionString());
        }

        /// <summary>
        /// Writes every row returned by sp_VratiEksterniFajl for this id to
        /// StartupPath\folder+name, reading column 0 as the folder, 1 as the file name, 2 as the
        /// modification date and 3 as the file bytes.
        /// </summary>
        public static void ExportujFajlIzInfoBaze(int IDFajla, string connString)
        {

            #region Konekcija

            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = connString;

            #endregion Konekcija
            #region InicijalizujKomandu
            SqlCommand mojaSQLkomanda = new SqlCommand();
            mojaSQLkomanda.CommandType = CommandType.StoredProcedure;
            // Lets the command wait almost without limit, since the stored file can be large.
            mojaSQLkomanda.CommandTimeout = Int32.MaxValue - 1;
            mojaSQLkomanda.Connection = conn;
            mojaSQLkomanda.CommandText = "sp_VratiEksterniFajl";
            mojaSQLkomanda.Parameters.Add("@id", SqlDbType.Int).Value = IDFajla;
            #endregion InicijalizujKomandu


            if (conn.State != ConnectionState.Open)
                conn.Open();

            #region UcitavanjeFajla
            // SequentialAccess streams the blob instead of buffering the whole row, but it
            // requires columns to be read in ordinal order; reading column 3 before columns 0 to 2
            // would fail.
            SqlDataReader reader = mojaSQLkomanda.ExecuteReader(CommandBehavior.SequentialAccess);
            string NazivFajla = "";
            string FolderFajla = "";
            string PutanjaFajla = "";
            FileStream fs;
            BinaryWriter bw;
            int bufferSize = 4096;
            byte[] outByte = new byte[bufferSize];
            long retVal;
            long startIndex = 0;
            DateTime DatTime = DateTime.Now;

            while (reader.Read())
            {
                FolderFajla = reader.GetString(0);
                NazivFajla = reader.GetString(1);
                DatTime = reader.GetDateTime(2);

                // The folder value is joined directly to the file name, so it must end with a
                // backslash to form a real subdirectory path.
                PutanjaFajla = Application.StartupPath.ToString() + "\\" + FolderFajla;
                System.IO.Directory.CreateDirectory(PutanjaFajla);

                DirectoryInfo directoryInfo = new DirectoryInfo(PutanjaFajla);
                // Clears read-only on the folder, and the step below resets an existing file to
                // Normal, so that FileMode.Create can overwrite a read-only copy.
                directoryInfo.Attributes &= ~FileAttributes.ReadOnly;

                if (System.IO.File.Exists(PutanjaFajla + NazivFajla))
                {
                    System.IO.File.SetAttributes(PutanjaFajla + NazivFajla, FileAttributes.Normal);
                }


                fs = new FileStream(PutanjaFajla + NazivFajla, FileMode.Create, FileAccess.Write);
                bw = new BinaryWriter(fs);
                startIndex = 0;
                // Copies the blob in 4096-byte chunks; a 10000-byte blob gives two full chunks and
                // then a final read of 1808 bytes, written with its real length below. An exact
                // multiple such as 8192 ends with a read of 0 bytes.
                retVal = reader.GetBytes(3, startIndex, outByte, 0, bufferSize);
                while (retVal == bufferSize)
                {
                    bw.Write(outByte);
                    bw.Flush();
                    startIndex += bufferSize;
                    retVal = reader.GetBytes(3, startIndex, outByte, 0, bufferSize);
                }
                bw.Write(outByte, 0, (Int32)retVal);
                bw.Flush();
                bw.Close();
                fs.Close();
            }
            reader.Close();

            if (conn.State != ConnectionState.Closed)
                conn.Close();

            // Runs after the streams are closed so that writing doesn't overwrite it, and stamps
            // the file from the last row read with that row's database date. GetReport then sees
            // the local copy as current and won't export it again until the database date changes.
            System.IO.File.SetLastWriteTime(PutanjaFajla + NazivFajla, DatTime);
            #endregion UcitavanjeFajla
        }

        public static void ExportujFolderIzInfoBaze(string Putanja, Boolean KoristimBazu, ErrorHandling ObradaGreske)
        {
            ExportujFolderIzInfoBaze(Putanja, KoristimBazu, ObradaGreske, Opste.GetGalromexConnectionString());
        }

        /// <summary>
        /// Does nothing when KoristimBazu is false. Each listed file goes through GetReport, and
        /// the returned document is discarded because only the sync side effect is wanted.
        /// </summary>
        public static void ExportujFolderIzInfoBaze(string Putanja, Boolean KoristimBazu, ErrorHandling ObradaGreske, string connString)
        {
            if (KoristimBazu)
            {

                DataSet lstFajlova = GetDBreportsOnPath(Putanja, connString);

                if (lstFajlova != null && lstFajlova.Tables.Count > 0 && lstFajlova.Tables[0].Rows.Count > 0)
                {
                    String nazivFajla = "";
                    String putanjaFajla = "";
                    foreach (DataRow red in lstFajlova.Tables[0].Rows)
                    {
                        // The ".rpt" extension is removed because GetReport appends it again;
                        // Replace removes every occurrence in the name, not just the ending.
                        nazivFajla = red["NazivFajla"].ToString().Replace(".rpt", "");
                        putanjaFajla = red["Putanja"].ToString();
                        GetReport(putanjaFajla, nazivFajla, "", KoristimBazu, ObradaGreske, connString);
                    }
                }
            }
        }

        /// <summary>
        /// Example: path "ExternalReports\\" and name "Faktura" give putanja
        /// StartupPath\ExternalReports\Faktura.rpt, and the database lookup uses the relative path
        /// with "Faktura.rpt".
        /// </summary>
        private static ReportDocument GetReport(string path, string name, string ProjekatAlternativa, Boolean KoristimBazu, ErrorHandling ObradaGreske, string connString)
        {
            #region Inicijalizacija
            Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            ReportDocument rpt = new ReportDocument();
            DataSet DBAtributi = new DataSet();

            #endregion Inicijalizacija
            #region Definicija promenljivih
            String reportName = name + ".rpt";
            String putanja = Application.StartupPath.ToString() + "\\" + path + reportName;

            Boolean Postoji = false;
            Boolean Postoji2 = false;
            Int32 IDFajla = 0;

            DateTime DatumPoslednjeIzmeneFajla = DateTime.Now;
            DateTime DatumPoslednjeIzmeneFajla2 = DateTime.Now;
            #endregion Definicija promenljivih
            #region Dohvatanje spoljnog objekta za štampu
            if (KoristimBazu)
            {
                try
                {
                    // If the lookup throws, DBAtributi stays an empty DataSet, so Postoji stays
                    // false and only the local file is used; the user is told only in MessageBox
                    // mode.
                    DBAtributi = GetDBReportAttributes(path, reportName, connString);
                }
                catch
                {
                    if (ObradaGreske == ErrorHandling.MessageBox) Opste.GalromexMsgBox(false, "Došlo je do greške prilikom učitavanja fajla za štampu iz baze, biće korišćeni lokalni fajlovi");
                }
                if (DBAtributi != null && DBAtributi.Tables.Count > 0 && DBAtributi.Tables[0].Rows.Count > 0)
                {
                    Postoji = true;
                    #region PregledAtributa
                    try
                    {
                        // Unparsable attributes fall back to id 0 and DateTime.MinValue. With
                        // MinValue, an existing local file is never older, so it is exported only
                        // when missing.
                        IDFajla = Convert.ToInt32(DBAtributi.Tables[0].Rows[0]["id"].ToString());
                    }
                    catch
                    {
                        IDFajla = 0;
                    }
                    try
                    {
                        DatumPoslednjeIzmeneFajla = Convert.ToDateTime(DBAtributi.Tables[0].Rows[0]["DatumPoslednjeIzmeneFajla"].ToString());
                    }
                    catch
                    {
                        DatumPoslednjeIzmeneFajla = DateTime.MinValue;
                    }
                    #endregion PregledAtributa
                }
            }

            if (File.Exists(putanja))
            {
                Postoji2 = true;
                DatumPoslednjeIzmeneFajla2 = File.GetLastWriteTime(putanja);
            }

            try
            {
                // The database copy is exported when there is no local file, or when the local
                // write time is earlier than the database date; without a database record only the
                // local file counts.
                if (Postoji)
                {
                    if (Postoji2)
                    {
                        if (DatumPoslednjeIzmeneFajla2 < DatumPoslednjeIzmeneFajla)
                        {
                            // The load below still reads putanja, so the exported file is used
                            // only when the database's folder and name columns resolve to that
                            // same path.
                            ExportujFajlIzInfoBaze(IDFajla, connString);
                        }
                    }
                    else
                    {
                        ExportujFajlIzInfoBaze(IDFajla, connString);
                    }
                }
            }
            catch (Exception q)
            {
                // Export failures always show a message box, whatever ObradaGreske says, and
                // loading then goes on with any local file.
                Opste.GalromexMsgBox(false, "Neuspeo import najsvežije verzije modela štampe iz baze! Koristiće se lokalni. Poruka greške:\n"
                    + q.Message);
            }
            #endregion Dohvatanje spoljnog objekta za štampu
            #region Kreiranje spoljnog objekta za štampu
            try
            {
                rpt.Load(putanja);
            }
            catch
            {

                if (ProjekatAlternativa.Length > 0)
                {
                    try
                    {
                        // Fallback: loads StartupPath\<project>.dll and creates the type
                        // <project>.RptForme.Reports.<name>. GetType with true throws when the
                        // type is absent, so a missing type goes to the handler below.
                        String ProdjiKrozKomponente = Application.StartupPath + "\\" + ProjekatAlternativa + ".dll";
                        assembly = System.Reflection.Assembly.LoadFrom(ProdjiKrozKomponente);
                        rpt = (ReportDocument)Activator.CreateInstance(assembly.GetType(ProjekatAlternativa + ".RptForme.Reports." + name, true));
                    }
                    catch (Exception q)
                    {
                        switch (ObradaGreske)
                        {
                            case ErrorHandling.MessageBox:
                                Opste.GalromexMsgBox(true, q.Message);
                                break;
                            case ErrorHandling.ThrowException:
                                // Only the message is kept in the new exception; the original type
                                // and stack trace are lost.
                                throw new Exception(q.Message);
                            case ErrorHandling.Silent:
                                break;
                        }
                    }
                }
                else
                {
                    switch (ObradaGreske)
                    {
                        case ErrorHandling.MessageBox:
                            Opste.GalromexMsgBox(true, "Ne postoji model štampe " + reportName + " na putanji " + path);
                            break;
                        case ErrorHandling.ThrowException:
                            throw new Exception("Ne postoji model štampe " + reportName + " na putanji " + path);
                        case ErrorHandling.Silent:
                            break;
                    }
                }
            }
            // In MessageBox and Silent modes a failed load still returns rpt, which is the
            // unloaded ReportDocument created at the start unless the DLL fallback replaced it.
            return rpt;
            #endregion Kreiranje spoljnog objekta za štampu
        }

        /// <summary>
        /// Returns what sp_VratiPodatkeEksternogFajla gives for one file; GetReport reads the
        /// columns "id" and "DatumPoslednjeIzmeneFajla" from the first row only. Fill opens and
        /// closes the connection by itself.
        /// </summary>
        private static DataSet GetDBReportAttributes(string path, String fileName, string connString)
        {
            SqlCommand komanda = new SqlCommand();
            komanda.CommandText = "sp_VratiPodatkeEksternogFajla";
            komanda.Connection = new SqlConnection(connString);
            komanda.CommandType = CommandType.StoredProcedure;
            komanda.Parameters.Add("@putanja", SqlDbType.NVarChar).Value = path;
            komanda.Parameters.Add("@nazivFajla", SqlDbType.NVarChar).Value = fileName;
            SqlDataAdapter da = new SqlDataAdapter(komanda);
            DataSet PodatkeFajla = new DataSet();
            da.Fill(PodatkeFajla);
            return PodatkeFajla;
        }
        /// <summary>
        /// Lists the files stored for a path; ExportujFolderIzInfoBaze needs the columns
        /// "NazivFajla" and "Putanja" in the first table.
        /// </summary>
        private static DataSet GetDBreportsOnPath(string path, string connString)
        {
            SqlCommand komanda = new SqlCommand();
            komanda.CommandText = "sp_VratiPodatkeFajlovaSaPutanje";
            komanda.Connection = new SqlConnection(connString);
            komanda.CommandType = CommandType.StoredProcedure;
            komanda.Parameters.Add("@putanja", SqlDbType.NVarChar).Value = path;
            SqlDataAdapter da = new SqlDataAdapter(komanda);
            DataSet lstFajlova = new DataSet();
            da.Fill(lstFajlova);
            return lstFajlova;
        }
    }
}
