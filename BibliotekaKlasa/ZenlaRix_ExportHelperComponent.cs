using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Albeno.Windows.Controls.GalromexDialogs;

namespace BibliotekaKlasa
{
    /// <summary>
    /// Izvoz sadrzaja DataGridView-a u fajl. Metod se bira po imenu iz liste metoda
    /// (ZenlaRix_ExportMethodName), a tip odredjuje ekstenziju. Fajl se upisuje u XExportPutanja
    /// pod imenom grida i vremenom, a korisniku se javlja putanja.
    /// </summary>
    public class ZenlaRix_ExportHelperComponent : Component
    {
        /// <summary>
        /// The keys are the only values ZenlaRix_ExportMethodName may hold. Any other name throws
        /// KeyNotFoundException, and the user sees it through the error dialog.
        /// </summary>
        private readonly Dictionary<string, Action<TextWriter>> metode;

        public ZenlaRix_ExportHelperComponent()
        {
            metode = new Dictionary<string, Action<TextWriter>>
            {
                { "ZenlaRix_ExportExcel_UNI_DGV", w => ExportExcel(w, true) },
                { "ZenlaRix_ExportExcel_UNI_DGV_RAW", w => ExportExcel(w, false) },
                { "ZenlaRix_ExportTxT_UNI_DGV", w => ExportDelimited(w, "\t") },
                { "ZenlaRix_ExportCSV_UNI_DGV", w => ExportDelimited(w, CultureInfo.CurrentCulture.TextInfo.ListSeparator) },
                { "ZenlaRix_ExportXml_UNI_DGV", ExportXml }
            };
        }

        public DataGridView DGV { get; set; }

        public string ZenlaRix_ExportMethodName { get; set; }

        public string XExportPutanja { get; set; } = Path.Combine(Path.GetTempPath(), "AlbenoExport");

        public void ZenlaRix_ExportMethod(ZenlaRix_ExportType tip)
        {
            try
            {
                Directory.CreateDirectory(XExportPutanja);
                // The file name is <grid name>_yyyyMMdd_HHmmss.<type>. Two exports of the same
                // grid and type within one second overwrite each other, because append is false.
                string fajl = Path.Combine(XExportPutanja, (string.IsNullOrEmpty(DGV.Name) ? "DGV" : DGV.Name) + "_" +
                    DateTime.Now.ToString("yyyyMMdd_HHmmss") + "." + tip.ToString().ToLowerInvariant());
                // Encoding.UTF8 writes a byte-order mark at the start of the file.
                using (StreamWriter w = new StreamWriter(fajl, false, Encoding.UTF8))
                {
                    metode[ZenlaRix_ExportMethodName](w);
                }
                PorukaDlg.PrikaziInfoPoruku(fajl);
            }
            catch (Exception ex)
            {
                // Every failure is shown as a message, including a missing DGV and a path that
                // cannot be written.
                PorukaDlg.PrikaziGresku(ex.Message);
            }
        }

        private List<DataGridViewColumn> VidljiveKolone()
        {
            List<DataGridViewColumn> kolone = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in DGV.Columns)
                if (c.Visible) kolone.Add(c);
            // Columns are ordered by DisplayIndex, so the output follows the order on screen after
            // the user moves columns, not the collection order.
            kolone.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            return kolone;
        }

        private IEnumerable<DataGridViewRow> Redovi()
        {
            foreach (DataGridViewRow r in DGV.Rows)
                if (!r.IsNewRow && r.Visible) yield return r;
        }

        private static string Tekst(DataGridViewCell c, bool formatirano)
        {
            object v = formatirano ? c.FormattedValue : c.Value;
            if (v == null || v == DBNull.Value) return string.Empty;
            // Raw values use the invariant culture, so 1234.5 is written as "1234.5" in every
            // culture.
            return formatirano ? v.ToString() : Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        private void ExportDelimited(TextWriter w, string separator)
        {
            List<DataGridViewColumn> kolone = VidljiveKolone();
            w.WriteLine(string.Join(separator, kolone.ConvertAll(c => Navodnici(c.HeaderText, separator))));
            foreach (DataGridViewRow r in Redovi())
                w.WriteLine(string.Join(separator, kolone.ConvertAll(c => Navodnici(Tekst(r.Cells[c.Index], true), separator))));
        }

        private static string Navodnici(string s, string separator)
        {
            // Tab-separated output is never quoted. Otherwise a field is quoted only if it holds
            // the separator, a quote or a newline, and inner quotes are doubled: a"b becomes
            // "a""b".
            if (separator == "\t" || (s.IndexOf(separator, StringComparison.Ordinal) < 0 && s.IndexOf('"') < 0 && s.IndexOf('\n') < 0))
                return s;
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }

        private void ExportXml(TextWriter w)
        {
            List<DataGridViewColumn> kolone = VidljiveKolone();
            using (XmlWriter x = XmlWriter.Create(w, new XmlWriterSettings { Indent = true }))
            {
                // EncodeLocalName escapes characters that are not allowed in element names, so a
                // space becomes _x0020_.
                x.WriteStartElement(string.IsNullOrEmpty(DGV.Name) ? "DGV" : XmlConvert.EncodeLocalName(DGV.Name));
                foreach (DataGridViewRow r in Redovi())
                {
                    x.WriteStartElement("Red");
                    foreach (DataGridViewColumn c in kolone)
                        x.WriteElementString(XmlConvert.EncodeLocalName(string.IsNullOrEmpty(c.DataPropertyName) ? c.Name : c.DataPropertyName), Tekst(r.Cells[c.Index], false));
                    x.WriteEndElement();
                }
                x.WriteEndElement();
            }
        }

        /// <summary>
        /// Excel radna sveska u XML obliku (SpreadsheetML); RAW upisuje neformatirane vrednosti sa tipom broja.
        /// </summary>
        private void ExportExcel(TextWriter w, bool formatirano)
        {
            List<DataGridViewColumn> kolone = VidljiveKolone();
            using (XmlWriter x = XmlWriter.Create(w, new XmlWriterSettings { Indent = true }))
            {
                const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
                // This processing instruction makes Windows hand the file to Excel when it is
                // opened.
                x.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                x.WriteStartElement("Workbook", ss);
                // Declaring the ss prefix makes the attributes below appear as ss:Name and
                // ss:Type.
                x.WriteAttributeString("xmlns", "ss", null, ss);
                x.WriteStartElement("Worksheet", ss);
                x.WriteAttributeString("Name", ss, string.IsNullOrEmpty(DGV.Name) ? "DGV" : DGV.Name);
                x.WriteStartElement("Table", ss);
                x.WriteStartElement("Row", ss);
                foreach (DataGridViewColumn c in kolone) Celija(x, ss, "String", c.HeaderText);
                x.WriteEndElement();
                foreach (DataGridViewRow r in Redovi())
                {
                    x.WriteStartElement("Row", ss);
                    foreach (DataGridViewColumn c in kolone)
                    {
                        object v = r.Cells[c.Index].Value;
                        // Only raw mode marks cells as Number, and only for these numeric types.
                        // Other types, such as byte and DateTime, stay String.
                        bool broj = !formatirano && v != null && v != DBNull.Value && (v is decimal || v is double || v is float || v is int || v is long || v is short);
                        Celija(x, ss, broj ? "Number" : "String", Tekst(r.Cells[c.Index], formatirano));
                    }
                    x.WriteEndElement();
                }
                // These close Table, Worksheet and Workbook, in that order.
                x.WriteEndElement();
                x.WriteEndElement();
                x.WriteEndElement();
            }
        }

        private static void Celija(XmlWriter x, string ss, string tip, string vrednost)
        {
            x.WriteStartElement("Cell", ss);
            x.WriteStartElement("Data", ss);
            x.WriteAttributeString("Type", ss, tip);
            x.WriteString(vrednost);
            x.WriteEndElement();
            x.WriteEndElement();
        }
    }
}
