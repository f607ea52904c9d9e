/*
 * For one document, looks up its organizational unit once in the constructor. Later, on request,
 * it builds the display name of the user who logged a given status on a linked document.
 * VratiPodatakRadnik returns that name only when the unit's Fk_St_28_1 equals 139, and returns an
 * empty string on any failure. TrebovanjaPodatakOrgJedinica holds the unit's id, code and type
 * value; a failed lookup yields one with all zeros rather than null.
 */
using Albeno.Init;
using AltaZo.Data;
using System.Data;

namespace AltaZo.Misc
{
    public class DokumentZavrsioTrebovanje : IDokumentStatus445
    {
        private long fkDokument;
        private TrebovanjaStatusType fk_stat_tab;
        private TrebovanjaKonkretanStatus fk_Stat_stavka;
        private TrebovanjaPodatakOrgJedinica podatak = null;

        public DokumentZavrsioTrebovanje(long fkDokument, TrebovanjaStatusType fk_stat_tab, TrebovanjaKonkretanStatus fk_Stat_stavka)
        {
            this.fkDokument = fkDokument;
            this.fk_stat_tab = fk_stat_tab;
            this.fk_Stat_stavka = fk_Stat_stavka;
            // The query runs during construction, and the lookup returns a zeroed object on
            // failure, so podatak is set to a non-null object here.
            podatak = VratiPodatakOrgJedinicaViaDokument( this.fkDokument);
        }

        public string VratiPodatakRadnik()
        {
            string returnResult = string.Empty;
            try
            {
                if (podatak == null)
                    return returnResult;

                // Any other type value, including the 0 from a failed lookup, gives an empty
                // result without running the query.
                if (podatak.Fk_St_28_1 != 139)
                    return returnResult;


                // Starts from the document's linked document (fk_veza_dok1) and keeps its active
                // status log entries that match the given status table and item. It names the user
                // in K_Upd as "worker first last (app-user first last)" in the active language,
                // and only for document types whose set configuration is active with Fk_St_176
                // 2734.
                string sql = @"select ISNULL(N.Ime,'') + ' ' + ISNULL(N.Prezime,'') + ' (' + ISNULL(SA.Ime,'') + ' ' + ISNULL(SA.Prezime,'') + ')' as Kontrolisao from galromex.dbo.rt_Dokument_2 RT2 
inner join Galromex.dbo.rt_dokument R on R.Pk_Id = RT2.Fk_dokument 
inner join galromex.dbo.r_VrstaDokumentSetKonfiguracija RDSK on RDSK.Fk_VrstaDokumentSet = R.Fk_VrstaDokument AND RDSK.neaktivnost = 0 AND RDSK.Fk_St_176 = 2734 
inner join galromex.dbo.rt_DokumentStatTabelaLog DSSTL on DSSTL.Fk_Dokument = RT2.fk_veza_dok1 
inner join galromex.dbo.s_KorisnikApl SA on SA.Pk_Id = DSSTL.K_Upd 
inner join galromex.dbo.m_Radnik_u N on N.Fk_Radnik = SA.Fk_Radnik 
where DSSTL.Neaktivnost = 0 AND N.Jezik_Id = {0} and DSSTL.Fk_Stat_tab = {1} AND DSSTL.Fk_Stat_stavka = {2} AND RT2.Fk_Dokument = {3}";

                // The four placeholders are filled in order with the language ID, the two enum
                // values as ints and the document ID. If the call returns null, ToString below
                // throws and the catch gives an empty string.
                object tmpResult = epDataObjects.VratiPodatakExecuteText(string.Format(sql, AktivanJezik.ID, (int)fk_stat_tab, (int)fk_Stat_stavka, this.fkDokument));

                returnResult = tmpResult.ToString();
            }
            catch
            {
                returnResult = string.Empty;
            }
            return returnResult;
        }


        private TrebovanjaPodatakOrgJedinica VratiPodatakOrgJedinicaViaDokument(long fkDokument)
        {
            // Columns are read by position: 0 is the unit id, 1 the code and 2 the type value.
            string sqlText = @"select fk_Id_fk_st_28_1, Sifra, fk_st_28_1 from galromex.dbo.rt_dokument_2 R2 inner join galromex.dbo.m_OrgJedinica OJ on OJ.Pk_Id = R2.fk_Id_fk_st_28_1 where R2.Fk_dokument = {0}";
            TrebovanjaPodatakOrgJedinica result;
            try
            {
                System.Data.DataTable tmpResult = epDataObjects.VratiTableExecuteText(string.Format(sqlText, fkDokument));
                result =
                    new TrebovanjaPodatakOrgJedinica();
                // An empty table throws on Rows[0], and the catch returns a zeroed object.
                result.Fk_OrgJedinica = Konverter.KonvertujObjekatInt(tmpResult.Rows[0][0]);
                result.Sifra_OrgJedinica = Konverter.KonvertujObjekatInt(tmpResult.Rows[0][1]);
                result.Fk_St_28_1 = Konverter.KonvertujObjekatInt(tmpResult.Rows[0][2]);
            }
            catch { result = new TrebovanjaPodatakOrgJedinica(); }


            return result;
        }


        public TrebovanjaPodatakOrgJedinica GetTrebovanjaPodatakOrgJedinica
        {
            get { return this.podatak; }
        }

    }


    /// <summary>
    /// A plain holder whose constructor sets all three values to 0; callers see these zeros when
    /// the lookup failed.
    /// </summary>
    public class TrebovanjaPodatakOrgJedinica
    {
        public TrebovanjaPodatakOrgJedinica()
        {
            Fk_OrgJedinica = 0;
            Sifra_OrgJedinica = 0;
            Fk_St_28_1 = 0;
        }

        private int fk_OrgJedinica;
        private int sifra_OrgJedinica;
        private int fk_st_28_1;

        public int Fk_OrgJedinica
        {
            get { return this.fk_OrgJedinica; }
            set { this.fk_OrgJedinica = value; }
        }
        public int Sifra_OrgJedinica
        {
            get { return this.sifra_OrgJedinica; }
            set { this.sifra_OrgJedinica = value; }
        }
        public int Fk_St_28_1
        {
            get { return fk_st_28_1; }
            set { this.fk_st_28_1 = value; }
        }
    }
}
