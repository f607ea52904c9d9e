// Plain stand-in for Crystal Reports (a report renderer that can't be had here): the ReportDocument members
// that 013 and 003 call. It keeps the template's path and the data source it is given, and exporting or
// printing writes that data as text (a header naming the template, then each table tab-separated), whatever
// the export format: nothing is laid out.
using System;
using System.Data;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class PrintOptions
    {
        public PaperOrientation PaperOrientation { get; }
        public string PrinterName { get; set; }
        public PrinterDuplex PrinterDuplex { get; set; }
    }

    public class ReportDocument
    {
        string putanja;
        DataSet podaci;

        public PrintOptions PrintOptions { get; } = new PrintOptions();

        /// <summary>Opens the template; like Crystal Reports, fails when the file is not there.</summary>
        public void Load(string filename)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("Load report failed.", filename);
            putanja = filename;
        }

        public void SetDataSource(DataSet dataSet)
        {
            podaci = dataSet;
        }

        /// <summary>Lets go of the template and the data; the report is empty afterwards.</summary>
        public void Close()
        {
            putanja = null;
            podaci = null;
        }

        public void Dispose()
        {
            Close();
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            File.WriteAllText(fileName, Tekst(), Encoding.UTF8);
        }

        public Stream ExportToStream(ExportFormatType formatType)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(Tekst()));
        }

        /// <summary>
        /// "Prints" into the folder named by PrintOptions.PrinterName when that is a folder, else into
        /// &lt;temp&gt;/CrystalDecisions/&lt;printer name&gt;: one text file per call, noting copies and pages.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            string stampac = PrintOptions.PrinterName ?? "";
            string folder = stampac.Length > 0 && Directory.Exists(stampac) ? stampac
                : Path.Combine(Path.GetTempPath(), "CrystalDecisions", stampac.Length > 0 ? stampac : "default");
            Directory.CreateDirectory(folder);
            string fajl = Path.Combine(folder, Path.GetFileNameWithoutExtension(Naziv()) + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt");
            File.WriteAllText(fajl, string.Format("copies: {0}\tcollated: {1}\tpages: {2}-{3}\tduplex: {4}\n", nCopies, collated, startPageN, endPageN, PrintOptions.PrinterDuplex) + Tekst(), Encoding.UTF8);
        }

        string Naziv()
        {
            return putanja != null ? Path.GetFileName(putanja) : GetType().Name;
        }

        string Tekst()
        {
            var sb = new StringBuilder();
            sb.Append("report: ").Append(Naziv()).Append('\n');
            if (podaci == null)
                return sb.ToString();
            foreach (DataTable t in podaci.Tables)
            {
                sb.Append('\n').Append("[").Append(t.TableName).Append("]\n");
                for (int i = 0; i < t.Columns.Count; i++)
                    sb.Append(i > 0 ? "\t" : "").Append(t.Columns[i].ColumnName);
                sb.Append('\n');
                foreach (DataRow r in t.Rows)
                {
                    for (int i = 0; i < t.Columns.Count; i++)
                    {
                        object v = r[i];
                        sb.Append(i > 0 ? "\t" : "").Append(v is byte[] b ? Convert.ToBase64String(b) : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                    }
                    sb.Append('\n');
                }
            }
            return sb.ToString();
        }
    }
}
