using System;
using Albeno.Windows.Controls;
using Albeno.Windows.Controls.GalromexDialogs;
using System.Data;
using System.Data.SqlClient;


namespace AltaZo.Util
{
    /// <summary>
    /// Klasa koja setuje podatke u objekat tipa OpstiPodaci. Po potrebi se izvrsava upit i setuju se lokalne privatne promenljive koje cine osnovu objekta tipa OpstiPodaci
    /// </summary>
    public class SetujOpstePodatke : AltaZo.Misc.OpstiPodaci
    {
        #region Lokalne promenljive

        /// <summary>
        /// An empty KojaTabela makes every lookup stop with message 409 instead of running the
        /// procedure, so a table must be set before SetOpstiPodaci runs.
        /// </summary>
        private string KojaTabela = string.Empty;
        //sp name
        private string KojaSp = "sp_VratiRS";

        //Bitne promenljive lokalne
        private int FkSt195 = 1062;
        private int FkStSt = 0;

        //Ovaj za convert funkcije se koristi
        private EpConvert ec = new EpConvert();
        #endregion

        #region Constructor

        public SetujOpstePodatke()
        {
            
        }

        #endregion

        #region Metode

        /// <summary>
        /// Anulira lokalne promenljive
        /// </summary>
        private void AnulirajParametre()
        {
            KojaTabela = string.Empty;
            KojaSp = "sp_VratiRS";
            FkSt195 = 1062;
            FkStSt = 0;

        }

        /// <summary>
        /// Funkcija koja setuje parametre posle svakog izvrsavanja uzvraca anulira sve promenljive 
        /// </summary>
        /// <param name="kojaTabela"></param>
        /// <param name="kojaSp"></param>
        /// <param name="fk_St_195"></param>
        public void SetObjectParameters(string kojaTabela, string kojaSp, int fk_St_195)
        {
            AnulirajParametre();

            try
            {
                KojaTabela = kojaTabela;
                KojaSp = kojaSp;
                FkSt195 = fk_St_195;

            }
            catch
            {

            }
        }

        /// <summary>
        /// Classa pomocu koje se punu izvesne promenljive u objektu
        /// </summary>
        /// <param name="sifra_nvar"></param>
        public void SetOpstiPodaci(string sifra_nvar)
        {
            SetObjectParameters(KojaTabela, KojaSp, FkSt195);
            SetujObjekat(sifra_nvar, null, null);
        }
        /// <summary>
        /// Classa pomocu koje se punu izvesne promenljive u objektu
        /// </summary>
        /// <param name="sifra_nvar"></param>
        public void SetOpstiPodaci(string sifra_nvar, string kojaTabela)
        {
            SetObjectParameters(kojaTabela, KojaSp, FkSt195);
            SetujObjekat(sifra_nvar, null, null);
        }
        //za stanicu
        public void SetOpstiPodaci(string sifra_nvar, string kojaTabela, int fkStSt, int fk_St_195)
        {
            SetObjectParameters(kojaTabela, KojaSp, fk_St_195);

            FkStSt = fkStSt;

            SetujObjekat(sifra_nvar, null, null);
        }

        /// <summary>
        /// Dorada 29.03
        /// </summary>
        /// <param name="sifra_nvar"></param>
        /// <param name="kojaTabela"></param>
        public void SetOpstiPodaci(string sifra_nvar, string kojaTabela, string kojaProcedura)
        {      
            SetujObjekat(sifra_nvar, kojaTabela, kojaProcedura);
        }

        /// <summary>
        /// Funkcija prosledjuje podatke SQL serveru
        /// </summary>
        /// <param name="sifra"></param>
        private void SetujObjekat(string sifra, string kojaTabela, string kojaProcedura)
        {
            //Anuliram lokalne promenljive
            AnulirajOpstePodatke();
            
            // This tests the stored field, not the kojaTabela argument, so passing a table name
            // alone is not enough.
            if (KojaTabela != string.Empty)
            {
                try
                {
                    //Neophodno je brisati SP bez dbo., jer me ispisuje warning a on radi svejedno
                    AltaZo.Data.EpDataClient ttb = new Data.EpDataClient(BazneKlase.Setuj.pConnectionString);
                    ttb.Parameters.Add("@Sifra_Preduzeca", System.Data.SqlDbType.Int).Value = Albeno.Init.AktivnoPreduzece.Sifra;
                    ttb.Parameters.Add("@jezik_id", SqlDbType.Int).Value = Albeno.Init.AktivanJezik.ID;
                    // The user ID is sent as text into an Int parameter, and the provider converts
                    // it.
                    ttb.Parameters.Add("@Kor_Id", SqlDbType.Int).Value = Albeno.Init.AktivanKorisnik.ID.ToString();
                    ttb.Parameters.Add("@sifra_nvar", System.Data.SqlDbType.NVarChar).Value = sifra;
                    //Dorada 29.03
                    ttb.Parameters.Add("@KojaTabela", System.Data.SqlDbType.NVarChar).Value = kojaTabela ?? KojaTabela ;
                    ttb.Parameters.Add("@FkStSt", System.Data.SqlDbType.Int).Value = FkStSt;
                    ttb.Parameters.Add("@Fk_St_195", System.Data.SqlDbType.Int).Value = FkSt195;

                    //Dorada 29.03
                    AltaZo.Data.EpDataReader isp = ttb.ExecuteReader(kojaProcedura ?? KojaSp);

                    if (!isp.IsError)
                    {
                        if (!isp.NemaPodataka)
                        {
                            //Setovanje podataka
                            PkId = ec.Convert2Int32(isp.Fields[0].ToString());
                            Sifra = ec.Convert2Int32(isp.Fields[1].ToString());
                            SifraAlfa = isp.Fields[2].ToString().TrimEnd();
                            Naziv = isp.Fields[3].ToString().TrimEnd();
                            NazivSkr = isp.Fields[4].ToString().TrimEnd();
                            NekiValue = isp.Fields[5].ToString().TrimEnd();
                        }                                                    
                    }
                }
                catch (Exception ex)
                {
                    PorukaDlg.PrikaziGresku(ex.Message);
                }
            }
            else
            {
                PorukaDlg.PrikaziGresku(BazneKlase.BazneFunkcije.dajTextPoruke("409"));
            }
        }


        //metoda za citanje podataka iz Gurmanove baze i punjenje u softver

        //metoda koja puni podatke iz Gurmanove baze.
        /// <summary>
        /// Dorada 29.03
        /// </summary>
        /// <param name="sifra_nvar"></param>
        /// <param name="kojaTabela"></param>
        public void SetOpstiPodaciAlbevik(string sifra_nvar, string kojaTabela, string kojaProcedura)
        {
            SetujObjekatAlbevik(sifra_nvar, kojaTabela, kojaProcedura);
        }

        /// <summary>
        /// Works like SetujObjekat, but the procedure name is prefixed with the partner database
        /// name and ".dbo.", and the customer ID replaces the company code.
        /// </summary>
        private void SetujObjekatAlbevik(string sifra, string kojaTabela, string kojaProcedura)
        {
            //Anuliram lokalne promenljive
            AnulirajOpstePodatke();

            if (KojaTabela != String.Empty)
            {
                try
                {
                    // A procedure given here is prefixed now. When none is given, the fallback on
                    // the ExecuteReader line adds the same prefix to KojaSp.
                    if (kojaProcedura != null)
                        kojaProcedura = Albeno.Init.AktivnoPreduzece.Partner.ASP_NazivAlbevikBazeSaZagradama + ".dbo." + kojaProcedura;
                    //Neophodno je brisati SP bez dbo., jer me ispisuje warning a on radi svejedno
                    AltaZo.Data.EpDataClient ttb = new Data.EpDataClient(BazneKlase.Setuj.pConnectionString);
                    ttb.Parameters.Add("@FK_Customer", SqlDbType.Int).Value = Albeno.Init.AktivnoPreduzece.Partner.ASP_ID_Customer;
                    ttb.Parameters.Add("@jezik_id", SqlDbType.Int).Value = Albeno.Init.AktivanJezik.ID;
                    ttb.Parameters.Add("@Kor_Id", SqlDbType.Int).Value = Albeno.Init.AktivanKorisnik.ID.ToString();
                    ttb.Parameters.Add("@sifra_nvar", System.Data.SqlDbType.NVarChar).Value = sifra;
                    ttb.Parameters.Add("@KojaTabela", System.Data.SqlDbType.NVarChar).Value = kojaTabela ?? KojaTabela;
                    ttb.Parameters.Add("@FkStSt", System.Data.SqlDbType.Int).Value = FkStSt;
                    ttb.Parameters.Add("@Fk_St_195", System.Data.SqlDbType.Int).Value = FkSt195;

                    AltaZo.Data.EpDataReader isp = ttb.ExecuteReader(kojaProcedura ?? Albeno.Init.AktivnoPreduzece.Partner.ASP_NazivAlbevikBazeSaZagradama + ".dbo." + KojaSp);

                    if (!isp.IsError)
                    {
                        if (!isp.NemaPodataka)
                        {
                            //Setovanje podataka
                            PkId = ec.Convert2Int32(isp.Fields[0].ToString());
                            Sifra = ec.Convert2Int32(isp.Fields[1].ToString());
                            SifraAlfa = isp.Fields[2].ToString().TrimEnd();
                            Naziv = isp.Fields[3].ToString().TrimEnd();
                            NazivSkr = isp.Fields[4].ToString().TrimEnd();
                            NekiValue = isp.Fields[5].ToString().TrimEnd();
                        }
                    }
                }
                catch (Exception ex)
                {
                    PorukaDlg.PrikaziGresku(ex.Message);
                }
            }
            else
            {
                PorukaDlg.PrikaziGresku(BazneKlase.BazneFunkcije.dajTextPoruke("409"));
            }
        }

        #endregion
    }
}
