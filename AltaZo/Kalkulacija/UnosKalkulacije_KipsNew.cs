/*
 * Drives a calculation-entry screen for one article. meStartujKalkulaciju raises the load event,
 * then meNapuniDataSet runs a stored procedure and turns each returned row into a KalElement plus
 * one field control; the fields are added to gbKalkulacija and handed, with the elements, to
 * EpJava. meSrediNaziveObjekata then fills the price, rate, quantity and date labels from
 * EpProperties. Two side panels show a current and a proposed calculation, each loaded through its
 * own DataClient, and the two image buttons copy those values back into the fields by matching
 * ordinal. SetTipCenovnika picks one of three price-list kinds, which sets the captions and hides
 * the proposal for the central kind.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AltaZo.Kalkulacija;
using AltaZo.Kalkulacija.Events;


namespace AltaZo.Kalkulacija
{
    public partial class UnosKalkulacije_KipsNew : AltaZo.Kalkulacija.Base.BaseUnosKalkulacije
    {
        /// <summary>
        /// Elements of the current calculation, filled by GetPrikazTekuceKalkulacije. It is null
        /// until that call succeeds, and butTrenutna_Click iterates it, so that button needs it
        /// loaded first.
        /// </summary>
        public EpKalElCollection EpKalkElPTK = null;
        
        /// <summary>
        /// Must be assigned by the caller before GetPrikazTekuceKalkulacije runs; it starts as null
        /// and that method uses it without a null check.
        /// </summary>
        public DataClient dcPTK = null;
        /// <summary>
        /// Elements of the proposed calculation, filled by GetPrikazPredlogaKalkulacije and read by
        /// butPredlog_Click; null until loaded.
        /// </summary>
        public EpKalElCollection EpKalkElPPK = null;
        
        /// <summary>
        /// Client for the proposal procedure; like dcPTK it must be set from outside before
        /// GetPrikazPredlogaKalkulacije runs.
        /// </summary>
        public DataClient dcPPK = null;

        /// <summary>
        /// Price-list kind flags, set only by SetTipCenovnika. After a call with 0, 1 or 2 exactly
        /// one is true; before any call all three are false. CentralniC also stops the proposal
        /// from being loaded or drawn.
        /// </summary>
        bool CentralniC = false;
        bool LokalniC =   false;
        bool OsnovniC =   false;

        /// <summary>
        /// The base constructor runs first and then the designer layout; no data is read until
        /// meStartujKalkulaciju is called.
        /// </summary>
        public UnosKalkulacije_KipsNew():base()
        {
            
            InitializeComponent();
        }


        /// <summary>
        /// Does nothing in design mode. Otherwise it loads the data, shows the fields, fills the
        /// labels, sets the focus and finally docks the control to fill its parent. All steps after
        /// the load are skipped when meNapuniDataSet returns false.
        /// </summary>
        public override void meStartujKalkulaciju()
        {
           
            if (!this.DesignMode)
            {
                // The load event is raised before any query, so its handlers see EpProperties
                // before meNapuniDataSet reads the procedure name, rate and quantity from it.
                EpKalkulacijaLoadEventArgs epKlE = new EpKalkulacijaLoadEventArgs(EpProperties);
                OnEpKalkulacijaLoad(epKlE);

                // On a failed or throwing load the control gets no fields and is neither docked
                // nor brought to front.
                if (meNapuniDataSet())
                {
                    // Every element row produced exactly one field, hidden rows included, so when
                    // the panel held no controls before, the control order here matches the
                    // element indices.
                    foreach (KalElementObject koKalk in EpPoljaKalkulacije)
                    {
                        koKalk.Visible = true;
                        gbKalkulacija.Controls.Add(koKalk);
                    }

                    // Labels are filled only after the fields exist, because unchecking
                    // chkVrednosti in there raises mechkVrednosti, which walks EpPoljaKalkulacije.
                    meSrediNaziveObjekata();
                    // EpJava gets the field and element collections that were just built, after
                    // the fields were added to the panel.
                    EpJavaVS = new EpJava(EpPoljaKalkulacije, EpKalkulativniElementi);

                    this.Invalidate(true);

                    // Focus target defaults to the first control when no entry field is found.
                    int poSelektovaj = 0;
                    try
                    {
                        // Each control is cast to KalElementObject. A control of another type
                        // before the first match throws; the message is shown and poSelektovaj
                        // stays 0.
                        foreach (Control ctrl in gbKalkulacija.Controls)
                        {
                            if (((KalElementObject)ctrl).KalkEl.Da_Li_Se_unosi == true)
                            {
                                // EpKalkElIndex is the element's position in
                                // EpKalkulativniElementi, used below as a position in
                                // gbKalkulacija.Controls.
                                poSelektovaj = ((KalElementObject)ctrl).EpKalkElIndex;
                                break;
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message);
                    }

                    // Guards against an empty result set, where indexing Controls[poSelektovaj]
                    // would throw.
                    if (gbKalkulacija.Controls.Count > 0)
                    {
                        // The field is made active, then SelectNextControl forward from it moves
                        // the focus on to the next tab-stop control after it, wrapping at the end.
                        this.FindForm().ActiveControl = gbKalkulacija.Controls[poSelektovaj];
                        gbKalkulacija.SelectNextControl(
                         gbKalkulacija.Controls[poSelektovaj],
                         true/* true forward; false backward*/,
                         true,/*tabStop */
                         true, /*nested*/
                         true);/*wrapped*/
                    }

                    // Only after a successful load is the control brought forward, set to fill its
                    // parent and shown.
                    this.BringToFront();
                    this.Dock = DockStyle.Fill;
                    this.Visible = true;
                    
                }
            }
        }

        /// <summary>
        /// Rereads only the elements, not the fields, by running the configured procedure on dc. It
        /// returns the new collection, or null when the result reports an error, carries no object,
        /// or the call throws.
        /// </summary>
        public override EpKalElCollection DajPoslednjuKalkulaciju()
        {

            bool moze = true;
            try
            {

                // No derive-parameters event is raised here before the query, unlike in
                // meNapuniDataSet.
                dc.Type = CommandType.StoredProcedure;
                // EpPoEanu selects the EAN-based procedure name instead of the default one.
                dc.Text = EpProperties.EpPoEanu == false ? EpProperties.EpKojaStorProcedura : EpProperties.EpKojaStorProceduraEan;

                DataSet ds2 = dc.ExecuteQuery();
                // The client's result wraps the real System.Data.DataSet in Object. IsError must
                // be false and Object non-null before it is unwrapped.
                if (ds2.IsError == false && ds2.Object != null)
                {
                    this.EpKalkulativniElementi = null;
                    this.EpKalkulativniElementi = new EpKalElCollection();

                    System.Data.DataSet ds1 = (System.Data.DataSet)ds2.Object;
                    // When a second table is present, the first row holds the calculation record
                    // key in column 0 and its date in column 1. A second table with no rows throws
                    // on Rows[0] and ends in the catch.
                    if (ds1.Tables.Count >1) {
                        EpKalkulativniElementi.FkSlogaKalkulacije = Util.meConvert2Int32(ds1.Tables[1].Rows[0][0].ToString());
                        EpKalkulativniElementi.DatumSlogaKalkulacije = Util.meConvert2DateTime(ds1.Tables[1].Rows[0][1].ToString());
                       }

                    
                    KalElement koKEl; 
                    // Columns 1 to 27 map one to one onto KalElement properties, and column 0 is
                    // not read. Each value passes through ToString and a Util converter, so a
                    // DBNull value arrives as an empty string.
                    foreach (DataRow row in ds1.Tables[0].Rows)
                    {
                        koKEl = new KalElement();
                        koKEl.Id = Util.meConvert2Int32(row.ItemArray.GetValue(1).ToString());
                        koKEl.Fk_VrstaDokumentSet = Util.meConvert2Int32(row.ItemArray.GetValue(2).ToString());
                        koKEl.Redni_Broj_KalEle = Util.meConvert2Int16(row.ItemArray.GetValue(3).ToString());
                        koKEl.Fk_St_43 = Util.meConvert2Int32(row.ItemArray.GetValue(4).ToString());
                        koKEl.NazivFk_St_43 = row.ItemArray.GetValue(5).ToString();
                        koKEl.Da_Li_Se_Prikazuje = Util.meConvert2Bool(row.ItemArray.GetValue(6).ToString());
                        koKEl.Duzina_Polja = Util.meConvert2Int16(row.ItemArray.GetValue(7).ToString());
                        koKEl.Duzina_Decimala = Util.meConvert2Int16(row.ItemArray.GetValue(8).ToString());
                        koKEl.Zaokruzenje_Na = Util.meConvert2Int16(row.ItemArray.GetValue(9).ToString());
                        koKEl.Da_Li_Obavezno_Polje = Util.meConvert2Bool(row.ItemArray.GetValue(10).ToString());
                        koKEl.Da_Li_Se_unosi = Util.meConvert2Bool(row.ItemArray.GetValue(11).ToString());
                        koKEl.Default_Vrednost = Util.meConvert2Decimal(row.ItemArray.GetValue(12).ToString());
                        koKEl.Procedura_Def_Vred = row.ItemArray.GetValue(13).ToString();
                        koKEl.Procedura_Vraca_Vrednost = row.ItemArray.GetValue(14).ToString();
                        koKEl.Procedura_Browse = row.ItemArray.GetValue(15).ToString();
                        koKEl.If_Polje = row.ItemArray.GetValue(16).ToString();
                        koKEl.If_Operator = row.ItemArray.GetValue(17).ToString();
                        koKEl.If_Uslov = row.ItemArray.GetValue(18).ToString();
                        koKEl.If_Then = row.ItemArray.GetValue(19).ToString();
                        koKEl.If_Else = row.ItemArray.GetValue(20).ToString();
                        koKEl.Formula = row.ItemArray.GetValue(21).ToString();
                        koKEl.SkrNazivFk_St_43 = row.ItemArray.GetValue(22).ToString();
                        koKEl.Vrednost = Util.meConvert2Decimal(row.ItemArray.GetValue(23).ToString());
                        koKEl.PROCENAT = row.ItemArray.GetValue(24).ToString();
                        koKEl.DaliMozeNegativno = Util.meConvert2Bool(row.ItemArray.GetValue(25).ToString());
                        koKEl.OpsegOd = Util.meConvert2Decimal(row.ItemArray.GetValue(26).ToString());
                        koKEl.OpsegDo = Util.meConvert2Decimal(row.ItemArray.GetValue(27).ToString());
                        
                        // The loaded value is kept as the old value. The running state EpKalElNow
                        // starts from it, together with the rate and the quantity from
                        // EpProperties.
                        koKEl.OldValueVrednost = koKEl.Vrednost;

                        koKEl.EpKalElNow.EpKurs = this.EpProperties.EpKurs;
                        koKEl.EpKalElNow.EpKolicinaArtikla = this.EpProperties.EpKolicinaArtikla;
                        koKEl.EpKalElNow.EpGlCena = koKEl.Vrednost;

                        EpKalkulativniElementi.Add(koKEl);

                    }
                    
                    

                }
                else
                {
                    // An error result leaves EpKalkulativniElementi as it was and returns null. An
                    // exception after the reset leaves the partly filled new collection in place
                    // and also returns null.
                    moze = false;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                moze = false;
            }

            return moze == true ? EpKalkulativniElementi : null;

        }

        /// <summary>
        /// Saves only when ProveriObaveznaPolja passes. The save itself is left to the handlers of
        /// the save event, raised here with true.
        /// </summary>
        public override void meSacuvajKalkulacija()
        {
            if (ProveriObaveznaPolja() == true)
            {

                OnEpSacuvajKalkulaciju(new EpSacuvajKalkEventArgs(this, true));
            }
        }

        /// <summary>
        /// Collects the names of mandatory fields whose current value EpGlCena is exactly zero and
        /// shows them in one message. With two such fields A and B, the message is the heading line
        /// followed by A and B, each on its own line, and the method returns false. With none, it
        /// shows nothing and returns true.
        /// </summary>
        bool ProveriObaveznaPolja()
        {
            bool delibogda = true;
            string smece = "Niste uneli obavezna polja : \n";
            string svaotv = string.Empty;

            foreach (KalElementObject koKalEl in this.EpPoljaKalkulacije)
            {
                if (koKalEl.KalkEl.Da_Li_Obavezno_Polje == true && koKalEl.EpGlCena == 0)
                {
                    svaotv = svaotv + koKalEl.KalkEl.NazivFk_St_43 + "\n";
                }

            }
            if (svaotv != string.Empty)
            {
                delibogda = false;
                smece = smece + svaotv;
                MessageBox.Show(smece);
            }
            return delibogda;
        }

        /// <summary>
        /// Raises the save event with false first, then puts back into every field the value its
        /// element was loaded with.
        /// </summary>
        public override void mePonistiKalkulacija()
        {

            OnEpSacuvajKalkulaciju(new EpSacuvajKalkEventArgs(this, false));

            foreach (KalElementObject koKalk in EpPoljaKalkulacije)
            {
                koKalk.EpGlCena = koKalk.KalkEl.Vrednost;
                // This is an exact type-name test, so only PoljeKonsult itself matches and a
                // subclass would not. Its lookup display is refreshed from the value, converted
                // through ToString to Int32.
                if (koKalk.GetType().FullName == "AltaZo.Kalkulacija.PoljeKonsult")
                {
                    ((PoljeKonsult)koKalk).meVratiNestouKonsultPolje(Util.meConvert2Int32(koKalk.EpGlCena.ToString()));
                }
            }
        }


        /// <summary>
        /// Runs the configured procedure and rebuilds both EpKalkulativniElementi and
        /// EpPoljaKalkulacije from scratch. It returns true only on a usable result. Design mode,
        /// an error result, a null object and an exception all return false; for an exception its
        /// message is shown first.
        /// </summary>
        private bool meNapuniDataSet()
        {
            if (!this.DesignMode)
            {


                try
                {
                    
                    // These offsets never change, and kopodNum below is always 0, so every shown
                    // field is created at left 2, top 2, and every hidden one at top 2 − 800 =
                    // −798.
                    int dojeLijevo = 2;
                    int dojeTop = 2;
                    dc.Type = CommandType.StoredProcedure;
                    dc.Text = EpProperties.EpPoEanu == false ? EpProperties.EpKojaStorProcedura : EpProperties.EpKojaStorProceduraEan;

                    // Handlers receive dc here so they can set its parameters before ExecuteQuery.
                    OnEpKalkulacijaDeriveParameters(new EpKalkulacijaEventArgs(dc));
                    DataSet ds2 = dc.ExecuteQuery();
                    if (ds2.IsError == false && ds2.Object != null)
                    {
                        // Both collections are replaced only after a usable result, so a failed
                        // query keeps the previous ones.
                        this.EpKalkulativniElementi = null;
                        this.EpPoljaKalkulacije = null;

                        this.EpKalkulativniElementi = new EpKalElCollection();
                        this.EpPoljaKalkulacije = new EpObjectCollection();

                        System.Data.DataSet ds1 = (System.Data.DataSet)ds2.Object;
                        if (ds1.Tables.Count > 1)
                        {
                            EpKalkulativniElementi.FkSlogaKalkulacije = Util.meConvert2Int32(ds1.Tables[1].Rows[0][0].ToString());
                            EpKalkulativniElementi.DatumSlogaKalkulacije = Util.meConvert2DateTime(ds1.Tables[1].Rows[0][1].ToString());
                        }

                        KalElement koKEl;
                        foreach (DataRow row in ds1.Tables[0].Rows)
                        {
                            koKEl = new KalElement();
                            koKEl.Id = Util.meConvert2Int32(row.ItemArray.GetValue(1).ToString());
                            koKEl.Fk_VrstaDokumentSet = Util.meConvert2Int32(row.ItemArray.GetValue(2).ToString());
                            koKEl.Redni_Broj_KalEle = Util.meConvert2Int16(row.ItemArray.GetValue(3).ToString());
                            koKEl.Fk_St_43 = Util.meConvert2Int32(row.ItemArray.GetValue(4).ToString());
                            koKEl.NazivFk_St_43 = row.ItemArray.GetValue(5).ToString();
                            koKEl.Da_Li_Se_Prikazuje = Util.meConvert2Bool(row.ItemArray.GetValue(6).ToString());
                            koKEl.Duzina_Polja = Util.meConvert2Int16(row.ItemArray.GetValue(7).ToString());
                            koKEl.Duzina_Decimala = Util.meConvert2Int16(row.ItemArray.GetValue(8).ToString());
                            koKEl.Zaokruzenje_Na = Util.meConvert2Int16(row.ItemArray.GetValue(9).ToString());
                            koKEl.Da_Li_Obavezno_Polje = Util.meConvert2Bool(row.ItemArray.GetValue(10).ToString());
                            koKEl.Da_Li_Se_unosi = Util.meConvert2Bool(row.ItemArray.GetValue(11).ToString());
                            koKEl.Default_Vrednost = Util.meConvert2Decimal(row.ItemArray.GetValue(12).ToString());
                            koKEl.Procedura_Def_Vred = row.ItemArray.GetValue(13).ToString();
                            koKEl.Procedura_Vraca_Vrednost = row.ItemArray.GetValue(14).ToString();
                            koKEl.Procedura_Browse = row.ItemArray.GetValue(15).ToString();
                            koKEl.If_Polje = row.ItemArray.GetValue(16).ToString();
                            koKEl.If_Operator = row.ItemArray.GetValue(17).ToString();
                            koKEl.If_Uslov = row.ItemArray.GetValue(18).ToString();
                            koKEl.If_Then = row.ItemArray.GetValue(19).ToString();
                            koKEl.If_Else = row.ItemArray.GetValue(20).ToString();
                            koKEl.Formula = row.ItemArray.GetValue(21).ToString();
                            koKEl.SkrNazivFk_St_43 = row.ItemArray.GetValue(22).ToString();
                            koKEl.Vrednost = Util.meConvert2Decimal(row.ItemArray.GetValue(23).ToString());
                            koKEl.PROCENAT = row.ItemArray.GetValue(24).ToString();
                            koKEl.DaliMozeNegativno = Util.meConvert2Bool(row.ItemArray.GetValue(25).ToString());
                            koKEl.OpsegOd = Util.meConvert2Decimal(row.ItemArray.GetValue(26).ToString());
                            koKEl.OpsegDo = Util.meConvert2Decimal(row.ItemArray.GetValue(27).ToString());
                            
                            koKEl.OldValueVrednost = koKEl.Vrednost;
                            
                            koKEl.EpKalElNow.EpKurs = this.EpProperties.EpKurs;
                            koKEl.EpKalElNow.EpKolicinaArtikla = this.EpProperties.EpKolicinaArtikla;
                            koKEl.EpKalElNow.EpGlCena = koKEl.Vrednost;

                            EpKalkulativniElementi.Add(koKEl);
                            // Shown elements pick their field type from PROCENAT: "%" gives
                            // PoljeProcenat, "T" gives PoljeKonsult, and any other value gives
                            // PoljeUnos. The index passed is Count − 1, the position of the
                            // element just added.
                            if (koKEl.Da_Li_Se_Prikazuje == true)
                            {
                                int kopodNum = 0;
                                switch (koKEl.PROCENAT)
                                {
                                    case "%":

                                        PoljeProcenat koPol1 = new PoljeProcenat(koKEl, EpKalkulativniElementi.Count - 1, 
                                                                                dojeLijevo , 
                                                                                dojeTop - kopodNum);
                                    
                                        koPol1.EpGlCena = koKEl.Vrednost;
                                        EpPoljaKalkulacije.Add(koPol1);
                                        break;
                                    case "T":
                                            PoljeKonsult koPol2 = new PoljeKonsult(koKEl, EpKalkulativniElementi.Count - 1, 
                                                                                dojeLijevo,
                                                                                dojeTop - kopodNum);
                                                                                
                                            koPol2.EpGlCena = koKEl.Vrednost;
                                            EpPoljaKalkulacije.Add(koPol2);
                                            break;
                                    default:
                                            PoljeUnos koPol3 = new PoljeUnos(koKEl, EpKalkulativniElementi.Count - 1, 
                                                                             dojeLijevo,
                                                                             dojeTop - kopodNum);
                                            
                                            koPol3.EpGlCena = koKEl.Vrednost;
                                            EpPoljaKalkulacije.Add(koPol3);
                                            break;
                                }
                            }
                            else
                            {
                                // Elements that are not shown still get a PoljeKontraRacun field
                                // at top −798. This keeps one field per element in
                                // EpPoljaKalkulacije and in the panel.
                                PoljeKontraRacun koPol3 = new PoljeKontraRacun(koKEl, EpKalkulativniElementi.Count - 1, 
                                                              dojeLijevo,
                                                              dojeTop - 800);
                                koPol3.EpGlCena = koKEl.Vrednost;
                                EpPoljaKalkulacije.Add(koPol3);
                            }

                        }
                      
                        
                        // Reached only when the result was usable and every row converted without
                        // throwing.
                        return true;
                    }

                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
            }

            return false;
        }

        /// <summary>
        /// Fills the labels from EpProperties in design-free mode. A zero quantity hides the
        /// quantity controls, a zero rate hides the foreign-currency controls, and zero prices hide
        /// their rows.
        /// </summary>
        void meSrediNaziveObjekata()
        {
            if (!this.DesignMode)
            {
                // A zero quantity hides the value checkbox. If it was checked, as the designer
                // leaves it, unchecking raises mechkVrednosti, which turns value entry off on the
                // PoljeUnos fields.
                if (this.EpProperties.EpKolicinaArtikla == 0.00M)
                {
                    chkVrednosti.Checked = false;
                    chkVrednosti.Visible = false;
                    lblKolicina.Visible = false;
                    labJme.Visible = false;
                    
                }

                
                // A zero rate hides the foreign-amount controls. chkDevizni starts unchecked in
                // the designer, so on first load this raises no CheckedChanged.
                if (this.EpProperties.EpKurs == 0.00M)
                {
                    chkDevizni.Checked = false;
                    chkDevizni.Visible = false;
                    lblKurs.Visible = false;
                    labValuta.Visible = false;
                }

                chkVrednosti.Text = this.EpProperties.EpNazivChkUnosVrednosti;
                chkDevizni.Text = this.EpProperties.EpNazivChkDevizniIznosi;
                labDatum.Text = this.EpProperties.EpNazivDatum;

                // ToShortDateString formats the date in the current culture.
                lblKojiDatum.Text = this.EpProperties.EpDatumDokumenta.ToShortDateString();

                lblKurs.Text = this.EpProperties.EpNazivKurs;
                lblKojiKurs.Text = this.EpProperties.EpKurs.ToString();
                labValuta.Text = this.EpProperties.EpValuta;

                gbCenovnik.Text = this.EpProperties.EpNazivCenovnik;

                // Each price row shows only when its price is non-zero. "#.00" gives two decimals,
                // for example 12.5 as "12.50", and drops the leading zero below one, so 0.5 shows
                // as ".50".
                if (this.EpProperties.EpCenovnikMpc != 0.00M)
                {
                    labCenovnikMpcena.Text = this.EpProperties.EpNazivCenovnikMpc;
                    tbCenovnikMpCena.Text = this.EpProperties.EpCenovnikMpc.ToString("#.00");
                    labCenovnikMpcena.Visible = true;
                    tbCenovnikMpCena.Visible = true;
                }
                else
                {
                    labCenovnikMpcena.Visible = false;
                    tbCenovnikMpCena.Visible = false;
                }

                // The foreign retail price is the price divided by the rate. With 117 and rate
                // 1.17 that is 100, shown as "100.00"; 1 over 3 shows as ".333333333", since up to
                // seven optional decimals follow the two fixed ones. The rate test avoids a
                // division by zero.
                if (this.EpProperties.EpKurs != 0)
                {
                    Decimal kolikoJe = this.EpProperties.EpCenovnikMpc / this.EpProperties.EpKurs;
                    tbCenovnikMpCenaDev.Text = kolikoJe.ToString("#.00#######");
                }
                if (this.EpProperties.EpCenovnikVpc != 0.00M)
                {
                    labCenovnikVpcena.Text = this.EpProperties.EpNazivCenovnikVpc;
                    tbCenovnikVpCena.Text = this.EpProperties.EpCenovnikVpc.ToString("#.00");
                    labCenovnikVpcena.Visible = true;
                    tbCenovnikVpCena.Visible = true;
                }
                else
                {
                    labCenovnikVpcena.Visible = false;
                    tbCenovnikVpCena.Visible = false;
                }
                // The whole price-list box is hidden when the two prices add up to zero.
                if (this.EpProperties.EpCenovnikVpc + this.EpProperties.EpCenovnikMpc == 0.00M)
                {
                    gbCenovnik.Visible = false;
                }

                if (this.EpProperties.EpKurs != 0.00M)
                {
                    Decimal kolikoJe = this.EpProperties.EpCenovnikVpc / this.EpProperties.EpKurs;
                    tbCenovnikVpCenaDev.Text = kolikoJe.ToString("#.00#######");
                }

                epLabelaVpcPoPakovanju.Text = this.EpProperties.EpCenovnikVpcCista.ToString("#.00");
                // "#0.000" always keeps one integer digit and three decimals, so a quantity of 2
                // shows as "2.000".
                lblKolicina.Text =  this.EpProperties.EpKolicinaArtikla.ToString("#0.000");
                labJme.Text =       this.EpProperties.EpJmeArtikla;

                lblNazivArtikla.Text = this.EpProperties.EpNazivArtikla;

                // Chained assignment: the two foreign price labels and the foreign box are visible
                // exactly when the rate is non-zero, whatever chkDevizni shows.
                // meSrediDevizneKontrole changes the two labels later.
                tbCenovnikMpCenaDev.Visible = tbCenovnikVpCenaDev.Visible = gbDevizni.Visible = this.EpProperties.EpKurs != 0.00M ? true : false;

                labDatum.Visible = true;
                lblKojiDatum.Visible = true;
                SetCaptions();
            }
        }

        /// <summary>
        /// Runs on every change of chkDevizni, including changes made in code.
        /// </summary>
        private void mechkDevizni(object sender, EventArgs e)
        {
            if (!this.DesignMode) { meSrediDevizneKontrole(chkDevizni.Checked); }
        }


        /// <summary>
        /// Sets foreign-price entry on every field and shows or hides the two foreign price labels
        /// to match, then moves the focus to the first field.
        /// </summary>
        private void meSrediDevizneKontrole(bool pStaRadim)
        {
            if (!this.DesignMode)
            {
                foreach (KalElementObject koKalk in this.EpPoljaKalkulacije)
                {
                    koKalk.EpUnosDeviznihCena = pStaRadim;
                }

                tbCenovnikMpCenaDev.Visible = tbCenovnikVpCenaDev.Visible = pStaRadim;

                // Guards against an empty field panel before indexing Controls[0].
                if (gbKalkulacija.Controls.Count > 0)
                {
                    // Focus returns to the control at index 0, not to the first entry field chosen
                    // in meStartujKalkulaciju.
                    this.FindForm().ActiveControl = this.gbKalkulacija.Controls[0];
                    this.FindForm().ActiveControl.Select();
                }
            }
        }

        /// <summary>
        /// Runs on every change of chkVrednosti, including the unchecking done in
        /// meSrediNaziveObjekata.
        /// </summary>
        private void mechkVrednosti(object sender, EventArgs e)
        {
            if (!this.DesignMode){ meDisableVrednosti(chkVrednosti.Checked);}
        }


        /// <summary>
        /// Only fields that pass the "is PoljeUnos" test, which includes derived types, get
        /// EpUnosimVrednost; fields of other types are not touched. Focus then returns to the first
        /// field.
        /// </summary>
        private void meDisableVrednosti(bool pStaRadim)
        {
            if (!this.DesignMode)
            {
                foreach (KalElementObject koKalk in this.EpPoljaKalkulacije)
                {
                    if (koKalk is PoljeUnos == true)
                    {
                        ((PoljeUnos)koKalk).EpUnosimVrednost = pStaRadim;
                    }
                }
                if (gbKalkulacija.Controls.Count > 0)
                {
                    this.FindForm().ActiveControl = this.gbKalkulacija.Controls[0];
                    this.FindForm().ActiveControl.Select();
                }
            }
        }


        public override void PoredjajKontrole(int tipKalkulacije)
        {
        }

        /// <summary>
        /// Loads the current calculation through dcPTK and rebuilds its panel, using the same
        /// 27-column row mapping as meNapuniDataSet. It returns false in design mode, for an empty
        /// procedure name, for an unusable result, or when the call throws.
        /// </summary>
        public bool GetPrikazTekuceKalkulacije(string SpPTK)
        {

            if (this.DesignMode)
                return false;

            // An empty name skips the query; a null name passes this test and reaches the client.
            if (SpPTK == string.Empty)
                return false;

            bool moze = false;
            try
            {

                dcPTK.Type = CommandType.StoredProcedure;
                dcPTK.Text = SpPTK;
                // Handlers get dcPTK so they can set its parameters before the query.
                OnEpKalkulacijaDeriveParameters(new  EpKalkulacijaEventArgs(dcPTK));

                DataSet ds2 = dcPTK.ExecuteQuery();
                if (ds2.IsError == false && ds2.Object != null)
                {
                    // EpKalkElPTK is replaced only once a usable result arrives.
                    this.EpKalkElPTK = null;
                    this.EpKalkElPTK = new EpKalElCollection();

                    System.Data.DataSet ds1 = (System.Data.DataSet)ds2.Object;
                    if (ds1.Tables.Count > 1) {
                        EpKalkElPTK.FkSlogaKalkulacije = Util.meConvert2Int32(ds1.Tables[1].Rows[0][0].ToString());
                        EpKalkElPTK.DatumSlogaKalkulacije = Util.meConvert2DateTime(ds1.Tables[1].Rows[0][1].ToString());
                    }

                    KalElement koKEl;
                    foreach (DataRow row in ds1.Tables[0].Rows)
                    {
                        koKEl = new KalElement();
                        koKEl.Id = Util.meConvert2Int32(row.ItemArray.GetValue(1).ToString());
                        koKEl.Fk_VrstaDokumentSet = Util.meConvert2Int32(row.ItemArray.GetValue(2).ToString());
                        koKEl.Redni_Broj_KalEle = Util.meConvert2Int16(row.ItemArray.GetValue(3).ToString());
                        koKEl.Fk_St_43 = Util.meConvert2Int32(row.ItemArray.GetValue(4).ToString());
                        koKEl.NazivFk_St_43 = row.ItemArray.GetValue(5).ToString();
                        koKEl.Da_Li_Se_Prikazuje = Util.meConvert2Bool(row.ItemArray.GetValue(6).ToString());
                        koKEl.Duzina_Polja = Util.meConvert2Int16(row.ItemArray.GetValue(7).ToString());
                        koKEl.Duzina_Decimala = Util.meConvert2Int16(row.ItemArray.GetValue(8).ToString());
                        koKEl.Zaokruzenje_Na = Util.meConvert2Int16(row.ItemArray.GetValue(9).ToString());
                        koKEl.Da_Li_Obavezno_Polje = Util.meConvert2Bool(row.ItemArray.GetValue(10).ToString());
                        koKEl.Da_Li_Se_unosi = Util.meConvert2Bool(row.ItemArray.GetValue(11).ToString());
                        koKEl.Default_Vrednost = Util.meConvert2Decimal(row.ItemArray.GetValue(12).ToString());
                        koKEl.Procedura_Def_Vred = row.ItemArray.GetValue(13).ToString();
                        koKEl.Procedura_Vraca_Vrednost = row.ItemArray.GetValue(14).ToString();
                        koKEl.Procedura_Browse = row.ItemArray.GetValue(15).ToString();
                        koKEl.If_Polje = row.ItemArray.GetValue(16).ToString();
                        koKEl.If_Operator = row.ItemArray.GetValue(17).ToString();
                        koKEl.If_Uslov = row.ItemArray.GetValue(18).ToString();
                        koKEl.If_Then = row.ItemArray.GetValue(19).ToString();
                        koKEl.If_Else = row.ItemArray.GetValue(20).ToString();
                        koKEl.Formula = row.ItemArray.GetValue(21).ToString();
                        koKEl.SkrNazivFk_St_43 = row.ItemArray.GetValue(22).ToString();
                        koKEl.Vrednost = Util.meConvert2Decimal(row.ItemArray.GetValue(23).ToString());
                        koKEl.PROCENAT = row.ItemArray.GetValue(24).ToString();
                        koKEl.DaliMozeNegativno = Util.meConvert2Bool(row.ItemArray.GetValue(25).ToString());
                        koKEl.OpsegOd = Util.meConvert2Decimal(row.ItemArray.GetValue(26).ToString());
                        koKEl.OpsegDo = Util.meConvert2Decimal(row.ItemArray.GetValue(27).ToString());
                        
                        koKEl.OldValueVrednost = koKEl.Vrednost;

                        koKEl.EpKalElNow.EpKurs = this.EpProperties.EpKurs;
                        koKEl.EpKalElNow.EpKolicinaArtikla = this.EpProperties.EpKolicinaArtikla;
                        koKEl.EpKalElNow.EpGlCena = koKEl.Vrednost;

                        EpKalkElPTK.Add(koKEl);

                    }
                    // The panel is redrawn only after all rows are read, so a throw in the loop
                    // leaves the previous panel on screen with a partly filled collection behind
                    // it.
                    SetPrikazTekuceKalkulacije();
                    moze = true;
                   
                    
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }

            return moze;

        }

        /// <summary>
        /// Clears PrikazTekuceKalkulacije and adds one EpPrikazKalEl per shown element. The panel
        /// stays hidden while it is rebuilt, then is shown again.
        /// </summary>
        void SetPrikazTekuceKalkulacije()
        {
            if (this.DesignMode)
                return;

            PrikazTekuceKalkulacije.Visible = false;

            if (PrikazTekuceKalkulacije.Controls.Count > 0)
            {
                // Removing from the end keeps the remaining indices valid during the loop.
                for (int i = PrikazTekuceKalkulacije.Controls.Count - 1; i >= 0; --i)
                    PrikazTekuceKalkulacije.Controls.RemoveAt(i);
            }

            PrikazTekuceKalkulacije.Invalidate(true);

            // Every row gets Top 2 and Left −140 (iTopThb stays 0), and is made 15 pixels narrower
            // than its default width.
            Int32 poLeviAll = -140;
            Int32 poSirinaNaziva = 15;
            Int32 poTopAllTek = 2;

            foreach (KalElement koKalE in EpKalkElPTK)
            {
                if (koKalE.Da_Li_Se_Prikazuje)
                {

                    KalElement element = koKalE;
                    EpPrikazKalEl ppk = new EpPrikazKalEl(element);
                    Int32 iTopThb = 0;
                   
                    iTopThb = 0;
                    ppk.Top = poTopAllTek;
                    ppk.Left = poLeviAll - iTopThb;
                    ppk.Visible = true;
                    
                    ppk.Width -= poSirinaNaziva;

                    // The element whose ordinal equals the element count gets a beige, bold
                    // amount. With 12 elements that is ordinal 12; if the ordinals have gaps, no
                    // element may match.
                    if (koKalE.Redni_Broj_KalEle == EpKalkElPTK.Count)
                    {
                        ppk.LabIznos.BackColor = Color.Beige;
                        ppk.LabIznos.Font = new Font("Tahoma", 8.5f, FontStyle.Bold);
                    }

                    PrikazTekuceKalkulacije.Controls.Add(ppk);

                }
            }
            PrikazTekuceKalkulacije.Visible = true;
        }

        /// <summary>
        /// Copies each value of the current calculation into the field with the same
        /// Redni_Broj_KalEle. Only the first match per field is used, and fields with no match keep
        /// their value. Lookup fields are refreshed the same way as in mePonistiKalkulacija.
        /// </summary>
        private void butTrenutna_Click(object sender, EventArgs e)
        {
            foreach (KalElementObject koEpKalk in this.EpPoljaKalkulacije)
            {
                foreach (KalElement koEpKalkEl in EpKalkElPTK)
                {
                    if (koEpKalkEl.Redni_Broj_KalEle == koEpKalk.KalkEl.Redni_Broj_KalEle)
                    {
                        koEpKalk.EpGlCena = koEpKalkEl.Vrednost;
                        if (koEpKalk.GetType().FullName == "AltaZo.Kalkulacija.PoljeKonsult")
                        {
                            ((PoljeKonsult)koEpKalk).meVratiNestouKonsultPolje(Util.meConvert2Int32(koEpKalk.EpGlCena.ToString()));
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Works like GetPrikazTekuceKalkulacije but through dcPPK. For the central price list it
        /// returns false without querying, leaving EpKalkElPPK and the panel as they were.
        /// </summary>
        public bool GetPrikazPredlogaKalkulacije(string SpPPK)
        {

            bool moze = false;
            if (!this.DesignMode)
            {

                if (!CentralniC)
                {
                    // An empty name returns false before any query; a null name does not.
                    if (SpPPK == string.Empty)
                        return false;

                    
                    try
                    {

                        dcPPK.Type = CommandType.StoredProcedure;
                        dcPPK.Text = SpPPK;
                        OnEpKalkulacijaDeriveParameters(new EpKalkulacijaEventArgs(dcPPK));

                        DataSet ds2 = dcPPK.ExecuteQuery();
                        if (ds2.IsError == false && ds2.Object != null)
                        {
                            this.EpKalkElPPK = null;
                            this.EpKalkElPPK = new EpKalElCollection();

                            System.Data.DataSet ds1 = (System.Data.DataSet)ds2.Object;

                            if (ds1.Tables.Count > 1) {
                                EpKalkElPPK.FkSlogaKalkulacije = Util.meConvert2Int32(ds1.Tables[1].Rows[0][0].ToString());
                                EpKalkElPPK.DatumSlogaKalkulacije = Util.meConvert2DateTime(ds1.Tables[1].Rows[0][1].ToString());
                            }

                            KalElement koKEl;
                            foreach (DataRow row in ds1.Tables[0].Rows)
                            {
                                koKEl = new KalElement();
                                koKEl.Id = Util.meConvert2Int32(row.ItemArray.GetValue(1).ToString());
                                koKEl.Fk_VrstaDokumentSet = Util.meConvert2Int32(row.ItemArray.GetValue(2).ToString());
                                koKEl.Redni_Broj_KalEle = Util.meConvert2Int16(row.ItemArray.GetValue(3).ToString());
                                koKEl.Fk_St_43 = Util.meConvert2Int32(row.ItemArray.GetValue(4).ToString());
                                koKEl.NazivFk_St_43 = row.ItemArray.GetValue(5).ToString();
                                koKEl.Da_Li_Se_Prikazuje = Util.meConvert2Bool(row.ItemArray.GetValue(6).ToString());
                                koKEl.Duzina_Polja = Util.meConvert2Int16(row.ItemArray.GetValue(7).ToString());
                                koKEl.Duzina_Decimala = Util.meConvert2Int16(row.ItemArray.GetValue(8).ToString());
                                koKEl.Zaokruzenje_Na = Util.meConvert2Int16(row.ItemArray.GetValue(9).ToString());
                                koKEl.Da_Li_Obavezno_Polje = Util.meConvert2Bool(row.ItemArray.GetValue(10).ToString());
                                koKEl.Da_Li_Se_unosi = Util.meConvert2Bool(row.ItemArray.GetValue(11).ToString());
                                koKEl.Default_Vrednost = Util.meConvert2Decimal(row.ItemArray.GetValue(12).ToString());
                                koKEl.Procedura_Def_Vred = row.ItemArray.GetValue(13).ToString();
                                koKEl.Procedura_Vraca_Vrednost = row.ItemArray.GetValue(14).ToString();
                                koKEl.Procedura_Browse = row.ItemArray.GetValue(15).ToString();
                                koKEl.If_Polje = row.ItemArray.GetValue(16).ToString();
                                koKEl.If_Operator = row.ItemArray.GetValue(17).ToString();
                                koKEl.If_Uslov = row.ItemArray.GetValue(18).ToString();
                                koKEl.If_Then = row.ItemArray.GetValue(19).ToString();
                                koKEl.If_Else = row.ItemArray.GetValue(20).ToString();
                                koKEl.Formula = row.ItemArray.GetValue(21).ToString();
                                koKEl.SkrNazivFk_St_43 = row.ItemArray.GetValue(22).ToString();
                                koKEl.Vrednost = Util.meConvert2Decimal(row.ItemArray.GetValue(23).ToString());
                                koKEl.PROCENAT = row.ItemArray.GetValue(24).ToString();
                                koKEl.DaliMozeNegativno = Util.meConvert2Bool(row.ItemArray.GetValue(25).ToString());
                                koKEl.OpsegOd = Util.meConvert2Decimal(row.ItemArray.GetValue(26).ToString());
                                koKEl.OpsegDo = Util.meConvert2Decimal(row.ItemArray.GetValue(27).ToString());
                                
                                koKEl.OldValueVrednost = koKEl.Vrednost;

                                koKEl.EpKalElNow.EpKurs = this.EpProperties.EpKurs;
                                koKEl.EpKalElNow.EpKolicinaArtikla = this.EpProperties.EpKolicinaArtikla;
                                koKEl.EpKalElNow.EpGlCena = koKEl.Vrednost;

                                EpKalkElPPK.Add(koKEl);

                            }
                            // The panel is redrawn only after every row was read without throwing.
                            SetPrikazPredlogaKalkulacije();
                            moze = true;

                        }
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message);
                    }

                }
            }
            return moze;

        }

        void SetPrikazPredlogaKalkulacije()
        {
            if (this.DesignMode)
                return;

            // The central price list has no proposal, so the panel is left untouched here.
            if (!CentralniC)
            {

                PrikazPredlogaKalkulacije.Visible = false;

                if (PrikazPredlogaKalkulacije.Controls.Count > 0)
                {
                    for (int i = PrikazPredlogaKalkulacije.Controls.Count - 1; i >= 0; --i)
                        PrikazPredlogaKalkulacije.Controls.RemoveAt(i);
                }



                PrikazPredlogaKalkulacije.Invalidate(true);
                // −30 − 110 is −140, the same left offset used on the current panel.
                Int32 poLeviAll = -30- 110;
                Int32 poSirinaNaziva = 15;
                Int32 poTopAllTek = 2;


                foreach (KalElement koKalE in EpKalkElPPK)
                {
                    if (koKalE.Da_Li_Se_Prikazuje)
                    {

                        KalElement element = koKalE;
                        EpPrikazKalEl ppk = new EpPrikazKalEl(element);
                        Int32 iTopThb = 0;
                        iTopThb = 0;

                        ppk.Top = poTopAllTek;
                        ppk.Left = poLeviAll - iTopThb;
                        ppk.Visible = true;

                        ppk.Width -= poSirinaNaziva;
                        // Same highlight rule as in the current panel: the ordinal equal to the
                        // element count gets the bold beige amount.
                        if (koKalE.Redni_Broj_KalEle == EpKalkElPPK.Count)
                        {
                            ppk.LabIznos.BackColor = Color.Beige;
                            ppk.LabIznos.Font = new Font("Tahoma", 8.5f, FontStyle.Bold);
                        }

                        PrikazPredlogaKalkulacije.Controls.Add(ppk);

                    }
                }

                PrikazPredlogaKalkulacije.Visible = true;
            }
        }

        /// <summary>
        /// Mirrors butTrenutna_Click for the proposal and needs EpKalkElPPK loaded first. For the
        /// central kind it is never loaded, and SetTipCenovnika hides this button then.
        /// </summary>
        private void butPredlog_Click(object sender, EventArgs e)
        {
            foreach (KalElementObject koEpKalk in this.EpPoljaKalkulacije)
            {
                foreach (KalElement koEpKalkEl in EpKalkElPPK)
                {
                    if (koEpKalkEl.Redni_Broj_KalEle == koEpKalk.KalkEl.Redni_Broj_KalEle)
                    {
                        koEpKalk.EpGlCena = koEpKalkEl.Vrednost;
                        if (koEpKalk.GetType().FullName == "AltaZo.Kalkulacija.PoljeKonsult")
                        {
                            ((PoljeKonsult)koEpKalk).meVratiNestouKonsultPolje(Util.meConvert2Int32(koEpKalk.EpGlCena.ToString()));
                        }
                        break;
                    }
                }
            }
        }



        /// <summary>
        /// Looks up a caption by lexeme id. It returns an empty string in design mode or when the
        /// lookup throws, so a caption built from it shrinks to its separators.
        /// </summary>
        string GetCaption(int IdLex)
        {
            string nazivLab = string.Empty;
            if (!this.DesignMode)
            {
                try
                {
                    nazivLab = BazneKlase.BazneFunkcije.bfMojCaption(IdLex.ToString());
                }
                catch
                { }
            }
            return nazivLab;
        }

        void SetCaptions()
        {
            if (!this.DesignMode)
            {
            }
        }

        /// <summary>
        /// The values 0, 1 and 2 each set exactly one flag; any other value leaves all three as
        /// they were. The proposal button, caption and panel are hidden for the central kind, the
        /// captions and tooltips are rebuilt, and the return value tells the caller whether the
        /// kind is central.
        /// </summary>
        public bool SetTipCenovnika(int KojiCenovnik)
        {
            switch (KojiCenovnik)
            {
                case 0:
                    CentralniC = true;
                    OsnovniC = false;
                    LokalniC = false;
                    break;
                case 1:
                    CentralniC = false;
                    OsnovniC = true;
                    LokalniC = false;
                    break;
                case 2:
                    CentralniC = false;
                    OsnovniC = false;
                    LokalniC = true;
                    break;
                default:
                    break;
            }

            butPredlog.Visible = !CentralniC;
            labPredlogKalkCaption.Visible = !CentralniC;
            PrikazPredlogaKalkulacije.Visible = !CentralniC;

            // In each conditional the first true flag picks the caption id, and when no flag is
            // set the last branch applies. The proposal caption falls back to id 0.
            labKalkulacija.Text = GetCaption(5289) + " - " + GetCaption(CentralniC ? 3996 : OsnovniC ? 5290 : 5291).ToLower();
            labTekucaKalkCaption.Text = GetCaption(5287) + "-" + GetCaption(CentralniC ? 5292 : LokalniC ? 5294 : 5293).ToUpper();
            labPredlogKalkCaption.Text = GetCaption(5288) + "-" + GetCaption(OsnovniC ? 5292 : LokalniC ? 5293 : 0).ToUpper();
            SetToolTip();
            return CentralniC;
        }

        /// <summary>
        /// InitialDelay 0 shows the tips without delay. The two side captions get texts whose ids
        /// are chosen by the same flag order as in SetTipCenovnika.
        /// </summary>
        void SetToolTip()
        {
            this.EpToolTip.InitialDelay = 0;

            string toolTip = GetCaption(5288) + "-" + GetCaption(OsnovniC ? 3996 : LokalniC ? 5290 : 0).ToUpper();
            string toolTippt = GetCaption(5287) + "-" + GetCaption(CentralniC ? 3996 : LokalniC ? 5291 : 5290).ToUpper();

            EpToolTip.SetToolTip(labPredlogKalkCaption, toolTip);
            EpToolTip.SetToolTip(labTekucaKalkCaption, toolTippt);
        }
    }
}
