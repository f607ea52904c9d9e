/*
 * Copies one database row into private fields and exposes them through read-only properties, so
 * the object can change only through its two public Set methods.
 * SetSlogKalkulacijeCenovnikDobavljac first resets every field to its default and then copies the
 * row column by column. Each cell's text goes through a Convert2* call on the shared EpConvert
 * instance. Any exception during the copy is caught and ignored, so the fields already copied keep
 * their new values and the rest keep their defaults. SetMestoPreuzimanja_UPD changes only the
 * three _UPD fields: it seeds them from the loaded pickup-place values and then takes PK_ID, Sifra
 * and Naziv from a second row. A later full load replaces whatever it set.
 */
using AltaZo.Util;

namespace AltaZo.Misc
{
    public class SlogKalkulacijeCenovnikDobavljac
    {
        /// <summary>
        /// Every field below starts at zero, false or empty text, and
        /// AnulirajSlogKalkulacijeCenovnikDobavljac puts each one back to the same value. That way
        /// a partial or null load leaves no values behind from an earlier row.
        /// </summary>
        int xFk_Artikal = 0;
        int xSifra_Artikal = 0;
        string xNaziv_Artikal = string.Empty;
        int xFk_JME = 0;
        string xJME = string.Empty;
        int xFk_JME_DOB = 0;
        string xJME_DOB = string.Empty;
        int xFk_ST_22 = 0;
        string xNaziv_Fk_ST_22 = string.Empty;
        int xFk_ZemljaPorekla = 0;
        int xSifra_Zemlja_Porekla = 0;
        string xNaziv_Zemlja_Porekla = string.Empty;
        /// <summary>
        /// A decimal keeps the scale of its literal, so 0.0000000000M carries ten places and prints
        /// as 0.0000000000, while 0.000M below prints as 0.000. The reset method uses the same
        /// literals, so a cleared field shows the same scale as a new object. After a load, the
        /// scale comes from the converted text instead.
        /// </summary>
        decimal xNormativ = (decimal)0.0000000000M;
        decimal xTezina = (decimal)0.000M;
        decimal xBFC = (decimal)0.00000000M;
        decimal xPRABD = (decimal)0.00000000M;
        decimal xNFC = (decimal)0.00000000M;
        int xFk_MestoSpedicija = 0;
        int xSifra_MestoSpedicija = 0;
        string xNaziv_MestoSpedicija = string.Empty;
        int xFk_MestoTerminal = 0;
        int xSifra_MestoTerminal = 0;
        string xNaziv_MestoTerminal = string.Empty;
        bool xDaLiDomaciPrevoz = false;
        bool xDaLiCarina = false;
        bool xDaLiRadiologija = false;
        bool xDaLiEkoNalaz = false;
        /// <summary>
        /// These two keys are long, not int, and are read with Convert2Int64. A change of the
        /// column type needs matching changes here, in the load and in the long properties.
        /// </summary>
        long xFk_DObavljacArtikalCena = 0;
        long xFk_DObavljacArtikalCenaTNC = 0;
        int xFk_ST_192 = 0;
        string xNaziv_Fk_St_192 = string.Empty;
        string xSifraNaziv_MestoSpedicija = string.Empty;
        string xSifraNaziv_MestoTerminal = string.Empty;
        /// <summary>
        /// The _vazeci fields mirror the price, place and flag fields above with their own columns.
        /// The load fills the two sets independently, so they can differ within one row.
        /// </summary>
        decimal xBFC_vazeci = (decimal)0.00000000M;
        decimal xPRABD_vazeci = (decimal)0.00000000M;
        decimal xNFC_vazeci = (decimal)0.00000000M;
        int xFk_MestoSpedicija_vazeci = 0;
        int xSifra_MestoSpedicija_vazeci = 0;
        string xNaziv_MestoSpedicija_vazeci = string.Empty;
        string xSifraNaziv_MestoSpedicija_vazeci = string.Empty;
        int xFk_MestoTerminal_vazeci = 0;
        int xSifra_MestoTerminal_vazeci = 0;
        string xNaziv_MestoTerminal_vazeci = string.Empty;
        string xSifraNaziv_MestoTerminal_vazeci = string.Empty;
        bool xDaLiDomaciPrevoz_vazeci = false;
        bool xDaLiCarina_vazeci = false;
        bool xDaLiRadiologija_vazeci = false;
        bool xDaLiEkoNalaz_vazeci = false;
        bool xZaUpis = false;
        /// <summary>
        /// The pickup place exists twice: the plain fields hold what the full load read, and the
        /// _UPD fields start as a copy of them. Only the _UPD copy can be changed later, by
        /// SetMestoPreuzimanja_UPD.
        /// </summary>
        int xFk_MestoPreuzimanja = 0;
        int xSifra_MestoPreuzimanja = 0;
        string xNaziv_MestoPreuzimanja = string.Empty;
        int xFk_MestoPreuzimanja_UPD = 0;
        int xSifra_MestoPreuzimanja_UPD = 0;
        string xNaziv_MestoPreuzimanja_UPD = string.Empty;
        bool xCPT = false;
        bool xCPT_vazeci = false;
        EpConvert ec = new EpConvert();
        /// <summary>
        /// The constructor sets nothing, so a new object reads as an all-default record until one
        /// of the Set methods is called.
        /// </summary>
        public SlogKalkulacijeCenovnikDobavljac()
        {

        }
        /// <summary>
        /// Replaces the _UPD copy of the pickup place with the PK_ID, Sifra and Naziv columns of
        /// the given row. The plain pickup fields stay unchanged, so callers can compare the loaded
        /// value with the chosen one.
        /// </summary>
        public void SetMestoPreuzimanja_UPD(System.Data.DataRow dr)
        {
            // Seeding from the loaded values first means a null row, or a row that fails at once,
            // leaves the _UPD fields equal to the plain pickup fields. Without this step they
            // would keep whatever an earlier call had set.
            xFk_MestoPreuzimanja_UPD = xFk_MestoPreuzimanja;
            xSifra_MestoPreuzimanja_UPD = xSifra_MestoPreuzimanja;
            xNaziv_MestoPreuzimanja_UPD = xNaziv_MestoPreuzimanja;
            if (dr != null)
            {
                // The three assignments run in order, and the first exception stops the rest. For
                // example, if the row has PK_ID but no Sifra column, the DataRow indexer throws.
                // Fk_MestoPreuzimanja_UPD then holds the new PK_ID, while Sifra and Naziv keep the
                // seeded values from the loaded row.
                try
                {
                    xFk_MestoPreuzimanja_UPD = ec.Convert2Int32(dr["PK_ID"].ToString());
                    xSifra_MestoPreuzimanja_UPD = ec.Convert2Int32(dr["Sifra"].ToString());
                    xNaziv_MestoPreuzimanja_UPD = dr["Naziv"].ToString();
                }
                catch
                {
                    // The exception is dropped and nothing is reported, so callers cannot tell a
                    // failed update from a successful one except by reading the _UPD properties.
                    ;
                }
            }
        }
        /// <summary>
        /// Puts every data field back to its initializer value. The shared converter instance is
        /// the only field it leaves alone. It is private and runs only at the start of the full
        /// load.
        /// </summary>
        void AnulirajSlogKalkulacijeCenovnikDobavljac()
        {
            xFk_Artikal = 0;
            xSifra_Artikal = 0;
            xNaziv_Artikal = string.Empty;
            xFk_ST_22 = 0;
            xNaziv_Fk_ST_22 = string.Empty;
            xBFC = (decimal)0.00000000M;
            xPRABD = (decimal)0.00000000M;
            xNFC = (decimal)0.00000000M;
            xFk_MestoSpedicija = 0;
            xSifra_MestoSpedicija = 0;
            xNaziv_MestoSpedicija = string.Empty;
            xFk_MestoTerminal = 0;
            xSifra_MestoTerminal = 0;
            xNaziv_MestoTerminal = string.Empty;
            xDaLiDomaciPrevoz = false;
            xDaLiCarina = false;
            xDaLiRadiologija = false;
            xDaLiEkoNalaz = false;
            xFk_JME = 0;
            xJME = string.Empty;
            xFk_JME_DOB = 0;
            xJME_DOB = string.Empty;
            xNormativ = (decimal)0.0000000000M;
            xTezina = (decimal)0.000M;
            xFk_ZemljaPorekla = 0;
            xSifra_Zemlja_Porekla = 0;
            xNaziv_Zemlja_Porekla = string.Empty;
            xFk_DObavljacArtikalCena = 0;
            xFk_DObavljacArtikalCenaTNC = 0;
            xFk_ST_192 = 0;
            xNaziv_Fk_St_192 = string.Empty;
            xSifraNaziv_MestoSpedicija = string.Empty;
            xSifraNaziv_MestoTerminal = string.Empty;
            xBFC_vazeci = (decimal)0.00000000M;
            xPRABD_vazeci = (decimal)0.00000000M;
            xNFC_vazeci = (decimal)0.00000000M;
            xFk_MestoSpedicija_vazeci = 0;
            xSifra_MestoSpedicija_vazeci = 0;
            xNaziv_MestoSpedicija_vazeci = string.Empty;
            xSifraNaziv_MestoSpedicija_vazeci = string.Empty;
            xFk_MestoTerminal_vazeci = 0;
            xSifra_MestoTerminal_vazeci = 0;
            xNaziv_MestoTerminal_vazeci = string.Empty;
            xSifraNaziv_MestoTerminal_vazeci = string.Empty;
            xDaLiDomaciPrevoz_vazeci = false;
            xDaLiCarina_vazeci = false;
            xDaLiRadiologija_vazeci = false;
            xDaLiEkoNalaz_vazeci = false;
            xZaUpis = false;
            xFk_MestoPreuzimanja = 0;
            xSifra_MestoPreuzimanja = 0;
            xNaziv_MestoPreuzimanja = string.Empty;
            // The _UPD copies are cleared as well, so a reload discards any choice made through
            // SetMestoPreuzimanja_UPD. The load then sets them again from the row's pickup
            // columns.
            xFk_MestoPreuzimanja_UPD = 0;
            xSifra_MestoPreuzimanja_UPD = 0;
            xNaziv_MestoPreuzimanja_UPD = string.Empty;
            xCPT =false;
            xCPT_vazeci = false;
        }
        /// <summary>
        /// Full load: clears the object, then copies every column by name. Each referenced column
        /// must exist in the row, because the DataRow indexer throws for an unknown name and that
        /// ends the copy.
        /// </summary>
        public void SetSlogKalkulacijeCenovnikDobavljac(System.Data.DataRow dr)
        {
            // The reset comes before the null check. Passing null therefore empties the object
            // instead of keeping the previous row.
            AnulirajSlogKalkulacijeCenovnikDobavljac();
            
            if (dr != null)
            {
                // Columns are read top to bottom, so their order decides what survives a failure.
                // If, say, NFC_vazeci cannot be read, the fields from Fk_Artikal through
                // PRABD_vazeci hold row values. Everything from NFC_vazeci on stays at zero, false
                // or empty, including ZaUpis and both pickup sets.
                try
                {
                    // Numeric and flag cells are turned into text with ToString and then passed to
                    // the matching Convert2* method. String fields take the ToString text
                    // directly.
                    xFk_Artikal = ec.Convert2Int32(dr["Fk_Artikal"].ToString());
                    xSifra_Artikal = ec.Convert2Int32(dr["Sifra_Artikal"].ToString());
                    xNaziv_Artikal = dr["Naziv_Artikal"].ToString();
                    xFk_ST_22 = ec.Convert2Int32(dr["Fk_ST_22"].ToString());
                    xNaziv_Fk_ST_22 = dr["Naziv_Fk_ST_22"].ToString();
                    xBFC = ec.Convert2Decimal(dr["BFC"].ToString());
                    xPRABD = ec.Convert2Decimal(dr["PRABD"].ToString());
                    xNFC = ec.Convert2Decimal(dr["NFC"].ToString());
                    xFk_MestoSpedicija = ec.Convert2Int32(dr["Fk_MestoSpedicija"].ToString());
                    xSifra_MestoSpedicija = ec.Convert2Int32(dr["Sifra_MestoSpedicija"].ToString());
                    xNaziv_MestoSpedicija = dr["Naziv_MestoSpedicija"].ToString();
                    xFk_MestoTerminal = ec.Convert2Int32(dr["Fk_MestoTerminal"].ToString());
                    xSifra_MestoTerminal = ec.Convert2Int32(dr["Sifra_MestoTerminal"].ToString());
                    xNaziv_MestoTerminal = dr["Naziv_MestoTerminal"].ToString();
                    xDaLiDomaciPrevoz = ec.Convert2Boolean(dr["DaLiDomaciPrevoz"].ToString());
                    xDaLiCarina = ec.Convert2Boolean(dr["DaLiCarina"].ToString());
                    xDaLiRadiologija = ec.Convert2Boolean(dr["DaLiRadiologija"].ToString());
                    xDaLiEkoNalaz = ec.Convert2Boolean(dr["DaLiEkoNalaz"].ToString());
                    xFk_JME = ec.Convert2Int32(dr["Fk_JME"].ToString());
                    xJME = dr["JME"].ToString();
                    xFk_JME_DOB = ec.Convert2Int32(dr["Fk_JME_DOB"].ToString());
                    xJME_DOB = dr["JME_DOB"].ToString();
                    xNormativ = ec.Convert2Decimal(dr["Normativ"].ToString());
                    xTezina = ec.Convert2Decimal(dr["Tezina"].ToString());
                    xFk_ZemljaPorekla = ec.Convert2Int32(dr["Fk_ZemljaPorekla"].ToString());
                    xSifra_Zemlja_Porekla = ec.Convert2Int32(dr["Sifra_Zemlja_Porekla"].ToString());
                    xNaziv_Zemlja_Porekla = dr["Naziv_Zemlja_Porekla"].ToString();
                    // Both price keys use the 64-bit conversion to match their long fields.
                    xFk_DObavljacArtikalCena = ec.Convert2Int64(dr["Fk_DObavljacArtikalCena"].ToString());
                    xFk_DObavljacArtikalCenaTNC = ec.Convert2Int64(dr["Fk_DObavljacArtikalCenaTNC"].ToString());
                    xFk_ST_192 = ec.Convert2Int32(dr["Fk_ST_192"].ToString());
                    xNaziv_Fk_St_192 = dr["Naziv_Fk_St_192"].ToString();
                    // The SifraNaziv texts are read as ready-made columns from the row. They are
                    // not built here from the separate Sifra and Naziv fields, so they need not
                    // match those values.
                    xSifraNaziv_MestoSpedicija = dr["SifraNaziv_MestoSpedicija"].ToString();
                    xSifraNaziv_MestoTerminal = dr["SifraNaziv_MestoTerminal"].ToString();
                    // The _vazeci columns are read separately from the plain ones. A row that has
                    // the plain columns but lacks these stops the load here, leaving the rest of
                    // the record at its defaults.
                    xBFC_vazeci = ec.Convert2Decimal(dr["BFC_vazeci"].ToString());
                    xPRABD_vazeci = ec.Convert2Decimal(dr["PRABD_vazeci"].ToString());
                    xNFC_vazeci = ec.Convert2Decimal(dr["NFC_vazeci"].ToString());
                    xFk_MestoSpedicija_vazeci = ec.Convert2Int32(dr["Fk_MestoSpedicija_vazeci"].ToString());
                    xSifra_MestoSpedicija_vazeci = ec.Convert2Int32(dr["Sifra_MestoSpedicija_vazeci"].ToString());
                    xNaziv_MestoSpedicija_vazeci = dr["Naziv_MestoSpedicija_vazeci"].ToString();
                    xSifraNaziv_MestoSpedicija_vazeci = dr["SifraNaziv_MestoSpedicija_vazeci"].ToString();
                    xFk_MestoTerminal_vazeci = ec.Convert2Int32(dr["Fk_MestoTerminal_vazeci"].ToString());
                    xSifra_MestoTerminal_vazeci = ec.Convert2Int32(dr["Sifra_MestoTerminal_vazeci"].ToString());
                    xNaziv_MestoTerminal_vazeci = dr["Naziv_MestoTerminal_vazeci"].ToString();
                    xSifraNaziv_MestoTerminal_vazeci = dr["SifraNaziv_MestoTerminal_vazeci"].ToString();
                    xDaLiDomaciPrevoz_vazeci = ec.Convert2Boolean(dr["DaLiDomaciPrevoz_vazeci"].ToString());
                    xDaLiCarina_vazeci = ec.Convert2Boolean(dr["DaLiCarina_vazeci"].ToString());
                    xDaLiRadiologija_vazeci = ec.Convert2Boolean(dr["DaLiRadiologija_vazeci"].ToString());
                    xDaLiEkoNalaz_vazeci = ec.Convert2Boolean(dr["DaLiEkoNalaz_vazeci"].ToString());
                    // ZaUpis is only copied from its column. Nothing in this class sets or checks
                    // it otherwise.
                    xZaUpis = ec.Convert2Boolean(dr["ZaUpis"].ToString());
                    xFk_MestoPreuzimanja = ec.Convert2Int32(dr["Fk_MestoPreuzimanja"].ToString());
                    xSifra_MestoPreuzimanja = ec.Convert2Int32(dr["Sifra_MestoPreuzimanja"].ToString());
                    // The _UPD fields read the same Fk and Sifra columns as the two lines above,
                    // so after a full load the two pickup copies start out equal. That is the
                    // baseline SetMestoPreuzimanja_UPD later changes.
                    xFk_MestoPreuzimanja_UPD = ec.Convert2Int32(dr["Fk_MestoPreuzimanja"].ToString());
                    xSifra_MestoPreuzimanja_UPD = ec.Convert2Int32(dr["Sifra_MestoPreuzimanja"].ToString());
                    // The chained assignment stores the same Naziv text in both the plain and the
                    // _UPD field. It comes after the two Fk/Sifra pairs, so a failure here leaves
                    // both Naziv fields empty while the keys are already set.
                    xNaziv_MestoPreuzimanja_UPD = xNaziv_MestoPreuzimanja = dr["Naziv_MestoPreuzimanja"].ToString();
                    // CPT and CPT_vazeci are read last. A failure in any earlier column leaves
                    // both false.
                    xCPT = ec.Convert2Boolean(dr["CPT"].ToString());
                    xCPT_vazeci = ec.Convert2Boolean(dr["CPT_vazeci"].ToString());
                }
                catch
                {
                    // The exception is ignored, as in SetMestoPreuzimanja_UPD. The object keeps
                    // whatever mix of row values and defaults the copy reached.
                    ;
                }
            }
        }

        #region PROPERTY
        /// <summary>
        /// The properties only return their backing fields, with no setters or extra logic. Their
        /// values reflect the last load and, for the _UPD group, the last call to
        /// SetMestoPreuzimanja_UPD.
        /// </summary>
        public int Fk_Artikal
        {
            get
            {
                return xFk_Artikal;
            }
        }
        public int Sifra_Artikal
        {
            get
            {
                return xSifra_Artikal;
            }
        }
        public string Naziv_Artikal
        {
            get
            {
                return xNaziv_Artikal;
            }
        }
        public int Fk_ST_22
        {
            get
            {
                return xFk_ST_22;
            }
        }
        public string Naziv_Fk_ST_22
        {
            get
            {
                return xNaziv_Fk_ST_22;
            }
        }
        /// <summary>
        /// The three price values are stored exactly as converted. No property derives one of them
        /// from the others.
        /// </summary>
        public decimal BFC
        {
            get
            {
                return xBFC;
            }
        }
        public decimal PRABD
        {
            get
            {
                return xPRABD;
            }
        }
        public decimal NFC
        {
            get
            {
                return xNFC;
            }
        }
        public int Fk_MestoSpedicija
        {
            get
            {
                return xFk_MestoSpedicija;
            }
        }
        public int Sifra_MestoSpedicija
        {
            get
            {
                return xSifra_MestoSpedicija;
            }
        }
        public string Naziv_MestoSpedicija
        {
            get
            {
                return xNaziv_MestoSpedicija;
            }
        }
        public int Fk_MestoTerminal
        {
            get
            {
                return xFk_MestoTerminal;
            }
        }
        public int Sifra_MestoTerminal
        {
            get
            {
                return xSifra_MestoTerminal;
            }
        }
        public string Naziv_MestoTerminal
        {
            get
            {
                return xNaziv_MestoTerminal;
            }
        }
        public bool DaLiDomaciPrevoz
        {
            get
            {
                return xDaLiDomaciPrevoz;
            }
        }
        public bool DaLiCarina
        {
            get
            {
                return xDaLiCarina;
            }
        }
        public bool DaLiRadiologija
        {
            get
            {
                return xDaLiRadiologija;
            }
        }
        public bool DaLiEkoNalaz
        {
            get
            {
                return xDaLiEkoNalaz;
            }
        }
        public int Fk_JME
        {
            get
            {
                return xFk_JME;
            }
        }
        public string JME
        {
            get
            {
                return xJME;
            }
        }
        public int Fk_JME_DOB
        {
            get
            {
                return xFk_JME_DOB;
            }
        }
        public string JME_DOB
        {
            get
            {
                return xJME_DOB;
            }
        }
        public decimal Normativ
        {
            get
            {
                return xNormativ;
            }
        }
        public decimal Tezina
        {
            get
            {
                return xTezina;
            }
        }
        public int Fk_ZemljaPorekla
        {
            get
            {
                return xFk_ZemljaPorekla;
            }
        }
        public int Sifra_Zemlja_Porekla
        {
            get
            {
                return xSifra_Zemlja_Porekla;
            }
        }
        public string Naziv_Zemlja_Porekla
        {
            get
            {
                return xNaziv_Zemlja_Porekla;
            }
        }
        /// <summary>
        /// The value is returned as long, matching its 64-bit load.
        /// </summary>
        public long Fk_DObavljacArtikalCena
        {
            get
            {
                return xFk_DObavljacArtikalCena;
            }
        }
        public long Fk_DObavljacArtikalCenaTNC
        {
            get
            {
                return xFk_DObavljacArtikalCenaTNC;
            }
        }
        public int Fk_ST_192
        {
            get
            {
                return xFk_ST_192;
            }
        }
        public string Naziv_Fk_St_192
        {
            get
            {
                return xNaziv_Fk_St_192;
            }
        }
        /// <summary>
        /// This property returns the stored combined text, not one built from Sifra_MestoSpedicija
        /// and Naziv_MestoSpedicija.
        /// </summary>
        public string SifraNaziv_MestoSpedicija
        {
            get
            {
                return xSifraNaziv_MestoSpedicija;
            }
        }
        public string SifraNaziv_MestoTerminal
        {
            get
            {
                return xSifraNaziv_MestoTerminal;
            }
        }
        /// <summary>
        /// The _vazeci properties return the second set of values read from the row's own _vazeci
        /// columns. They are not copies of the plain properties.
        /// </summary>
        public decimal BFC_vazeci
        {
            get
            {
                return xBFC_vazeci;
            }
        }
        public decimal PRABD_vazeci
        {
            get
            {
                return xPRABD_vazeci;
            }
        }
        public decimal NFC_vazeci
        {
            get
            {
                return xNFC_vazeci;
            }
        }
        public int Fk_MestoSpedicija_vazeci
        {
            get
            {
                return xFk_MestoSpedicija_vazeci;
            }
        }
        public int Sifra_MestoSpedicija_vazeci
        {
            get
            {
                return xSifra_MestoSpedicija_vazeci;
            }
        }
        public string Naziv_MestoSpedicija_vazeci
        {
            get
            {
                return xNaziv_MestoSpedicija_vazeci;
            }
        }
        public string SifraNaziv_MestoSpedicija_vazeci
        {
            get
            {
                return xSifraNaziv_MestoSpedicija_vazeci;
            }
        }
        public int Fk_MestoTerminal_vazeci
        {
            get
            {
                return xFk_MestoTerminal_vazeci;
            }
        }
        public int Sifra_MestoTerminal_vazeci
        {
            get
            {
                return xSifra_MestoTerminal_vazeci;
            }
        }
        public string Naziv_MestoTerminal_vazeci
        {
            get
            {
                return xNaziv_MestoTerminal_vazeci;
            }
        }
        public string SifraNaziv_MestoTerminal_vazeci
        {
            get
            {
                return xSifraNaziv_MestoTerminal_vazeci;
            }
        }
        public bool DaLiDomaciPrevoz_vazeci
        {
            get
            {
                return xDaLiDomaciPrevoz_vazeci;
            }
        }
        public bool DaLiCarina_vazeci
        {
            get
            {
                return xDaLiCarina_vazeci;
            }
        }
        public bool DaLiRadiologija_vazeci
        {
            get
            {
                return xDaLiRadiologija_vazeci;
            }
        }
        public bool DaLiEkoNalaz_vazeci
        {
            get
            {
                return xDaLiEkoNalaz_vazeci;
            }
        }
        /// <summary>
        /// This property reports the ZaUpis flag exactly as loaded. No method in this class changes
        /// it after the load.
        /// </summary>
        public bool ZaUpis
        {
            get
            {
                return xZaUpis;
            }
        }
        /// <summary>
        /// These three properties keep the pickup place as first loaded, even after
        /// SetMestoPreuzimanja_UPD has changed the _UPD copy.
        /// </summary>
        public int Fk_MestoPreuzimanja
        {
            get
            {
                return xFk_MestoPreuzimanja;
            }
        }
        public int Sifra_MestoPreuzimanja
        {
            get
            {
                return xSifra_MestoPreuzimanja;
            }
        }
        public string Naziv_MestoPreuzimanja
        {
            get
            {
                return xNaziv_MestoPreuzimanja;
            }
        }
        /// <summary>
        /// The _UPD properties equal the plain pickup values after a full load, and differ only
        /// once SetMestoPreuzimanja_UPD has read a new row.
        /// </summary>
        public int Fk_MestoPreuzimanja_UPD
        {
            get
            {
                return xFk_MestoPreuzimanja_UPD;
            }
        }
        public int Sifra_MestoPreuzimanja_UPD
        {
            get
            {
                return xSifra_MestoPreuzimanja_UPD;
            }
        }
        public string Naziv_MestoPreuzimanja_UPD
        {
            get
            {
                return xNaziv_MestoPreuzimanja_UPD;
            }
        }
        /// <summary>
        /// This property is set only by the full load and reset by it as well.
        /// </summary>
        public bool CPT
        {
            get
            {
                return xCPT;
            }	
        }
        /// <summary>
        /// Like the other _vazeci values, this one is read from its own column and is never derived
        /// from CPT.
        /// </summary>
        public bool CPT_vazeci
        {
            get
            {
                return xCPT_vazeci;
            }
        }

        #endregion
    }
}
