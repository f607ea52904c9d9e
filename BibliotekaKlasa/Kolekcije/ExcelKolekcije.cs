using System;
using System.Collections;
using System.Data;

namespace BibliotekaKlasa.Kolekcije
{
    /// <summary>
    /// Uloga celije u izvestaju po matrici: zaglavlje se upisuje celija po celija sa formatom, a redovi
    /// detalja (Pozicija ... KrajDetalja) upisuju se u blok redova koji se umece u sablon.
    /// </summary>
    public enum DetaljniRed
    {
        Zaglavlje,
        Pozicija,
        KrajDetalja
    }

    /// <summary>
    /// Jedna celija Excel dokumenta (red i kolona od 1) sa vrednoscu i formatom.
    /// </summary>
    public class ExcelDocumentObject
    {
        public int DocumentRow { get; set; }
        public int DocumentCol { get; set; }
        public object Value { get; set; }
        public bool FontBold { get; set; }
        public bool ImaBackColor { get; set; }
        public bool DaLiMerge { get; set; }
        public DetaljniRed DETALJNIRED { get; set; }
    }

    /// <summary>
    /// Celije jednog lista: ObjectIndex (od 0) bira list radne knjige, SheetName je njegov naziv.
    /// </summary>
    public class ExcelDocumentCollection : CollectionBase
    {
        public int ObjectIndex { get; set; }
        public string SheetName { get; set; }

        public int Add(ExcelDocumentObject objekat)
        {
            return List.Add(objekat);
        }

        public ExcelDocumentObject this[int index]
        {
            get { return (ExcelDocumentObject)List[index]; }
        }
    }

    /// <summary>
    /// Listovi izvestaja; dodati list dobija ObjectIndex po svom mestu u kolekciji.
    /// </summary>
    public class ExcelSheetsCollection : CollectionBase
    {
        public int Add(ExcelDocumentCollection dokument)
        {
            dokument.ObjectIndex = List.Count;
            return List.Add(dokument);
        }

        public ExcelDocumentCollection this[int index]
        {
            get { return (ExcelDocumentCollection)List[index]; }
        }
    }

    /// <summary>
    /// Jedan list kao matrica celija: red i (od 0) odgovara redu i+1 lista, kolona j koloni j+1;
    /// u celiji je ExcelDocumentObject ili DBNull.
    /// </summary>
    public class ExcelMatrix : DataTable
    {
        public ExcelMatrix(int KoloneOdInteresa)
        {
            for (int i = 0; i < KoloneOdInteresa; i++)
                Columns.Add(null, typeof(object));
        }

        public int ObjectIndex { get; set; }
        public string SheetName { get; set; }
    }

    /// <summary>
    /// Listovi izvestaja po matrici; dodati list dobija ObjectIndex po svom mestu u kolekciji.
    /// </summary>
    public class ExcelMatrixSheetsCollection : CollectionBase
    {
        public int Add(ExcelMatrix matrica)
        {
            matrica.ObjectIndex = List.Count;
            return List.Add(matrica);
        }

        public ExcelMatrix this[int index]
        {
            get { return (ExcelMatrix)List[index]; }
        }
    }
}
