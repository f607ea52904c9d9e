/*
 * Resolves a POPDV analytic entry, given as a type code and an id, into the document it points to,
 * and opens that document's form. CallIWIN32_POPDV.ShowForm casts the code to POPDVAnalitikaType,
 * builds a POPDVAnalitika and hands it on through the interface the target form needs. The
 * POPDVAnalitika constructor runs a stored procedure with the code and the id. It fills only the
 * property group of its own branch, and the other properties stay zero. Every lookup and form
 * launch swallows exceptions, so a failure leaves default values or shows no form.
 */
using BazneKlase;
using BibliotekaKlasa;
using AltaZo.Data;
using Albeno.Init;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace AltaZo.Misc
{
    #region POPDV konkretne klase
    /// <summary>
    /// Row shape read by GetRobno; an instance made when no row is read keeps all members at zero.
    /// </summary>
    public class POPDVRobno : IPOPDVRobno
    {
        public int Fk_st_28_1 { set; get; }
        public int Fk_Id_fk_st_28_1 { set; get; }
        public int FK_ST_42 { set; get; }
        public int Fk_VrstaDokument { set; get; }
        public long Broj_Dokumenta { set; get; }
        public long ID { set; get; }
    }

    public class POPDVFaru : IPOPDVFaru
    {
        public int Fk_St_217 { set; get; }
        public long BrojFakture { set; get; }
    }

    public class POPDVOstalo : IPOPDVOstalo
    {
        public long ID { set; get; }
    }
    #endregion

    /// <summary>
    /// Implements all three result interfaces so one object can be passed as whichever one the
    /// caller's branch needs. Which properties hold data depends on the type passed to the
    /// constructor.
    /// </summary>
    public class POPDVAnalitika : IPOPDVAnalitika, IPOPDVRobno, IPOPDVFaru, IPOPDVOstalo
    {
        private const string SP = "sp_VratiPOPDV_Analitika_parametar";
        private POPDVAnalitikaType fk_st_645;
        private long fk_id; 

        internal POPDVAnalitika(int FK_ST_645, long FK_ID)
        {
            // Both fields must be set before the branch below, because each Get method calls
            // GetDataAll, which sends them as the procedure's parameters.
            this.fk_st_645 = (POPDVAnalitikaType)FK_ST_645;
            this.fk_id = FK_ID;

            if (fk_st_645 == POPDVAnalitikaType.Robno || fk_st_645 == POPDVAnalitikaType.LikvidaturaDokumenataRobno)
            {
                IPOPDVRobno robno = GetRobno();
                Fk_st_28_1 = robno.Fk_st_28_1;
                Fk_Id_fk_st_28_1 = robno.Fk_Id_fk_st_28_1;
                FK_ST_42 = robno.FK_ST_42;
                Fk_VrstaDokument = robno.Fk_VrstaDokument;
                Broj_Dokumenta = robno.Broj_Dokumenta;
                // ID comes from the constructor's id, not from the result row, so Dok6 later
                // receives the same id that was passed to ShowForm.
                ID = fk_id;
            }
            else if (fk_st_645 == POPDVAnalitikaType.Fakturisanje_Robe_Usluga || fk_st_645 == POPDVAnalitikaType.LikvidaturaDokumenataFakturisanjeRobeIUsluga)
            {
                IPOPDVFaru faru = GetFaru();
                Fk_St_217 = faru.Fk_St_217;
                BrojFakture = faru.BrojFakture;
            }
            else
            {
                // Every other type falls here, including types ShowForm never opens, and reads ID
                // from the first column of the first row.
                IPOPDVOstalo ostalo = GetOstalo();
                ID = ostalo.ID;
            }
        }

        private IPOPDVRobno GetRobno()
        {
            DataTable dt = GetDataAll();
            POPDVRobno popdvRobno = new POPDVRobno();

            try
            {
                // Only the first row is used. An empty table makes FirstOrDefault return null, and
                // the ?? then yields an all-zero object. A DBNull in any column makes Convert
                // throw, and the catch also leaves an all-zero object.
                popdvRobno = (from dtable in dt.AsEnumerable()
                              select new POPDVRobno
                              {
                                  Fk_st_28_1 = Convert.ToInt32(dtable["Fk_st_28_1"]),
                                  Fk_Id_fk_st_28_1 = Convert.ToInt32(dtable["Fk_Id_fk_st_28_1"]),
                                  FK_ST_42 = Convert.ToInt32(dtable["FK_ST_42"]),
                                  Fk_VrstaDokument = Convert.ToInt32(dtable["Fk_VrstaDokument"]),
                                  Broj_Dokumenta = Convert.ToInt64(dtable["Broj_Dokumenta"])
                              }).FirstOrDefault() ?? new POPDVRobno();
            }
            catch { popdvRobno = new POPDVRobno(); }
               
            

            return popdvRobno;
        }

        private IPOPDVFaru GetFaru()
        {
            DataTable dt = GetDataAll();
            POPDVFaru popdvFaru = new POPDVFaru();

            try
            {
                popdvFaru = (from dtable in dt.AsEnumerable()
                             select new POPDVFaru
                             {
                                 Fk_St_217 = Convert.ToInt32(dtable["Fk_St_217"]),
                                 BrojFakture = Convert.ToInt64(dtable["BrojFakture"])
                             }).FirstOrDefault() ?? new POPDVFaru();
            }
            catch { popdvFaru = new POPDVFaru(); }


            return popdvFaru;
        }

        private IPOPDVOstalo GetOstalo()
        {
            POPDVOstalo ostalo = new POPDVOstalo();
            DataTable dt = GetDataAll();

            try
            {
                ostalo = (from dtable in dt.AsEnumerable()
                          select new POPDVOstalo
                          {
                              // Reads column 0 by position rather than by name, so the procedure's
                              // first column must hold the id.
                              ID = Convert.ToInt64(dtable[0])
                          }).FirstOrDefault() ?? new POPDVOstalo();
            }
            catch { ostalo = new POPDVOstalo(); }
            

            return ostalo;
        }

        private DataTable GetDataAll()
        {
            // Each row of the array is a parameter name and its value; the type is sent as its int
            // value.
            object[,] parametri = new object[2, 2];
            parametri[0, 0] = "@FK_ID";
            parametri[0, 1] = fk_id;
            parametri[1, 0] = "@FK_ST_645";
            parametri[1, 1] = (int)fk_st_645;
            // Only the first result table is read.
            return epDataObjects.KreirajDatasetPodaci(SP, parametri).Tables[0];
        }

        public int Fk_st_28_1 { get; set; }

        public int Fk_Id_fk_st_28_1 { get; set; }

        public int FK_ST_42 { get; set; }

        public int Fk_VrstaDokument { get; set; }

        public long Broj_Dokumenta { get; set; }

        public int Fk_St_217 { get; set; }

        public long BrojFakture { get; set; }

        public long ID { get; set; }
    }

    public class CallIWIN32_POPDV
    {
        /// <summary>
        /// Used only by EvidencijaRacuna, as the owner of its modal dialog.
        /// </summary>
        private IWin32Window owner;
        private POPDVAnalitikaType POPDVAnalitikaType;

        public void ShowForm(IWin32Window owner, int FkSt645, long fk_id)
        {
            this.owner = owner;
            this.POPDVAnalitikaType = (POPDVAnalitikaType)FkSt645;

            // Each branch builds its own POPDVAnalitika, so the database is queried once per
            // ShowForm call, after the type has been checked.
            if (POPDVAnalitikaType == POPDVAnalitikaType.Robno || POPDVAnalitikaType == POPDVAnalitikaType.LikvidaturaDokumenataRobno)
            {
                IPOPDVRobno robno = new POPDVAnalitika(FkSt645, fk_id);
                // Configuration item 4838 picks the form: 1 opens Dok6 with the record ID, and any
                // other value opens Dok5 with five document fields.
                if (BazneFunkcije.GetStaticneStavkeKonfiguracijaPodatakInt(4838) == 1) //nov robni dokument
                    this.RobnoDok6(robno);
                else //stari robni dokument
                    this.RobnoDok5(robno);
            }
            else if (POPDVAnalitikaType == POPDVAnalitikaType.Fakturisanje_Robe_Usluga || POPDVAnalitikaType == POPDVAnalitikaType.LikvidaturaDokumenataFakturisanjeRobeIUsluga)
            {
                IPOPDVFaru faru = new POPDVAnalitika(FkSt645, fk_id);
                this.Faru(faru);
            }
            else
            {
                // Only these two remaining types open a form; for any other type ShowForm returns
                // without doing anything.
                if (POPDVAnalitikaType == POPDVAnalitikaType.LikvidaturaRacun)
                {
                    IPOPDVOstalo ostalo = new POPDVAnalitika(FkSt645, fk_id);
                    // Passes 0 as the transaction id, while the Likvidatura branch below passes
                    // fk_id as both the lookup key and the transaction id.
                    this.EvidencijaRacuna(ostalo, 0);
                } 
                else if(POPDVAnalitikaType == POPDVAnalitikaType.Likvidatura)
                {
                    IPOPDVOstalo ostalo = new POPDVAnalitika(FkSt645, fk_id);
                    this.EvidencijaRacuna(ostalo, fk_id);
                }                
            }
        }

        private void RobnoDok6(IPOPDVRobno robno)
        {
            try
            {
                // The form is started only when meVratiSPzaFormu returns true for its name; an
                // exception from the check or the launch is swallowed.
                if (BazneFunkcije.meVratiSPzaFormu("Dok6"))
                {
                    BazneFunkcije.bfStartujFormu(Class1.pFormaNamespace.Trim(), "Dok6", new object[]{
                             robno.ID 
                    });
                }
            }
            catch { }
        }

        private void RobnoDok5(IPOPDVRobno robno)
        {
            try
            {
                if (BazneFunkcije.meVratiSPzaFormu("Dok5"))
                {
                    // The values are passed by position, so this order (document number, the two
                    // 28_1 values, FK_ST_42, document type) must match what Dok5 expects.
                    BazneFunkcije.bfStartujFormu(Class1.pFormaNamespace.Trim(), "Dok5", new object[]{
                             robno.Broj_Dokumenta
                            ,robno.Fk_st_28_1
                            ,robno.Fk_Id_fk_st_28_1
                            ,robno.FK_ST_42
                            ,robno.Fk_VrstaDokument});
                }
            }
            catch { }
        }

        private void Faru(IPOPDVFaru faru)
        {
            try
            {
                if (BazneFunkcije.meVratiSPzaFormu("AzuFakturisanjeRobe"))
                {
                    // The invoice number goes first and the type code second, both by position.
                    BazneFunkcije.bfStartujFormu(Class1.pFormaNamespace.Trim(), "AzuFakturisanjeRobe", new object[]{
                             faru.BrojFakture
                            ,faru.Fk_St_217});
                }
            }
            catch { }
        }

        private void EvidencijaRacuna(IPOPDVOstalo ostalo, long IdTransakcije)
        {
            try
            {
                // Loads the Likvidatura assembly by name at run time and creates
                // frmLikvidaturaNova with a case-insensitive type lookup. It passes the resolved
                // ID and the transaction id as constructor arguments.
                Assembly callingAssembly = Assembly.Load("Likvidatura");
                BazneKlase.BaznaForma form = callingAssembly.CreateInstance("Likvidatura.frmLikvidaturaNova", true, BindingFlags.CreateInstance, null, new object[] { ostalo.ID, IdTransakcije }, CultureInfo.CurrentCulture, null) as BazneKlase.BaznaForma;
                // Shown modally over the owner saved by ShowForm and disposed once the dialog
                // closes. If the created object is not a BaznaForma, the cast yields null and the
                // exception that follows is swallowed by the catch.
                form.ShowDialog((IWin32Window)this.owner);
                form.Dispose();
            }
            catch { }
        }
    }
}
