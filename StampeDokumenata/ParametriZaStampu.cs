/*
 * Holds the settings for one print job as a plain set of get/set properties over private fields.
 * The constructor fills only some of them, so fields it skips keep language defaults: ints 0,
 * bools false, the Guid empty, idModelaStampe null and strings such as connectionString,
 * NazivModelaStampe, NazivPreduzeca or UserName null rather than empty. No property validates or
 * converts its value, and no property depends on another, so callers may set them in any order.
 */
using System;

namespace StampeDokumenata
{
    public class ParametriZaStampu
    {
        private int _idFirma;
        private int _idJezik;
        /// <summary>
        /// Nullable, so a model id of 0 can be told apart from one never assigned.
        /// </summary>
        private Nullable<int> _idModelaStampe;
        private long _idDokument;
        private Guid _Fk_Guid;
        private string _connectionString;
        private string _nazivModelaStampe;
        private bool _xJeFaktura;
        private bool _BaciGresku;
        private bool _GledamBazuZaModele;
        private string _NazivReportaIzListe;
        private string _NazivPreduzeca;
        private string _AdresaPreduzeca;
        private string _MestoPreduzeca;
        private int _PoslovnaGodina;
        /// <summary>
        /// A short, so copy counts are limited to 32767.
        /// </summary>
        private short _BrojKopija;
        private bool _Collated;
        private int _Fk_poslovnaGodina;
        private int _Sort;
        private string _UserName;
        private string _PIBPreduzeca;
        private int _idPrvogNosioca;
        /// <summary>
        /// Kept as a string, so no date parsing or formatting happens here.
        /// </summary>
        private string _DatumDokumenta;
        private int _Kor_id;
        private bool _DaliSviBarkodovi;
        /// <summary>
        /// The only field the constructor writes directly rather than through its property.
        /// </summary>
        private int _konstruktor;
        private string _Ziro_Racun;
        private string _NaslovRpt;
        private string _OsnovOslobodjenjaPoreza;
        private string _PeriodOdDo;
        private int _BrojDana;
        private int _Zemlja;
        private string _mFk_st_217;

        public ParametriZaStampu()
        {
            // The string fields set here start as empty strings; the other string fields stay null
            // until assigned.
            _konstruktor = 0;
            Ziro_Racun = "";
            NaslovRpt = "";
            OsnovOslobodjenjaPoreza = "";
            PeriodOdDo = "";
            BrojDana = 0;
            xZemlja = 0;
            mFk_st_217 = "";
            NazivReportaIzListe = "";
            // One copy by default, so a caller that sets nothing still gets a single print.
            BrojKopija = 1;
            Collated = false;
            // Only Fk_poslovnaGodina is reset here; PoslovnaGodina is a separate field that keeps
            // its default 0.
            Fk_poslovnaGodina = 0;
        }

        public int SifraPreduzeca
        {
            get { return _idFirma; }
            set { _idFirma = value; }
        }

        public int JezikID
        {
            get { return _idJezik; }
            set { _idJezik = value; }
        }

        public long Fk_Dokument
        {
            get { return _idDokument; }
            set { _idDokument = value; }
        }

        public Guid Fk_Guid
        {
            get { return _Fk_Guid; }
            set { _Fk_Guid = value; }
        }

        public int Kor_id
        {
            get { return _Kor_id; }
            set { _Kor_id = value; }
        }

        public string connectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        public string NazivModelaStampe
        {
            get { return _nazivModelaStampe; }
            set { _nazivModelaStampe = value; }
        }

        /// <summary>
        /// Returns null until a value is assigned, since the constructor does not set it.
        /// </summary>
        public Nullable<int> idModelaStampe
        {
            get { return _idModelaStampe; }
            set { _idModelaStampe = value; }
        }

        public bool xJeFaktura
        {
            get { return _xJeFaktura; }
            set { _xJeFaktura = value; }
        }

        public bool BaciGresku
        {
            get { return _BaciGresku; }
            set { _BaciGresku = value; }
        }

        public bool GledamBazuZaModele
        {
            get { return _GledamBazuZaModele; }
            set { _GledamBazuZaModele = value; }
        }

        public string NazivReportaIzListe
        {
            get { return _NazivReportaIzListe; }
            set { _NazivReportaIzListe = value; }
        }

        public string NazivPreduzeca
        {
            get { return _NazivPreduzeca; }
            set { _NazivPreduzeca = value; }
        }

        public string AdresaPreduzeca
        {
            get { return _AdresaPreduzeca; }
            set { _AdresaPreduzeca = value; }
        }

        public string MestoPreduzeca
        {
            get { return _MestoPreduzeca; }
            set { _MestoPreduzeca = value; }
        }

        public int PoslovnaGodina
        {
            get { return _PoslovnaGodina; }
            set { _PoslovnaGodina = value; }
        }

        /// <summary>
        /// The setter accepts any short, including 0 or negative values.
        /// </summary>
        public short BrojKopija
        {
            get { return _BrojKopija; }
            set { _BrojKopija = value; }
        }

        public bool Collated
        {
            get { return _Collated; }
            set { _Collated = value; }
        }

        /// <summary>
        /// Independent of PoslovnaGodina; setting one does not change the other.
        /// </summary>
        public int Fk_poslovnaGodina
        {
            get { return _Fk_poslovnaGodina; }
            set { _Fk_poslovnaGodina = value; }
        }

        public int Sort
        {
            get { return _Sort; }
            set { _Sort = value; }
        }

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        public string PIBPreduzeca
        {
            get { return _PIBPreduzeca; }
            set { _PIBPreduzeca = value; }
        }

        public int idPrvogNosioca
        {
            get { return _idPrvogNosioca; }
            set { _idPrvogNosioca = value; }
        }

        public string DatumDokumenta
        {
            get { return _DatumDokumenta; }
            set { _DatumDokumenta = value; }
        }

        public bool DaliSviBarkodovi
        {
            get { return _DaliSviBarkodovi; }
            set { _DaliSviBarkodovi = value; }
        }

        public int konstruktor
        {
            get { return _konstruktor; }
            set { _konstruktor = value; }
        }

        public string Ziro_Racun
        {
            get { return _Ziro_Racun; }
            set { _Ziro_Racun = value; }
        }

        public string NaslovRpt
        {
            get { return _NaslovRpt; }
            set { _NaslovRpt = value; }
        }
        public string OsnovOslobodjenjaPoreza
        {
            get { return _OsnovOslobodjenjaPoreza; }
            set { _OsnovOslobodjenjaPoreza = value; }
        }
        public string PeriodOdDo
        {
            get { return _PeriodOdDo; }
            set { _PeriodOdDo = value; }
        }
        public int BrojDana
        {
            get { return _BrojDana; }
            set { _BrojDana = value; }
        }
        /// <summary>
        /// Reads and writes the field _Zemlja, whose name differs from the property's.
        /// </summary>
        public int xZemlja
        {
            get { return _Zemlja; }
            set { _Zemlja = value; }
        }
        /// <summary>
        /// Initialized to an empty string by the constructor, so it is never null unless a caller
        /// sets it so.
        /// </summary>
        public string mFk_st_217
        {
            get { return _mFk_st_217; }
            set { _mFk_st_217 = value; }
        }
    }
}
