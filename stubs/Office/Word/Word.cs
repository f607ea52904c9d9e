// Stand-in for Microsoft Office (host program): the members of Word's automation interface that the project's
// code uses. There is no Word window: a document lives in memory as an Open XML document (DocumentFormat.OpenXml)
// and SaveAs/Close with wdSaveChanges write it as .docx content under the name given. Documents.Add reads the
// template if it exists (an Open XML document or template), else starts an empty document. Closing a document
// (Close, or Quit) first raises the application's DocumentBeforeClose, whose Cancel keeps it open. Fields are the
// document's simple fields in order; asking for a field past the last one adds it in a new paragraph at the end,
// so the code can fill a document whose template could not be read. Visible and WindowState only hold values.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveOptions { wdDoNotSaveChanges = 0, wdSaveChanges = -1 }

    public enum WdWindowState { wdWindowStateMinimize = 2 }

    public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);

    /// <summary>Word's application events: DocumentBeforeClose comes before a document closes; Cancel keeps it open.</summary>
    public interface ApplicationEvents4_Event
    {
        event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
    }

    public class _Application
    {
        public Documents Documents { get; }

        public _Application()
        {
            Documents = new Documents(this);
        }

        internal virtual bool PreZatvaranja(_Document dokument)
        {
            return true;
        }

        public bool Visible { get; set; }

        public WdWindowState WindowState { get; set; }

        /// <summary>Closes the open documents, saving them only when SaveChanges says so.</summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            foreach (_Document dokument in Documents.Dokumenti.ToArray())
                dokument.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
        }
    }

    public class Application : _Application, ApplicationEvents4_Event
    {
        public event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;

        internal override bool PreZatvaranja(_Document dokument)
        {
            bool odustani = false;
            if (DocumentBeforeClose != null && dokument is Document)
                DocumentBeforeClose((Document)dokument, ref odustani);
            return !odustani;
        }
    }

    public class Documents
    {
        internal readonly List<_Document> Dokumenti = new List<_Document>();
        internal readonly _Application Aplikacija;

        internal Documents(_Application aplikacija)
        {
            Aplikacija = aplikacija;
        }

        public int Count => Dokumenti.Count;

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return Dodaj(new Document(this, (string)FileName, false));
        }

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return Dodaj(new Document(this, Template as string, true));
        }

        private Document Dodaj(Document dokument)
        {
            Dokumenti.Add(dokument);
            return dokument;
        }
    }

    public class _Document
    {
        private readonly Documents dokumenti;
        internal readonly WordprocessingDocument Wd;
        private string putanja;

        internal _Document(Documents dokumenti, string datoteka, bool izSablona)
        {
            this.dokumenti = dokumenti;
            MemoryStream tok = new MemoryStream();
            if (datoteka != null && (!izSablona || File.Exists(datoteka)))
            {
                byte[] sadrzaj = File.ReadAllBytes(datoteka);
                tok.Write(sadrzaj, 0, sadrzaj.Length);
                Wd = WordprocessingDocument.Open(tok, true);
                if (izSablona && Wd.DocumentType != WordprocessingDocumentType.Document)
                    Wd.ChangeDocumentType(WordprocessingDocumentType.Document);
                if (!izSablona)
                    putanja = datoteka;
            }
            else
            {
                Wd = WordprocessingDocument.Create(tok, WordprocessingDocumentType.Document);
                Wd.AddMainDocumentPart().Document = new W.Document(new W.Body());
            }
            Fields = new Fields(this);
        }

        public Fields Fields { get; }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            putanja = (string)FileName;
            Upisi();
        }

        /// <summary>Closes the document; with wdSaveChanges it is first written to the file it was opened from or saved as.</summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            if (!dokumenti.Dokumenti.Contains(this) || !dokumenti.Aplikacija.PreZatvaranja(this))
                return;
            if (putanja != null && (SaveChanges is WdSaveOptions opcija && opcija == WdSaveOptions.wdSaveChanges || SaveChanges is bool da && da))
                Upisi();
            dokumenti.Dokumenti.Remove(this);
            Wd.Dispose();
        }

        private void Upisi()
        {
            using (FileStream tok = File.Create(putanja))
            using (Wd.Clone(tok))
            {
            }
        }
    }

    public class Document : _Document
    {
        internal Document(Documents dokumenti, string datoteka, bool izSablona)
            : base(dokumenti, datoteka, izSablona)
        {
        }
    }

    public class Fields
    {
        private readonly _Document dokument;

        internal Fields(_Document dokument)
        {
            this.dokument = dokument;
        }

        private W.Body Telo => dokument.Wd.MainDocumentPart.Document.Body;

        public int Count => Telo.Descendants<W.SimpleField>().Count();

        /// <summary>The 1-based field; fields missing up to Index are added at the end of the document.</summary>
        public Field this[int Index]
        {
            get
            {
                List<W.SimpleField> polja = Telo.Descendants<W.SimpleField>().ToList();
                while (polja.Count < Index)
                {
                    W.SimpleField polje = new W.SimpleField { Instruction = " MERGEFIELD Polje" + (polja.Count + 1) + " " };
                    W.Paragraph pasus = new W.Paragraph(polje);
                    W.SectionProperties odeljak = Telo.Elements<W.SectionProperties>().FirstOrDefault();
                    if (odeljak != null)
                        Telo.InsertBefore(pasus, odeljak);
                    else
                        Telo.AppendChild(pasus);
                    polja.Add(polje);
                }
                return new Field(polja[Index - 1]);
            }
        }
    }

    public class Field
    {
        private readonly W.SimpleField polje;

        internal Field(W.SimpleField polje)
        {
            this.polje = polje;
        }

        public Range Result => new Range(polje);
    }

    /// <summary>The text of a field's result.</summary>
    public class Range
    {
        private readonly W.SimpleField polje;

        internal Range(W.SimpleField polje)
        {
            this.polje = polje;
        }

        public string Text
        {
            get { return polje.InnerText; }
            set
            {
                polje.RemoveAllChildren<W.Run>();
                polje.AppendChild(new W.Run(new W.Text(value ?? "") { Space = SpaceProcessingModeValues.Preserve }));
            }
        }
    }
}
