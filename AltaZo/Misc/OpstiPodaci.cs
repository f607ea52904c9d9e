/*
 * Holds two kinds of plain data: a general record of id, numeric code, alpha code, name, short
 * name and one extra string, and the settings of one document type loaded from the database. To
 * load the document type, SetVrstaDokumentPodaci first clears every field. It then calls
 * GetVrstaDokumentPodaci, which runs the stored procedure sp_PageVrstaDokument1 with the active
 * company, the main language, the requested id and the Fk_ST_42 value, and returns the first
 * result row. Each column of that row is converted and copied into a field that only a read-only
 * property exposes. Errors in either step are shown in a message box instead of being thrown. The
 * loaded row itself stays reachable through CurrentRowVrstaDokument.
 */
using System;

namespace AltaZo.Misc
{
    /// <summary>
    /// A general record whose properties can all be read and written; integers start at 0 and
    /// strings at empty, and ToString gives the name, so anything that formats the object as text,
    /// such as a list control, shows Naziv.
    /// </summary>
    public class OpstiPodaci
    {
        #region: Opsti Podaci

        private int xPkId = 0;
        private int xSifra = 0;
        private string xSifraAlfa = string.Empty;
        private string xNaziv = string.Empty;
        private string xNazivSkr = string.Empty;
        private string xNekiValue = string.Empty;

        /// <summary>
        /// Assigns the same values as the field initializers, so a new instance and one cleared
        /// with AnulirajOpstePodatke read the same.
        /// </summary>
        public OpstiPodaci()
        {
            xPkId = 0;
            xSifra = 0;
            xSifraAlfa = string.Empty;
            xNaziv = string.Empty;
            xNazivSkr = string.Empty;
            xNekiValue = string.Empty;
        }

        /// <summary>
        /// Resets the record in place so one instance can be reused for another entry; it goes
        /// through the public setters, which store the values as given.
        /// </summary>
        public void AnulirajOpstePodatke()
        {
            this.PkId = 0;
            this.Sifra = 0;
            this.SifraAlfa = string.Empty;
            this.Naziv = string.Empty;
            this.NazivSkr = string.Empty;
            this.NekiValue = string.Empty;
        }

        public int PkId
        {
            set { xPkId = value; }
            get { return xPkId; }
        }

        public int Sifra
        {
            set { xSifra = value; }
            get { return xSifra; }
        }

        public string SifraAlfa
        {
            set { xSifraAlfa = value; }
            get { return xSifraAlfa; }
        }

        public string Naziv
        {
            set { xNaziv = value; }
            get { return xNaziv; }
        }

        public string NazivSkr
        {
            set { xNazivSkr = value; }
            get { return xNazivSkr; }
        }

        public string NekiValue
        {
            set { xNekiValue = value; }
            get { return xNekiValue; }
        }

        /// <summary>
        /// The setters do not reject null, so this returns null if Naziv was set to null.
        /// </summary>
        public override string ToString()
        {
            return this.Naziv;
        }

        #endregion
    }



    /// <summary>
    /// Settings of one document type, loaded from a single database row; no property has a setter,
    /// so values change only through SetVrstaDokumentPodaci and AnulirajVrstaDokumentPodaci.
    /// </summary>
    public class VrstaDokumentPodaci
    {

        #region Vrsta Dokument Podaci

        /// <summary>
        /// Each backing field matches the result column of the same name copied in
        /// SetVrstaDokumentPodaci; integers default to 0, flags to false, strings to empty and
        /// characters to a space.
        /// </summary>
        private int xId = 0;
        private int xSifra_Dokumenta = 0;
        private int xFk_ST_42 = 0;
        private string xNaziv_Fk_ST_42 = string.Empty;
        private string xSifra_Alfa = string.Empty;
        private int xFk_VrstaDokument = 0;
        private string xNaziv_Dokumenta = string.Empty;
        private string xSkraceni_Naziv_Dokumenta = string.Empty;
        private int xJezik_id = 0;
        private int xDali_default = 0;
        private int xdef_fk_st_28_1 = 0;
        private string xnaziv_def_fk_st_28_1 = string.Empty;
        private int xDef_Fk_Id_Nosioc_1 = 0;
        private int xSifra_Fk_Id_Nosioc_1 = 0;
        private string xNaziv_Fk_Id_Nosioc_1 = string.Empty;
        private int xDef_Fk_St_28_2 = 0;
        private int xDef_Fk_Id_Nosioc_2 = 0;
        private int xSifra_Fk_Id_Nosioc_2 = 0;
        private string xNaziv_Fk_Id_Nosioc_2 = string.Empty;
        private string xKalkulativni_elementi = string.Empty;
        private int xNosiocZaliha1_Prompt = 0;
        private int xNosiocZaliha2_Prompt = 0;
        private int xRadnik1_Prompt = 0;
        private int xRadnik2_Prompt = 0;
        private int xRadnik3_Prompt = 0;
        private int xBrojDostavnice_Prompt = 0;
        private int xDatumDostavnice_Prompt = 0;
        private int xBrojIzjave_Prompt = 0;
        private int xDatumIzjave_Prompt = 0;
        private int xNalogProizvodnja_Prompt = 0;
        private int xNalogServis_Prompt = 0;
        private int xFk_Veza_dok1 = 0;
        private int xFK_Veza_dok2 = 0;
        /// <summary>
        /// Convert.ToChar(" ") yields a single space, which the four sign and direction fields use
        /// as their empty value; meConvert2Char falls back to the same value.
        /// </summary>
        private char xZnakPromene1 = Convert.ToChar(" ");
        private char xSmerPromene1 = Convert.ToChar(" ");
        private char xZnakPromene2 = Convert.ToChar(" ");
        private char xSmerPromene2 = Convert.ToChar(" ");
        private int xfk_VrstaNaloga = 0;
        private bool xunosi_komentar = false;
        private int xDatumValute_Prompt = 0;
        private bool xUnosiSe = false;
        private bool xNikadAktivan = false;
        private bool xUnosRabata = false;
        private bool xDaLiBrisemStavkeKodDeazuriranja = false;
        private bool xDaLiSeFakturiseKupcu = false;
        private bool xDaLiZaProfakturu = false;
        private bool xDaLiUnosCena = false;
        private bool xDaLiUticeNaLager = false;
        private bool xDaLiKontrolaZaliha = false;
        private bool xDaLiPrekucavamVP = false;
        private bool xDaLiPrekucavamMP = false;
        private bool xDaLiDokumentProdaje = false;
        private bool xDaLiDokumentNabavke = false;
        private int xFk_DokumentPovracajaStorno = 0;
        private int xFk_VrstaDokumentaTipObjekta = 0;
        private int xfk_st_22 = 0;
        private bool xdaliprekucavamporez = false;
        private bool xDaliUnosUValuti = false;
        private bool xDa_Li_Veza_Nalog_Utovar = false;
        private int xDatumCenaPovracajaPrompt = 0;    
        private bool xDaLiRucniUnosVezaDok = false;
        /// <summary>
        /// Read as an integer, unlike the other DaLi fields, which are bools.
        /// </summary>
        private int xDaLiUnosVrednosti = 0;

        /// <summary>
        /// The row the current values came from; it is null before any load, after clearing, and
        /// when the lookup finds nothing.
        /// </summary>
        System.Data.DataRow xCurrentRowVrstaDokument = null;
        /// <summary>
        /// A new client is created on each lookup and stored here, replacing the previous one;
        /// clearing does not reset it.
        /// </summary>
        private AltaZo.Data.EpDataClient dcVdp = null;

        /// <summary>
        /// Does nothing beyond the field initializers, so before the first SetVrstaDokumentPodaci
        /// every property reads zero, false, empty or a space.
        /// </summary>
        public VrstaDokumentPodaci()
        {
        }

        /// <summary>
        /// Puts every field back to its initializer value and drops the row reference;
        /// SetVrstaDokumentPodaci calls it first so no value from an earlier document type survives
        /// a failed or empty lookup.
        /// </summary>
        public void AnulirajVrstaDokumentPodaci()
        {                             
            this.xId = 0;
            this.xSifra_Dokumenta = 0;
            this.xFk_ST_42 = 0;
            this.xNaziv_Fk_ST_42 = string.Empty;
            this.xSifra_Alfa = string.Empty;
            this.xFk_VrstaDokument = 0;
            this.xNaziv_Dokumenta = string.Empty;
            this.xSkraceni_Naziv_Dokumenta = string.Empty;
            this.xJezik_id = 0;
            this.xDali_default = 0;
            this.xdef_fk_st_28_1 = 0;
            this.xnaziv_def_fk_st_28_1 = string.Empty;
            this.xDef_Fk_Id_Nosioc_1 = 0;
            this.xSifra_Fk_Id_Nosioc_1 = 0;
            this.xNaziv_Fk_Id_Nosioc_1 = string.Empty;
            this.xDef_Fk_St_28_2 = 0;
            this.xDef_Fk_Id_Nosioc_2 = 0;
            this.xSifra_Fk_Id_Nosioc_2 = 0;
            this.xNaziv_Fk_Id_Nosioc_2 = string.Empty;
            this.xKalkulativni_elementi = string.Empty;
            this.xNosiocZaliha1_Prompt = 0;
            this.xNosiocZaliha2_Prompt = 0;
            this.xRadnik1_Prompt = 0;
            this.xRadnik2_Prompt = 0;
            this.xRadnik3_Prompt = 0;
            this.xBrojDostavnice_Prompt = 0;
            this.xDatumDostavnice_Prompt  = 0;
            this.xBrojIzjave_Prompt = 0;
            this.xDatumIzjave_Prompt = 0;
            this.xNalogProizvodnja_Prompt = 0;
            this.xNalogServis_Prompt = 0;
            this.xFk_Veza_dok1 = 0;
            this.xFK_Veza_dok2 = 0;
            this.xZnakPromene1 = Convert.ToChar(" ");
            this.xSmerPromene1 = Convert.ToChar(" ");
            this.xZnakPromene2 = Convert.ToChar(" ");
            this.xSmerPromene2 = Convert.ToChar(" ");
            this.xfk_VrstaNaloga  = 0;
            this.xunosi_komentar  = false;
            this.xDatumValute_Prompt = 0;
            this.xUnosiSe = false;
            this.xNikadAktivan = false;
            this.xUnosRabata = false;
            this.xDaLiBrisemStavkeKodDeazuriranja = false;
            this.xDaLiSeFakturiseKupcu = false;
            this.xDaLiZaProfakturu = false;
            this.xDaLiUnosCena = false;
            this.xDaLiUticeNaLager = false;
            this.xDaLiKontrolaZaliha  = false;
            this.xDaLiPrekucavamVP = false;
            this.xDaLiPrekucavamMP = false;
            this.xDaLiDokumentProdaje = false;
            this.xDaLiDokumentNabavke  = false;
            this.xFk_DokumentPovracajaStorno = 0;
            this.xFk_VrstaDokumentaTipObjekta = 0;
            this.xfk_st_22 = 0;
            this.xdaliprekucavamporez = false;
            this.xDaliUnosUValuti = false;
            this.xDa_Li_Veza_Nalog_Utovar = false;
            this.xDatumCenaPovracajaPrompt = 0;            
            this.xDaLiRucniUnosVezaDok = false;
            this.xDaLiUnosVrednosti = 0;
            this.xCurrentRowVrstaDokument = null;
        }

        /// <summary>
        /// Returns the first row the stored procedure produces for the given id and Fk_ST_42, or
        /// null when the query reports an error, returns no data set or no rows, or throws.
        /// </summary>
        private System.Data.DataRow GetVrstaDokumentPodaci(int kojiId, int kojiFk_St_42)
        {
            System.Data.DataRow rowVdp = null;

            try
            {
                // The connection string, active company and main language all come from the shared
                // BazneKlase.Setuj settings, so the result depends on what is currently set there.
                dcVdp = new AltaZo.Data.EpDataClient(BazneKlase.Setuj.pConnectionString);
                dcVdp.Text = "sp_PageVrstaDokument1";
                dcVdp.Parameters.Add("@sifra_preduzeca", System.Data.SqlDbType.Int).Value = BazneKlase.Setuj.pAktivnoPreduzece;
                dcVdp.Parameters.Add("@jezik_id", System.Data.SqlDbType.Int).Value = BazneKlase.Setuj.pGlavniJezik;
                dcVdp.Parameters.Add("@id", System.Data.SqlDbType.Int).Value = kojiId;
                // The name filter, @smer and @broj are fixed values here, so only the id and
                // Fk_ST_42 vary between calls.
                dcVdp.Parameters.Add("@naziv_Dokumenta", System.Data.SqlDbType.NVarChar).Value = string.Empty;
                // meConvert2Char("D") returns the single character 'D', because the string has
                // exactly one character.
                dcVdp.Parameters.Add("@smer", System.Data.SqlDbType.Char).Value = meConvert2Char("D");
                dcVdp.Parameters.Add("@broj", System.Data.SqlDbType.Int).Value = 0;
                dcVdp.Parameters.Add("@Fk_ST_42", System.Data.SqlDbType.Int).Value = kojiFk_St_42;
                AltaZo.Data.EpDataSet rdsVdp = dcVdp.ExecuteQuery();

                // Both checks must pass before the table is read; otherwise rowVdp stays null and
                // the caller treats it as "not found".
                if (rdsVdp.IsError == false && (System.Data.DataSet)rdsVdp.Object != null)
                {
                    // The result table is looked up by the procedure's name; if no table has that
                    // name, the indexer returns null and reading Rows throws, which the catch
                    // below turns into a message and a null result.
                    if (((System.Data.DataSet)rdsVdp.Object).Tables["sp_PageVrstaDokument1"].Rows.Count > 0)
                    {
                        // Only the first row is used; any further rows the procedure returns are
                        // ignored.
                        rowVdp = ((System.Data.DataSet)rdsVdp.Object).Tables["sp_PageVrstaDokument1"].Rows[0];
                    }
                }
         
            }
            catch (System.Exception tmpError)
            {
                // The exception is only displayed, so the method still returns null and the caller
                // cannot tell a failure from an empty result.
                System.Windows.Forms.MessageBox.Show(tmpError.Message);
            }

            return rowVdp;
        }

        /// <summary>
        /// Loads the document type identified by idDok and FkSt42Dok; mf supplies the integer and
        /// boolean conversions. For example, if a second call returns no row after a successful
        /// first call, every property reads its default again and CurrentRowVrstaDokument is null.
        /// </summary>
        public void SetVrstaDokumentPodaci(int idDok, int FkSt42Dok, BazneKlase.BaznaForma mf)
        {
            this.AnulirajVrstaDokumentPodaci();

            try
            {
                // A null row here, whether from an empty result or a caught error, skips the
                // mapping and leaves the cleared defaults in place.
                System.Data.DataRow rowVdp = this.GetVrstaDokumentPodaci(idDok, FkSt42Dok);

                if (rowVdp != null)
                {
                    // The row is stored before any column is read, so it is kept even if a later
                    // column read fails partway through.
                    xCurrentRowVrstaDokument = rowVdp;
                    // Columns are read by name; if a column is missing, the indexer throws
                    // ArgumentException, which is caught below, so fields copied before it keep
                    // their new values and the rest stay cleared. A database null turns into an
                    // empty string through ToString before it reaches the converter.
                    xId = mf.meConvert2Int32(rowVdp["Id"].ToString());
                    xSifra_Dokumenta = mf.meConvert2Int32(rowVdp["Sifra_Dokumenta"].ToString());
                    xFk_ST_42 = mf.meConvert2Int32(rowVdp["Fk_ST_42"].ToString());
                    xNaziv_Fk_ST_42 = rowVdp["Naziv_Fk_ST_42"].ToString();
                    xSifra_Alfa = rowVdp["Sifra_Alfa"].ToString();
                    xFk_VrstaDokument = mf.meConvert2Int32(rowVdp["Fk_VrstaDokument"].ToString());
                    xNaziv_Dokumenta = rowVdp["Naziv_Dokumenta"].ToString();
                    xSkraceni_Naziv_Dokumenta = rowVdp["Skraceni_Naziv_Dokumenta"].ToString();
                    xJezik_id = mf.meConvert2Int32(rowVdp["Jezik_id"].ToString());
                    xDali_default = mf.meConvert2Int32(rowVdp["Dali_default"].ToString());
                    xdef_fk_st_28_1 = mf.meConvert2Int32(rowVdp["def_fk_st_28_1"].ToString());
                    xnaziv_def_fk_st_28_1 = rowVdp["naziv_def_fk_st_28_1"].ToString();
                    xDef_Fk_Id_Nosioc_1 = mf.meConvert2Int32(rowVdp["Def_Fk_Id_Nosioc_1"].ToString());
                    xSifra_Fk_Id_Nosioc_1 = mf.meConvert2Int32(rowVdp["Sifra_Fk_Id_Nosioc_1"].ToString());
                    xNaziv_Fk_Id_Nosioc_1 = rowVdp["Naziv_Fk_Id_Nosioc_1"].ToString();
                    xDef_Fk_St_28_2 = mf.meConvert2Int32(rowVdp["Def_Fk_St_28_2"].ToString());
                    xDef_Fk_Id_Nosioc_2 = mf.meConvert2Int32(rowVdp["Def_Fk_Id_Nosioc_2"].ToString());
                    xSifra_Fk_Id_Nosioc_2 = mf.meConvert2Int32(rowVdp["Sifra_Fk_Id_Nosioc_2"].ToString());
                    xNaziv_Fk_Id_Nosioc_2 = rowVdp["Naziv_Fk_Id_Nosioc_2"].ToString();
                    xKalkulativni_elementi = rowVdp["Kalkulativni_elementi"].ToString();
                    xNosiocZaliha1_Prompt = mf.meConvert2Int32(rowVdp["NosiocZaliha1_Prompt"].ToString());
                    xNosiocZaliha2_Prompt = mf.meConvert2Int32(rowVdp["NosiocZaliha2_Prompt"].ToString());
                    xRadnik1_Prompt = mf.meConvert2Int32(rowVdp["Radnik1_Prompt"].ToString());
                    xRadnik2_Prompt = mf.meConvert2Int32(rowVdp["Radnik2_Prompt"].ToString());
                    xRadnik3_Prompt = mf.meConvert2Int32(rowVdp["Radnik3_Prompt"].ToString());
                    xBrojDostavnice_Prompt = mf.meConvert2Int32(rowVdp["BrojDostavnice_Prompt"].ToString());
                    xDatumDostavnice_Prompt = mf.meConvert2Int32(rowVdp["DatumDostavnice_Prompt"].ToString());
                    xBrojIzjave_Prompt = mf.meConvert2Int32(rowVdp["BrojIzjave_Prompt"].ToString());
                    xDatumIzjave_Prompt = mf.meConvert2Int32(rowVdp["DatumIzjave_Prompt"].ToString());
                    xNalogProizvodnja_Prompt = mf.meConvert2Int32(rowVdp["NalogProizvodnja_Prompt"].ToString());
                    xNalogServis_Prompt = mf.meConvert2Int32(rowVdp["NalogServis_Prompt"].ToString());
                    xFk_Veza_dok1 = mf.meConvert2Int32(rowVdp["Fk_Veza_dok1"].ToString());
                    xFK_Veza_dok2 = mf.meConvert2Int32(rowVdp["FK_Veza_dok2"].ToString());
                    // The characters go through the local meConvert2Char rather than mf, so a
                    // value such as "+" becomes '+', while an empty or null column, or text longer
                    // than one character, becomes a space.
                    xZnakPromene1 = meConvert2Char(rowVdp["ZnakPromene1"].ToString());
                    xSmerPromene1 = meConvert2Char(rowVdp["SmerPromene1"].ToString());
                    xZnakPromene2 = meConvert2Char(rowVdp["ZnakPromene2"].ToString());
                    xSmerPromene2 = meConvert2Char(rowVdp["SmerPromene2"].ToString());
                    xfk_VrstaNaloga  = mf.meConvert2Int32(rowVdp["fk_VrstaNaloga"].ToString());
                    // Flags are passed as text to mf.meConvert2Bool, so what counts as true
                    // depends on that helper, not on the column type.
                    xunosi_komentar = mf.meConvert2Bool(rowVdp["unosi_komentar"].ToString());
                    xDatumValute_Prompt = mf.meConvert2Int32(rowVdp["DatumValute_Prompt"].ToString());
                    xUnosiSe = mf.meConvert2Bool(rowVdp["UnosiSe"].ToString());
                    xNikadAktivan  = mf.meConvert2Bool(rowVdp["NikadAktivan"].ToString());                                        
                    xUnosRabata = mf.meConvert2Bool(rowVdp["UnosRabata"].ToString());
                    xDaLiBrisemStavkeKodDeazuriranja = mf.meConvert2Bool(rowVdp["DaLiBrisemStavkeKodDeazuriranja"].ToString());
                    xDaLiSeFakturiseKupcu = mf.meConvert2Bool(rowVdp["DaLiSeFakturiseKupcu"].ToString());
                    xDaLiZaProfakturu = mf.meConvert2Bool(rowVdp["DaLiZaProfakturu"].ToString());
                    xDaLiUnosCena = mf.meConvert2Bool(rowVdp["DaLiUnosCena"].ToString());
                    xDaLiUticeNaLager = mf.meConvert2Bool(rowVdp["DaLiUticeNaLager"].ToString());
                    xDaLiKontrolaZaliha = mf.meConvert2Bool(rowVdp["DaLiKontrolaZaliha"].ToString());
                    xDaLiPrekucavamVP = mf.meConvert2Bool(rowVdp["DaLiPrekucavamVP"].ToString());
                    xDaLiPrekucavamMP = mf.meConvert2Bool(rowVdp["DaLiPrekucavamMP"].ToString());
                    xDaLiDokumentProdaje = mf.meConvert2Bool(rowVdp["DaLiDokumentProdaje"].ToString());                    
                    xDaLiDokumentNabavke = mf.meConvert2Bool(rowVdp["DaLiDokumentNabavke"].ToString());
                    xFk_DokumentPovracajaStorno = mf.meConvert2Int32(rowVdp["Fk_DokumentPovracajaStorno"].ToString());
                    xFk_VrstaDokumentaTipObjekta = mf.meConvert2Int32(rowVdp["Fk_VrstaDokumentaTipObjekta"].ToString());
        	        xfk_st_22 = mf.meConvert2Int32(rowVdp["fk_st_22"].ToString() );
	                xdaliprekucavamporez = mf.meConvert2Bool(rowVdp["daliprekucavamporez"].ToString() );
	                xDaliUnosUValuti = mf.meConvert2Bool(rowVdp["DaliUnosUValuti"].ToString() );
	                xDa_Li_Veza_Nalog_Utovar = mf.meConvert2Bool(rowVdp["Da_Li_Veza_Nalog_Utovar"].ToString() );
	                xDatumCenaPovracajaPrompt = mf.meConvert2Int32(rowVdp["DatumCenaPovracajaPrompt"].ToString() );
	                xDaLiRucniUnosVezaDok = mf.meConvert2Bool(rowVdp["DaLiRucniUnosVezaDok"].ToString() );
                    // Unlike the other DaLi flags, this value goes through the integer conversion,
                    // so callers compare it with a number, not with true or false.
                    xDaLiUnosVrednosti = mf.meConvert2Int32(rowVdp["DaLiUnosVrednosti"].ToString());
                }
            }
            catch (System.Exception tmpError)
            {
                // Only displays the error; the object stays partly filled if the failure happened
                // during the mapping.
                System.Windows.Forms.MessageBox.Show(tmpError.Message);
            }

        }

        /// <summary>
        /// Turns a one-character string into that character; Convert.ToChar(string) throws for
        /// null, empty or longer input, and the empty catch then leaves the space. For example, "D"
        /// gives 'D', "" gives ' ' and "DA" gives ' '.
        /// </summary>
        private char meConvert2Char(string cText)
        {
            char cValueToConvert = Convert.ToChar(" ");
            try
            {
                cValueToConvert = Convert.ToChar(cText);
            }
            catch
            {
            }
            return cValueToConvert;
        }

        /// <summary>
        /// Every property here only reads its backing field; the values are fixed by the last
        /// SetVrstaDokumentPodaci or AnulirajVrstaDokumentPodaci call.
        /// </summary>
        public int Id
        {
            get { return xId; }
        }

	    public int Sifra_Dokumenta
        {
            get { return xSifra_Dokumenta; }
        }

        public int Fk_ST_42
        {
            get { return xFk_ST_42; }
        }

        public string Naziv_Fk_ST_42
        {
            get { return xNaziv_Fk_ST_42; }
        }

        public string Sifra_Alfa
        {
            get { return xSifra_Alfa; }
        }

        public int Fk_VrstaDokument
        {
            get { return xFk_VrstaDokument; }
        }

        public string Naziv_Dokumenta
        {
            get { return xNaziv_Dokumenta; }
        }

        public string Skraceni_Naziv_Dokumenta
        {
            get { return xSkraceni_Naziv_Dokumenta; }
        }

        public int Jezik_id
        {
            get { return xJezik_id; }
        }

        /// <summary>
        /// Exposed as an integer, not a bool, so any nonzero value coming from the converter passes
        /// through unchanged.
        /// </summary>
        public int Dali_default
        {
            get { return xDali_default; }
        }

        public int def_fk_st_28_1
        {
            get { return xdef_fk_st_28_1; }
        }

        public string naziv_def_fk_st_28_1
        {
            get { return xnaziv_def_fk_st_28_1; }
        }

        public int Def_Fk_Id_Nosioc_1
        {
            get { return xDef_Fk_Id_Nosioc_1; }
        }

        public int Sifra_Fk_Id_Nosioc_1
        {
            get { return xSifra_Fk_Id_Nosioc_1; }
        }

        public string Naziv_Fk_Id_Nosioc_1
        {
            get { return xNaziv_Fk_Id_Nosioc_1; }
        }

        public int Def_Fk_St_28_2
        {
            get { return xDef_Fk_St_28_2; }
        }

        public int Def_Fk_Id_Nosioc_2
        {
            get { return xDef_Fk_Id_Nosioc_2; }
        }

        public int Sifra_Fk_Id_Nosioc_2
        {
            get { return xSifra_Fk_Id_Nosioc_2; }
        }

        public string Naziv_Fk_Id_Nosioc_2
        {
            get { return xNaziv_Fk_Id_Nosioc_2; }
        }

        public string Kalkulativni_elementi
        {
            get { return xKalkulativni_elementi; }
        }

        public int NosiocZaliha1_Prompt
        {
            get { return xNosiocZaliha1_Prompt; }
        }

        public int NosiocZaliha2_Prompt
        {
            get { return xNosiocZaliha2_Prompt; }
        }

        public int Radnik1_Prompt
        {
            get { return xRadnik1_Prompt; }
        }

        public int Radnik2_Prompt
        {
            get { return xRadnik2_Prompt; }
        }

        public int Radnik3_Prompt
        {
            get { return xRadnik3_Prompt; }
        }

        public int BrojDostavnice_Prompt
        {
            get { return xBrojDostavnice_Prompt; }
        }

        public int DatumDostavnice_Prompt
        {
            get { return xDatumDostavnice_Prompt; }
        }

        public int BrojIzjave_Prompt
        {
            get { return xBrojIzjave_Prompt; }
        }

        public int DatumIzjave_Prompt
        {
            get { return xDatumIzjave_Prompt; }
        }

        public int NalogProizvodnja_Prompt
        {
            get { return xNalogProizvodnja_Prompt; }
        }

        public int NalogServis_Prompt
        {
            get { return xNalogServis_Prompt; }
        }

        public int Fk_Veza_dok1
        {
            get { return xFk_Veza_dok1; }
        }

        public int FK_Veza_dok2
        {
            get { return xFK_Veza_dok2; }
        }

        /// <summary>
        /// A space in any of the four sign or direction properties means the column was empty,
        /// null, longer than one character, or that no row was loaded.
        /// </summary>
        public char ZnakPromene1
        {
            get { return xZnakPromene1; }
        }

        public char SmerPromene1
        {
            get { return xSmerPromene1; }
        }

        public char ZnakPromene2
        {
            get { return xZnakPromene2; }
        }

        public char SmerPromene2
        {
            get { return xSmerPromene2; }
        }

        public int fk_VrstaNaloga
        {
            get { return xfk_VrstaNaloga; }
        }

        public bool unosi_komentar
        {
            get { return xunosi_komentar; }
        }

        public int DatumValute_Prompt
        {
            get { return xDatumValute_Prompt; }
        }

        public bool UnosiSe
        {
            get { return xUnosiSe; }
        }

        public bool NikadAktivan
        {
            get { return xNikadAktivan; }
        }

        public bool UnosRabata
        {
            get { return xUnosRabata; }
        }

        public bool DaLiBrisemStavkeKodDeazuriranja
        {
            get { return xDaLiBrisemStavkeKodDeazuriranja; }
        }

        public bool DaLiSeFakturiseKupcu
        {
            get { return xDaLiSeFakturiseKupcu; }
        }

        public bool DaLiZaProfakturu
        {
            get { return xDaLiZaProfakturu; }
        }

        public bool DaLiUnosCena
        {
            get { return xDaLiUnosCena; }
        }

        public bool DaLiUticeNaLager
        {
            get { return xDaLiUticeNaLager; }
        }

        public bool DaLiKontrolaZaliha
        {
            get { return xDaLiKontrolaZaliha; }
        }

        public bool DaLiPrekucavamVP
        {
            get { return xDaLiPrekucavamVP; }
        }

        public bool DaLiPrekucavamMP
        {
            get { return xDaLiPrekucavamMP; }
        }

        public bool DaLiDokumentProdaje
        {
            get { return xDaLiDokumentProdaje; }
        }

        public bool DaLiDokumentNabavke
        {
            get { return xDaLiDokumentNabavke; }
        }

        public int Fk_DokumentPovracajaStorno
        {
            get { return xFk_DokumentPovracajaStorno; }
        }

        public int Fk_VrstaDokumentaTipObjekta
        {
            get { return xFk_VrstaDokumentaTipObjekta; }
        }

        /// <summary>
        /// Kept as an integer from the fk_st_22 column; 0 means either that value or that nothing
        /// was loaded, since both look the same.
        /// </summary>
        public int fk_st_22
        {
            get { return xfk_st_22; }
        }

        public bool daliprekucavamporez
        {
            get { return xdaliprekucavamporez; }
        }

	    public bool DaliUnosUValuti
        {
            get { return xDaliUnosUValuti; }
        }

	    public bool Da_Li_Veza_Nalog_Utovar
        {
            get { return xDa_Li_Veza_Nalog_Utovar; }
        }

	    public int DatumCenaPovracajaPrompt
        {
            get { return xDatumCenaPovracajaPrompt; }
        }

	    public bool DaLiRucniUnosVezaDok
        {
            get { return xDaLiRucniUnosVezaDok; }
        }

	    public int DaLiUnosVrednosti
        {
            get { return xDaLiUnosVrednosti; }
        }

        /// <summary>
        /// Gives the raw row last loaded, so callers can read columns this class does not copy; it
        /// is null whenever the typed properties hold only defaults because no row was found.
        /// </summary>
        public System.Data.DataRow CurrentRowVrstaDokument
        {
            get { return xCurrentRowVrstaDokument;}
        }
        #endregion

    }

}
