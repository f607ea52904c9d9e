/*
 * Defines plain holders that other screens read through getter-only properties. Each holder resets
 * its fields to zero, empty or DateTime.MinValue before loading, so a failed or partial load
 * leaves defaults rather than leftover values. One holder fills itself from a stored procedure,
 * and one copies fields from a caller's DataRow. Two more read settings, rights or captions from
 * global lookup classes once in their constructors and never refresh them. The last two types are
 * a combo-box item and its collection, which numbers each item by its position. The only state
 * they share is the global Setuj settings and the lookup helpers.
 */
using BazneKlase;
using AltaZo.Base.Kolekcije;
using AltaZo.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


namespace AltaZo.Util.EpObjektiCenovnik
{
    /// <summary>
    /// Carries one set of values for an insert or update: two foreign keys, a start date, a
    /// concrete primary key, and an article name and Jme. The values can only be changed through
    /// SetZaInsUpdParametre.
    /// </summary>
    public class ZaInsUpdParametre
    {
        public ZaInsUpdParametre()
        {
            Anuliraj();
        }

        private int xInsUpdFkCenovnik = 0;
        private int xInsUpdFkArtikal = 0;
        private DateTime xInsUpdDatumVaznostiOd = DateTime.MinValue;
        private int xInsUpdPkIdKonkretan = 0;
        private string xNazivArtikal = string.Empty;
        private string xJme = string.Empty;

        private void Anuliraj()
        {
            xInsUpdFkCenovnik = 0;
            xInsUpdFkArtikal = 0;
            xInsUpdDatumVaznostiOd = DateTime.MinValue;
            xInsUpdPkIdKonkretan = 0;
            xNazivArtikal = string.Empty;
            xJme = string.Empty;
        }

        /// <summary>
        /// Resets all six fields and then overwrites every one of them, so the object holds exactly
        /// the latest call's arguments. Nothing is validated: zeros, DateTime.MinValue or null
        /// strings are stored as given.
        /// </summary>
        public void SetZaInsUpdParametre(int fkcenovnik, int fkartikal, DateTime datumod, int pkidkonkretan, string nazivArt, string JmeArt)
        {
            Anuliraj();

            xInsUpdFkCenovnik = fkcenovnik;
            xInsUpdFkArtikal = fkartikal;
            xInsUpdDatumVaznostiOd = datumod;
            xInsUpdPkIdKonkretan = pkidkonkretan;
            xNazivArtikal = nazivArt;
            xJme = JmeArt;
        }

        public int InsUpdFkCenovnik
        {
            get { return xInsUpdFkCenovnik; }
        }
        public int InsUpdFkArtikal
        {
            get { return xInsUpdFkArtikal; }
        }
        public DateTime InsUpdDatumVaznostiOd
        {
            get { return xInsUpdDatumVaznostiOd; }
        }
        public int InsUpdPkIdKonkretan
        {
            get { return xInsUpdPkIdKonkretan; }
        }
        public string NazivArtikal
        {
            get { return xNazivArtikal; }
        }
        public string Jme
        {
            get { return xJme; }
        }



    }


    /// <summary>
    /// Holds one row that the stored procedure sp_VratiRSKoJeAzuriraoKips returns for a given id.
    /// Callers should check EpImaPodatakaZaRadnika before trusting the other properties, because a
    /// failed load leaves them at their defaults.
    /// </summary>
    public class PodaciRadnikCena
    {
        private DateTime xEpDatumZakljucenja = DateTime.MinValue;
        private bool xEpDaLiZakljucena = false;
        private string xEpKorisnikZakljucio = string.Empty;
        private string xEpKorisnikUneo = string.Empty;
        private DateTime xEpVremeUnosa = DateTime.MinValue;
        private string xEpKorisnikIzmenio = string.Empty;
        private DateTime xEpVremeIzmene = DateTime.MinValue;
        private DateTime xDatumVaznosti = DateTime.MinValue;
        private DateTime xDatumZakljucenja = DateTime.MinValue;
        private int xPkIdKonkretanDatumProdajna = 0;
        private bool xEpImaPodatakaZaRadnika = false;

        /// <summary>
        /// One converter instance serves every field conversion in SetPodaciRadnikCena.
        /// </summary>
        private EpConvert ec = new EpConvert();
        public PodaciRadnikCena()
        {
            AnulirajPodatke();
        }

        private void AnulirajPodatke()
        {
            xEpDatumZakljucenja = DateTime.MinValue;
            xEpDaLiZakljucena = false;
            xEpKorisnikZakljucio = string.Empty;
            xEpKorisnikUneo = string.Empty;
            xEpVremeUnosa = DateTime.MinValue;
            xEpKorisnikIzmenio = string.Empty;
            xEpVremeIzmene = DateTime.MinValue;
            xDatumVaznosti = DateTime.MinValue;
            xDatumZakljucenja = DateTime.MinValue;
            xPkIdKonkretanDatumProdajna = 0;
            xEpImaPodatakaZaRadnika = false;
        }

        /// <summary>
        /// Clears all fields first, so each call stands alone. It then runs the procedure for the
        /// active company, the main language and the given id, and copies the first row of the
        /// result into the fields.
        /// </summary>
        public void SetPodaciRadnikCena(int id)
        {
            AnulirajPodatke();

            try
            {
                // A new client is built on every call from the global connection string. The
                // command text is the procedure name, which is also the table name looked up in
                // the result below.
                EpDataClient ep = new EpDataClient(Setuj.pConnectionString);
                ep.Text = "sp_VratiRSKoJeAzuriraoKips";

                ep.Parameters.Add("@sifra_preduzeca", SqlDbType.Int).Value = Setuj.pAktivnoPreduzece.ToString();
                ep.Parameters.Add("@jezik_id", SqlDbType.Int).Value = Setuj.pGlavniJezik.ToString();
                ep.Parameters.Add("@IdCennovnikArtikalNew", SqlDbType.Int).Value = id;

                EpDataSet eps = ep.ExecuteQuery();
                // When the client reports an error, or returns no DataSet, nothing is read and all
                // fields keep their reset values with EpImaPodatakaZaRadnika false.
                if (!eps.IsError)
                {
                    if ((DataSet)eps.Object != null)
                    {
                        // Only the first row is used. If the table has no rows, Rows[0] throws;
                        // the catch below shows the message and the fields stay reset.
                        DataRow dr = ((DataSet)eps.Object).Tables["sp_VratiRSKoJeAzuriraoKips"].Rows[0];

                        xEpDatumZakljucenja = ec.Convert2DateTime(dr["DatumZakljucenja"].ToString());
                        xEpDaLiZakljucena = ec.Convert2Boolean(dr["DaLiZakljucena"].ToString());
                        xEpKorisnikZakljucio = dr["KorisnikZakljucio"].ToString();
                        xEpKorisnikUneo = dr["KorisnikUneo"].ToString();
                        xEpVremeUnosa = ec.Convert2DateTime(dr["VremeUnosa"].ToString());
                        xEpKorisnikIzmenio = dr["KorisnikIzmenio"].ToString();
                        xEpVremeIzmene = ec.Convert2DateTime(dr["VremeIzmene"].ToString());
                        // DatumVaznosti is filled from the DatumVaznostiDo column, so it holds the
                        // end date of validity.
                        xDatumVaznosti = ec.Convert2DateTime(dr["DatumVaznostiDo"].ToString());
                        // Reads the same DatumZakljucenja column as the earlier
                        // EpDatumZakljucenja, so both properties always hold the same value.
                        xDatumZakljucenja = ec.Convert2DateTime(dr["DatumZakljucenja"].ToString());
                        xPkIdKonkretanDatumProdajna = ec.Convert2Int32(dr["PkId"].ToString());

                        // Set only after every column above has converted without throwing. A
                        // missing column aborts before this line, so a true flag means the whole
                        // row was read.
                        xEpImaPodatakaZaRadnika = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the query or in reading a column ends here. The message is shown
                // in an error dialog and nothing is rethrown, so callers cannot tell a failure
                // from an empty result except through the flag.
                Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(ex.Message);
            }
        }

        public DateTime EpDatumZakljucenja
        {
            get { return xEpDatumZakljucenja; }
        }
        public bool EpDaLiZakljucena
        {
            get { return xEpDaLiZakljucena; }
        }
        public string EpKorisnikZakljucio
        {
            get { return xEpKorisnikZakljucio; }
        }
        public string EpKorisnikUneo
        {
            get { return xEpKorisnikUneo; }
        }
        public DateTime EpVremeUnosa
        {
            get { return xEpVremeUnosa; }
        }
        public string EpKorisnikIzmenio
        {
            get { return xEpKorisnikIzmenio; }
        }
        public DateTime EpVremeIzmene
        {
            get { return xEpVremeIzmene; }
        }
        public DateTime DatumVaznosti
        {
            get { return xDatumVaznosti; }
        }
        public DateTime DatumZakljucenja
        {
            get { return xDatumZakljucenja; }
        }
        public int PkIdKonkretanDatumProdajna
        {
            get { return xPkIdKonkretanDatumProdajna; }
        }
        /// <summary>
        /// True only when SetPodaciRadnikCena read a full row on its latest call.
        /// </summary>
        public bool EpImaPodatakaZaRadnika
        {
            get { return xEpImaPodatakaZaRadnika; }
        }

    }




    /// <summary>
    /// Copies one article price row from a DataRow the caller supplies into typed fields. It also
    /// keeps the row itself so that columns without a property can be read later by name.
    /// </summary>
    public class PodaciArtikal
    {
        public PodaciArtikal()
        {
            AnulirajPodatke();
        }
        private int xID = 0;
        private int xFk_Artikal = 0;
        private int xSifra = 0;
        private string xStara_Sifra = string.Empty;
        private string xSifra_alfa = string.Empty;
        private string xNaziv = string.Empty;
        private string xJme = string.Empty;
        private DateTime xDatum_Vaznosti_Od = DateTime.MinValue;
        private short xrednibroj = 0;
        private bool xCenaJeZakljucena = false;
        private bool xCenaAutomatskiFormirana = false;
        private decimal xZalihe = 0.000m;
        private decimal xNac = 0.000000m;
        private decimal xPRucVP = 0.00m;
        private decimal xvpakcporvp = 0.00m;
        private decimal xPRucMP = 0.00m;
        private decimal xMPC = 0.00m;
        private decimal xppor = 0.00m;
        private string xEAN = string.Empty;

        private EpConvert ec = new EpConvert();
        /// <summary>
        /// The row last passed to SetPodaciArtikal. It is null until then, and null again after a
        /// reset.
        /// </summary>
        private DataRow xCurrentDataRow = null;

        private int xFk_St_22 = 0;
        private DateTime xDatum_Vaznosti_Do = DateTime.MinValue;
        private DateTime xDatumZakljucenja = DateTime.MinValue;
        private string xFabrickiBroj = string.Empty;

        private void AnulirajPodatke()
        {
            xID = 0;
            xFk_Artikal = 0;
            xSifra = 0;
            xStara_Sifra = string.Empty;
            xSifra_alfa = string.Empty;
            xNaziv = string.Empty;
            xJme = string.Empty;
            xDatum_Vaznosti_Od = DateTime.MinValue;
            xrednibroj = 0;
            xCenaJeZakljucena = false;
            xCenaAutomatskiFormirana = false;
            xZalihe = 0.000m;
            xNac = 0.000000m;
            xPRucVP = 0.00m;
            xvpakcporvp = 0.00m;
            xPRucMP = 0.00m;
            xMPC = 0.00m;
            xppor = 0.00m;
            xCurrentDataRow = null;

            xFk_St_22 = 0;
            xDatum_Vaznosti_Do = DateTime.MinValue;
            xDatumZakljucenja = DateTime.MinValue;
            xFabrickiBroj = string.Empty;
            xEAN = string.Empty;
        }

        /// <summary>
        /// Returns the named column of the kept row as text. It returns an empty string when no row
        /// is loaded (the null row throws) or when the column does not exist, because DataRow's
        /// name indexer throws for an unknown column and the exception is swallowed.
        /// </summary>
        public string GetSpecificColumnValue(string nazivKolone)
        {
            string retVal = string.Empty;

            try
            {
                retVal = xCurrentDataRow[nazivKolone].ToString();
            }
            catch (Exception ex)
            { }
            return retVal;
        }

        /// <summary>
        /// A null row only resets the fields. Otherwise fields are copied in order inside a single
        /// try, so a missing or unreadable column stops the copy there. For example, a row without
        /// fk_st_22 fills ID through ppor, but leaves Fk_St_22, both dates, FabrickiBroj and EAN at
        /// their defaults, with no error raised.
        /// </summary>
        public void SetPodaciArtikal(DataRow dr)
        {
            AnulirajPodatke();

            if (dr != null)
            {
                try
                {
                    // The row is stored before any conversion, so GetSpecificColumnValue still
                    // works even if a later column stops the copy.
                    xCurrentDataRow = dr;

                    xID = ec.Convert2Int32(dr["ID"].ToString());
                    xFk_Artikal = ec.Convert2Int32(dr["Fk_Artikal"].ToString());
                    xSifra = ec.Convert2Int32(dr["Sifra"].ToString());
                    xStara_Sifra = dr["Stara_Sifra"].ToString();
                    xSifra_alfa = dr["Sifra_alfa"].ToString();
                    xNaziv = dr["Naziv"].ToString();
                    xJme = dr["Jme"].ToString();
                    xDatum_Vaznosti_Od = ec.Convert2DateTime(dr["Datum_Vaznosti_Od"].ToString());
                    xrednibroj = ec.Convert2Int16(dr["rednibroj"].ToString());
                    // The column names zakljucana and automatska differ from the property names
                    // CenaJeZakljucena and CenaAutomatskiFormirana.
                    xCenaJeZakljucena = ec.Convert2Boolean(dr["zakljucana"].ToString());
                    xCenaAutomatskiFormirana = ec.Convert2Boolean(dr["automatska"].ToString());
                    xZalihe = ec.Convert2Decimal(dr["Zalihe"].ToString());
                    xNac = ec.Convert2Decimal(dr["Nac"].ToString());
                    xPRucVP = ec.Convert2Decimal(dr["PRucVP"].ToString());
                    xvpakcporvp = ec.Convert2Decimal(dr["vpakcporvp"].ToString());
                    xPRucMP = ec.Convert2Decimal(dr["PRucMP"].ToString());
                    xMPC = ec.Convert2Decimal(dr["MPC"].ToString());
                    xppor = ec.Convert2Decimal(dr["ppor"].ToString());
                    xFk_St_22 = ec.Convert2Int32(dr["fk_st_22"].ToString());
                    xDatum_Vaznosti_Do = ec.Convert2DateTime(dr["datum_vaznosti_do"].ToString());
                    xDatumZakljucenja = ec.Convert2DateTime(dr["datumzakljucenja"].ToString());
                    
                    // FabrickiBroj and Ean_Kod each have their own try, so rows without these
                    // columns still load fully and the two properties stay empty.
                    try
                    {
                        xFabrickiBroj = dr["FabrickiBroj"].ToString();
                    }
                    catch (Exception ex)
                    { }

                    try
                    {
                        xEAN = dr["Ean_Kod"].ToString();
                    }
                    catch (Exception ex)
                    { }
                    
                }
                catch (Exception ex)
                { }
            }
        }

        public int ID { get { return xID; } }
        public int Fk_Artikal { get { return xFk_Artikal; } }
        public int Sifra { get { return xSifra; } }
        public string Stara_Sifra { get { return xStara_Sifra; } }
        public string Sifra_alfa { get { return xSifra_alfa; } }
        public string Naziv { get { return xNaziv; } }
        public string Jme { get { return xJme; } }
        public DateTime Datum_Vaznosti_Od { get { return xDatum_Vaznosti_Od; } }
        public short rednibroj { get { return xrednibroj; } }
        public bool CenaJeZakljucena { get { return xCenaJeZakljucena; } }
        public bool CenaAutomatskiFormirana { get { return xCenaAutomatskiFormirana; } }
        public decimal Zalihe { get { return xZalihe; } }
        public decimal Nac { get { return xNac; } }
        public decimal PRucVP { get { return xPRucVP; } }
        public decimal vpakcporvp { get { return xvpakcporvp; } }
        public decimal PRucMP { get { return xPRucMP; } }
        public decimal MPC { get { return xMPC; } }
        public decimal ppor { get { return xppor; } }

        public int Fk_St_22 { get { return xFk_St_22; } }
        public DateTime Datum_Vaznosti_Do { get { return xDatum_Vaznosti_Do; } }
        public DateTime DatumZakljucenja { get { return xDatumZakljucenja; } }
        public string FabrickiBroj { get { return xFabrickiBroj; } }
        public string EAN { get { return xEAN; } }
    }




    /// <summary>
    /// Reads the user's rights and a set of numeric settings once, in the constructor. Each value
    /// is exposed read-only afterwards, so changes made later in the settings are not seen by an
    /// existing instance.
    /// </summary>
    public class MojaPravaPristupa
    {
        
        public MojaPravaPristupa()
        {
            SetujPravaPristupa();
        }
        private void PonistiPrava()
        {
        }

        private bool xPravoAzuriranjaDatumaVaznosti = false;
        private bool xPravoZakljucivanjaCena = false;
        private bool xPrikazujemZalihe = false;
        private int xDefaultFkSt195 = 0;
        private bool xPromenaNacUPodredjenimCenovnicima = false;
        private int xSifraDefaultCenovnika = 0;
        private bool xKoristimStariSetUslovaPosleNovog = false;
        private bool xCenovnikKoristiKips = false;

        private void SetujPravaPristupa()
        {
            PonistiPrava();
            // When Setuj.pRazvoj is true, nothing is read, so both rights stay false, every flag
            // stays false and both numeric settings stay 0.
            if (!Setuj.pRazvoj)
            {
                // The two rights are whatever BazneFunkcije.imaPravo returns for the codes "44"
                // and "45".
                xPravoAzuriranjaDatumaVaznosti = BazneKlase.BazneFunkcije.imaPravo("44");
                xPravoZakljucivanjaCena = BazneKlase.BazneFunkcije.imaPravo("45");
                xDefaultFkSt195 = GetDefaultFkStaTrazim();
                xPrikazujemZalihe = GetPrikazujemZalihe();
                xPromenaNacUPodredjenimCenovnicima=GetPromenaNac();
                xSifraDefaultCenovnika = GetSifraDefaultCenovnika();
                xKoristimStariSetUslovaPosleNovog = GetDaLiKoristimStariSetUslovaPosleNovog();
                xCenovnikKoristiKips = GetDaLiCenovnikKoristiKips();
               
            }
        }

        /// <summary>
        /// Each flag reader follows one pattern: it looks up a setting by id, parses it as an
        /// integer, and treats any non-zero number as true. Text that does not parse, or a lookup
        /// that throws, yields false. For example, "0" gives false, "2" gives true and "da" gives
        /// false.
        /// </summary>
        private bool GetDaLiKoristimStariSetUslovaPosleNovog()
        {
            bool retVal = false;
            try
            {
                int stavaka = int.Parse(BibliotekaKlasa.Class1.StaticneStavkeKolekcija.GetVrednostPodatakByID(1591));
                retVal = (stavaka == 0 ? false : true);
            }
            catch { }
            return retVal;
        }


        /// <summary>
        /// Starts from 1062 and keeps that value when the setting for id 864 cannot be parsed as an
        /// integer, so this setting is never 0 just because the parse failed.
        /// </summary>
        private int GetDefaultFkStaTrazim()
        {
            int retVal = 1062;
            try
            {
                retVal = int.Parse(BibliotekaKlasa.Class1.StaticneStavkeKolekcija.GetVrednostPodatakByID(864));
            }
            catch { }
            return retVal;
        }

        /// <summary>
        /// Unlike the reader above, this one falls back to 0 when the value for id 1489 cannot be
        /// parsed.
        /// </summary>
        private int GetSifraDefaultCenovnika()
        {
            int retVal = 0;
            try
            {
                retVal = int.Parse(BibliotekaKlasa.Class1.StaticneStavkeKolekcija.GetVrednostPodatakByID(1489));
            }
            catch { }
            return retVal;
        }

        private bool GetPrikazujemZalihe()
        {
            bool retVal = false;
            try
            {
                int stavaka = int.Parse(BibliotekaKlasa.Class1.StaticneStavkeKolekcija.GetVrednostPodatakByID(1486));
                retVal = (stavaka == 0 ? false : true);
            }
            catch { }
            return retVal;
        }

        private bool GetPromenaNac()
        {
            bool retVal = false;
            try
            {
                int stavaka = int.Parse(BibliotekaKlasa.Class1.StaticneStavkeKolekcija.GetVrednostPodatakByID(1561));
                retVal = (stavaka == 0 ? false : true);
            }
            catch { }
            return retVal;
        }

        private bool GetDaLiCenovnikKoristiKips()
        {
            bool retVal = false;
            try
            {
                int stavaka = int.Parse(BibliotekaKlasa.Class1.StaticneStavkeKolekcija.GetVrednostPodatakByID(1641));
                retVal = (stavaka == 0 ? false : true);
            }
            catch { }
            return retVal;
        }

        public int DefaultFkSt195
        {
            get { return xDefaultFkSt195; }
        }
        public bool PravoAzuriranjaDatumaVaznosti
        {
            get { return xPravoAzuriranjaDatumaVaznosti; }
        }
        public bool PravoZakljucivanjaCena
        {
            get { return xPravoZakljucivanjaCena; }
        }
        public bool PrikazujemZalihe
        {
            get { return xPrikazujemZalihe; }
        }
        public bool PromenaNacUPodredjenimCenovnicima
        {
            get { return xPromenaNacUPodredjenimCenovnicima; }
        }
        public int SifraDefaultCenovnika
        {
            get { return xSifraDefaultCenovnika; }
        }
        public bool KoristimStariSetUslovaPosleNovog
        {
            get { return xKoristimStariSetUslovaPosleNovog; }
        }
        public bool CenovnikKoristiKips
        {
            get { return xCenovnikKoristiKips; }
        }
    }

    /// <summary>
    /// Loads eight caption strings for a calculation screen through bfMojCaption in its
    /// constructor. Each caption is fetched once and kept for the life of the object.
    /// </summary>
    public class SetAllProperties
    {
        private string xCaptionKalkulacije = string.Empty;
        private string xUnosVrednosti = string.Empty;
        private string xDevizniIznosi = string.Empty;
        private string xNazivDatum = string.Empty;
        private string xKurs = string.Empty;
        private string xNazivCenovnik = string.Empty;
        private string xCenovnikMpc = string.Empty;
        private string xNazivCenovnikVpc = string.Empty;

        public SetAllProperties() 
        {
            xCaptionKalkulacije = string.Empty;
            xUnosVrednosti = string.Empty;
            xDevizniIznosi = string.Empty;
            xNazivDatum = string.Empty;
            xKurs = string.Empty;
            xNazivCenovnik = string.Empty;
            xCenovnikMpc = string.Empty;
            xNazivCenovnikVpc = string.Empty;

            SetProperties();
        }

        /// <summary>
        /// Each field receives the caption that bfMojCaption returns for its numeric id.
        /// </summary>
        private void SetProperties()
        {
            xCaptionKalkulacije = BazneKlase.BazneFunkcije.bfMojCaption("3923");
            xUnosVrednosti = BazneKlase.BazneFunkcije.bfMojCaption("546");
            xDevizniIznosi = BazneKlase.BazneFunkcije.bfMojCaption("3924");
            xNazivDatum = BazneKlase.BazneFunkcije.bfMojCaption("3925");
            xKurs = BazneKlase.BazneFunkcije.bfMojCaption("159");
            xNazivCenovnik = BazneKlase.BazneFunkcije.bfMojCaption("3926");
            xCenovnikMpc = BazneKlase.BazneFunkcije.bfMojCaption("3927");
            xNazivCenovnikVpc = BazneKlase.BazneFunkcije.bfMojCaption("3928");

        }

        public string CaptionKalkulacije
        {
            get { return xCaptionKalkulacije; }
        }
        public string UnosVrednosti
        {
            get { return xUnosVrednosti; }
        }
        public string DevizniIznosi
        {
            get { return xDevizniIznosi; }
        }
        public string NazivDatum
        {
            get { return xNazivDatum; }
        }
        public string Kurs
        {
            get { return xKurs; }
        }
        public string NazivCenovnik
        {
            get { return xNazivCenovnik; }
        }
        public string CenovnikMpc
        {
            get { return xCenovnikMpc; }
        }
        public string NazivCenovnikVpc
        {
            get { return xNazivCenovnikVpc; }
        }

    }



    /// <summary>
    /// Holds ComboPodatak items in which each item's SelektovaniCboPodatak is meant to match its
    /// position in the list.
    /// </summary>
    public class PodaciCombo : EpBaseCollection
    {
        public PodaciCombo()
        {
        }
        /// <summary>
        /// Stamps the item with the current Count before appending it, so the first item added gets
        /// 0, the next 1, and so on. The same instance is returned so that calls can be chained.
        /// </summary>
        public ComboPodatak Add(ComboPodatak value)
        {
            value.SelektovaniCboPodatak = this.Count;
            List.Add(value);
            return value;
        }
        /// <summary>
        /// Adds one item per row and then one blank item built from a null row. For example, three
        /// rows give items numbered 0 to 2 with the blank item at 3, so Count is 4. A null
        /// collection adds nothing, not even the blank item.
        /// </summary>
        public void AddSve(DataRowCollection drc)
        {
            if (drc != null)
            {
                try
                {
                    ComboPodatak cp;
                    foreach (DataRow dr in drc)
                    {
                        cp = new ComboPodatak();
                        cp.SetComboPodatak(dr);
                        cp.SelektovaniCboPodatak = this.Count;
                        this.Add(cp);
                    }

                    // The blank item has Fk_Podatak 0 and an empty name, so ToString shows an
                    // empty line as the last choice.
                    ComboPodatak gpr = new ComboPodatak();
                    gpr.SetComboPodatak(null);
                    gpr.SelektovaniCboPodatak = this.Count;
                    this.Add(gpr);


                }
                catch 
                { }
            }
        }

        /// <summary>
        /// Numbers each item through Add, so the numbering continues from the current Count. A null
        /// array throws, because foreach needs an array.
        /// </summary>
        public void AddRange(ComboPodatak[] values)
        {
            foreach (ComboPodatak prsk in values)
            {
                prsk.SelektovaniCboPodatak = this.Count;
                this.Add(prsk);
            }
        }

        public void Remove(ComboPodatak value)
        {
            List.Remove(value);
        }

        /// <summary>
        /// Stamps the item with the given index. Items that were already at that index or after it
        /// keep the numbers they had before.
        /// </summary>
        public void Insert(int index, ComboPodatak value)
        {
            value.SelektovaniCboPodatak = index;
            List.Insert(index, value);
        }

        public Boolean Contains(ComboPodatak value)
        {
            return List.Contains(value);
        }

        /// <summary>
        /// Hides the base indexer so that callers get a typed item. Because of the as cast, an
        /// entry that is not a ComboPodatak comes back as null rather than throwing.
        /// </summary>
        public new ComboPodatak this[int index]
        {
            get
            {
                return (List[index] as ComboPodatak);
            }
        }

        public int IndexOf(ComboPodatak value)
        {
            return List.IndexOf(value);
        }

        /// <summary>
        /// A linear scan that returns the first item whose Fk_Podatak matches, or null. Asking for
        /// 0 matches the blank item from AddSve, unless an earlier item also has Fk_Podatak 0.
        /// </summary>
        public ComboPodatak GetComboPodatak(int pkIdComboPodatak)
        {
            foreach (ComboPodatak pi in List)
            {
                if (pi.Fk_Podatak == pkIdComboPodatak)
                {
                    return pi;
                }
            }
            return null;

        }

    }

    /// <summary>
    /// One combo-box entry filled from a DataRow. Its display text is Naziv_Podatak.
    /// </summary>
    public class ComboPodatak
    {
        /// <summary>
        /// Set by PodaciCombo to the item's position in that collection.
        /// </summary>
        public int SelektovaniCboPodatak
        {
            get { return xSelektovaniCboPodatak; }
            set { xSelektovaniCboPodatak = value; }
        }

        private int xSelektovaniCboPodatak = 0;

        private int xFk_Podatak = 0;
        private int xSifra_Podatak = 0;
        private string xNaziv_Podatak = string.Empty;

        private string xDodatniPodatak1 = string.Empty;
        private string xDodatniPodatak2 = string.Empty;

        private int xOznaci = 0;
        private string xNazivZaCombo = string.Empty;


        private EpConvert ec = new EpConvert();
        public ComboPodatak()
        {

        }

        /// <summary>
        /// Clears every field first, so a null row or a failed read leaves a blank entry. A missing
        /// column stops the copy at that point, and the fields after it stay empty.
        /// </summary>
        public void SetComboPodatak(DataRow dr)
        {
            xFk_Podatak = 0;
            xSifra_Podatak = 0;
            xNaziv_Podatak = string.Empty;
            xOznaci = 0;
            xNazivZaCombo = string.Empty;
            xDodatniPodatak1 = string.Empty;
            xDodatniPodatak2 = string.Empty;

            // The five columns are read in order inside one try. Oznaci is only reset here and is
            // never read from the row.
            if (dr != null)
            {
                try
                {
                    xFk_Podatak = ec.Convert2Int32(dr["Fk_Podatak"].ToString());
                    xSifra_Podatak = ec.Convert2Int32(dr["Sifra_Podatak"].ToString());
                    xNaziv_Podatak = dr["Naziv_Podatak"].ToString();
                    
                    xDodatniPodatak1 =dr["DodatniPodatak1"].ToString();
                    xDodatniPodatak2 = dr["DodatniPodatak2"].ToString();
                   
                }
                catch { }
            }
        }

        public int Fk_Podatak
        {
            get { return xFk_Podatak; }
        }
        public int Sifra_Podatak
        {
            get { return xSifra_Podatak; }
        }
        public string Naziv_Podatak
        {
            get { return xNaziv_Podatak; }
        }

        public string DodatniPodatak1
        {
            get { return xDodatniPodatak1; }
        }

        public string DodatniPodatak2
        {
            get { return xDodatniPodatak2; }
        }

        /// <summary>
        /// Writable by callers. SetComboPodatak resets it to 0.
        /// </summary>
        public int Oznaci
        {
            get { return xOznaci; }
            set { xOznaci = value; }
        }

        /// <summary>
        /// A combo box shows this text, so the blank item shows as an empty line.
        /// </summary>
        public override string ToString()
        {
            return this.xNaziv_Podatak;
        }


    }





}
