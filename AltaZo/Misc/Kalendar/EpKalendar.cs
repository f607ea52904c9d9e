/*
 * Builds an in-memory month view for a calendar. Unless Setuj.pRazvoj is set, the EpKalendar
 * constructor loads the static items collection for code 203 and a 16x16 bitmap strip.
 * SetTekuciMesec then creates an EpMesec and fills it with one EpDan per day of the requested
 * month, handing every day those same two objects. EpMesec turns the month's first weekday into a
 * Monday-based column index from 0 to 6. Dani and SkupDetaljaZaDan are typed wrappers over
 * EpBaseCollection's List; the second holds DanDetalji records and offers bulk updates on them.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BazneKlase;
using AltaZo.Base.Kolekcije;
using AltaZo.Util;
using Albeno.Windows.Controls.GalromexDialogs;

namespace AltaZo.Misc.Kalendar
{
    public class EpKalendar
    {
        /// <summary>
        /// Static, so it is shared by every EpKalendar. Each constructor that runs outside
        /// development mode replaces it, and it stays null if no such constructor has run, in which
        /// case the days receive null.
        /// </summary>
        protected static ImageList xImages = null;

        /// <summary>
        /// Holds DateTime(1,1,1) until SetTekuciMesec sets it to the first of the chosen month.
        /// </summary>
        DateTime kalendarDatum = new DateTime(1, 1, 1);
        EpMesec tekuciMesec;
        /// <summary>
        /// Stays null in development mode or when Napuni throws.
        /// </summary>
        EpStStCollection stst203;
        DateTimeFormatInfo dateFormatInfo;
        
        public EpKalendar()
        {
            if (!Setuj.pRazvoj)
            {
                try
                {
                    stst203 = DajStaticneStavke.Napuni(203);
                }
                catch (Exception e)
                {
                    // The exception is shown in a dialog and swallowed, so construction goes on
                    // and the images below still load.
                    PorukaDlg.PrikaziGresku("EpKalendar init " + e.Message);
                }

                // load images
                Type type = Type.GetType("AltaZo.Misc.Kalendar.EpDan");
                xImages = ResourceHelper.LoadBitmapStrip(
                    type, "AltaZo.Resources.SampleImages.bmp",
                    new Size(16, 16), new Point(0, 0));
            }
        }

        /// <summary>
        /// Replaces any earlier month with a fresh EpMesec. An out-of-range year or month makes the
        /// DateTime constructor throw ArgumentOutOfRangeException. For example, 2024 and 2 give 29
        /// days, the first of which is a Thursday, so StartColumn becomes 3.
        /// </summary>
        public void SetTekuciMesec(int godina, int mesec)
        {
            // Read from the current culture on every call, so DateFormatInfo returns null until
            // this method has run once.
            dateFormatInfo = DateTimeFormatInfo.CurrentInfo;
            tekuciMesec = new EpMesec();
            kalendarDatum = new DateTime (godina, mesec, 1);
            GregorianCalendar gCalendar = new GregorianCalendar();
            int brojDana = gCalendar.GetDaysInMonth(godina, mesec);
            tekuciMesec.PrviDanUMesecu = gCalendar.GetDayOfWeek(kalendarDatum);
            for (int i = 1; i <= brojDana; i++)
            {
                // Every day receives the same stst203 and xImages references, and either may be
                // null.
                tekuciMesec.DaniMeseca.Add(new EpDan(new DateTime(godina, mesec, i), stst203, xImages));
            }
        }

        public EpStStCollection StSt203
        {
            get { return stst203; }
        }
        public EpMesec TekuciMesec
        {
            get { return tekuciMesec; }
        }

        public DateTime KalendarDatum
        {
            get { return kalendarDatum; }
        }

        public System.Globalization.DateTimeFormatInfo DateFormatInfo
        {
            get { return dateFormatInfo; }
        }
}

    public class EpMesec
    {
        Dani daniMeseca = new Dani();
        /// <summary>
        /// Set on the field without going through the setter; startColumn's default of 0 already
        /// matches Monday.
        /// </summary>
        private DayOfWeek prviDanUMesecu = System.DayOfWeek.Monday;
        System.Globalization.DateTimeFormatInfo dateFormatInfo;
        int startColumn = 0;

        public EpMesec()
        {
            dateFormatInfo = System.Globalization.DateTimeFormatInfo.CurrentInfo;
        }

        /// <summary>
        /// Uses a Monday-first week, whereas the DayOfWeek enum counts Sunday as 0, so Sunday maps
        /// to 6 rather than to (int)dow. A value outside the enum keeps the previous column.
        /// </summary>
        private void SetStartColumn(DayOfWeek dow)
        {
            switch (dow)
            {
                case DayOfWeek.Monday:
                    startColumn = 0;
                    break;
                case DayOfWeek.Tuesday:
                    startColumn = 1;
                    break;
                case DayOfWeek.Wednesday:
                    startColumn = 2;
                    break;
                case DayOfWeek.Thursday:
                    startColumn = 3;
                    break;
                case DayOfWeek.Friday:
                    startColumn = 4;
                    break;
                case DayOfWeek.Saturday:
                    startColumn = 5;
                    break;
                case DayOfWeek.Sunday:
                    startColumn = 6;
                    break;
            }

        }

        public int StartColumn
        {
            get { return startColumn; }
        }

        public Dani DaniMeseca
        {
            get { return daniMeseca; }
        }

        public DayOfWeek PrviDanUMesecu
        {
            get { return prviDanUMesecu; }
            // This setter is the only path that changes startColumn, so both values always move
            // together.
            set { 
                prviDanUMesecu = value;
                SetStartColumn(value);
            }
        }

    }

    /// <summary>
    /// Typed list of EpDan. The indexer is read-only and, through the as cast, returns null for an
    /// element that is not an EpDan.
    /// </summary>
    public class Dani : EpBaseCollection
    {

        public EpDan Add(EpDan value)
        {
            List.Add(value);
            return value;
        }

        public void AddRange(EpDan[] values)
        {

            foreach (EpDan tmp in values)
                Add(tmp);

        }

        public void Remove(EpDan value)
        {
            List.Remove(value);
        }

        public void Insert(int index, EpDan value)
        {
            List.Insert(index, value);
        }

        public bool Contains(EpDan value)
        {
            return List.Contains(value);
        }

        public EpDan this[int index]
        {
            get
            {
                return List[index] as EpDan;
            }
        }

        public int IndexOf(EpDan value)
        {
            return List.IndexOf(value);
        }

    }

    public class SkupDetaljaZaDan : EpBaseCollection
    {
        /// <summary>
        /// Writes the same calendar key into every stored detail.
        /// </summary>
        public void SetFkKalendarNeradnihDana(int pkKalendar)
        {
            foreach (DanDetalji item in this.List)
            {
                item.FkKalendarNeradnihDana = pkKalendar;
            }
        }

        public DanDetalji Add(DanDetalji value)
        {
            List.Add(value);
            return value;
        }
        /// <summary>
        /// Creates the record from a date and a key only; its type key and id stay 0, and its
        /// description stays null.
        /// </summary>
        public DanDetalji AddDetalji(DateTime datum, int fkKalendarNeradnihDana)
        {
            DanDetalji value = new DanDetalji(datum, fkKalendarNeradnihDana);
            
            List.Add(value);
            return value;
        }

        public void AddRange(DanDetalji[] values)
        {
            foreach (DanDetalji tmp in values)
                Add(tmp);
        }

        public void Remove(DanDetalji value)
        {
            List.Remove(value);
        }

        public void Insert(int index, DanDetalji value)
        {
            List.Insert(index, value);
        }

        public bool Contains(DanDetalji value)
        {
            return List.Contains(value);
        }

        public DanDetalji this[int index]
        {
            get
            {
                return List[index] as DanDetalji;
            }
        }

        public int IndexOf(DanDetalji value)
        {
            return List.IndexOf(value);
        }
        /// <summary>
        /// Clears only the description and the id, so the records can be stored again as new rows
        /// while keeping their dates and type keys.
        /// </summary>
        public void AnulirajDetalje()
        {
            foreach (DanDetalji d in this.List)
            {
                d.Opis = string.Empty;
                d.PkIdDanDetalji = 0;
            }
        }
        /// <summary>
        /// Searches by VrstaNeradnogDana_FkSt203, not by PkIdDanDetalji, and returns the position
        /// of the first match. When nothing matches it returns 0, which looks the same as a match
        /// in the first position.
        /// </summary>
        public int GetIndexOfId(int value)
        {
            int index = 0;
            foreach (DanDetalji d in this.List)
            {
                if (d.VrstaNeradnogDana_FkSt203 == value)
                {
                    // DanDetalji does not override Equals, so IndexOf finds this exact instance.
                    index = this.List.IndexOf(d);
                    break;
                }
            }
            return index;
        }
    }
/// <summary>
/// Klasa koja poseduje atribute za svaki odredjeni datum u Mesecu u kalendaru.
/// </summary>
    public class DanDetalji 
    {
        System.DateTime datumDetalji;
        int fkKalendarNeradnihDana;
        int fkSt203;
        string fkSt203Naziv;
        string opis;
        int pkIdDanDetalji;
        /// <summary>
        /// A new Guid for each instance, which identifies a record even while PkIdDanDetalji is
        /// still 0.
        /// </summary>
        System.Guid interniID = System.Guid.NewGuid();

        public DanDetalji(System.DateTime datum, int fkKalendar)
        {
            datumDetalji = datum;
            fkKalendarNeradnihDana = fkKalendar;
        }

        public System.Guid InterniID
        {
            get { return interniID; }
        }
        /// <summary>
        /// Primarni kljuc u tabeli DanDetalji.
        /// </summary>
        public int PkIdDanDetalji
        {
            get { return pkIdDanDetalji; }
            set { pkIdDanDetalji = value; }
        }

        public System.DateTime DatumDetalji
        {
            get { return datumDetalji; }
        }

        public int FkKalendarNeradnihDana
        {
            get { return fkKalendarNeradnihDana; }
            set { fkKalendarNeradnihDana = value; }
        }
        /// <summary>
        /// Primarni kljuc stavke u tabeli St203 koja predstavlja tip dana.
        /// </summary>
        public int VrstaNeradnogDana_FkSt203
        {
            get { return fkSt203; }
            set { fkSt203 = value; }
        }
        /// <summary>
        /// Polje u koje se unosi opis naziva praznika za svaki odredjeni datum.
        /// </summary>
        public string Opis
        {
            get { return opis; }
            set { opis = value; }
        }
        public string NazivNeradnogDana_FkSt203
        {
            get { return fkSt203Naziv; }
            set { fkSt203Naziv = value; }
        }
    }
}
