/*
 * Draws an editable grid with one row per day and 24 hour cells per row, fills it from a stored
 * procedure and writes it back through stored procedures. Nacrtaj rebuilds the grid from DatumOd,
 * DatumDo, SveSmene and SviNeradniDaniPeriod. It uses GetSmena to attach each hour cell to its
 * shifts, moving after-midnight hours of a night shift back to the day the shift began, and then
 * calls PopuniTabelu to mark the cells covered by stored records. Mouse handlers on the day
 * labels, the per-day shift combos, the caption and single hour cells set or clear the currently
 * selected VrstaRada on cells. InsertUpdateDeletePlanRada either deletes the stored schedule,
 * restores saved keys, or groups marked cells into records with InsUpdRaspored and writes them in
 * one transaction, raising EpRadniSatiInsUpd first so a subscriber can allow the write through
 * IsOk. FkPlanRada, FkRadnik and Fk_St_204 key every load, delete and insert, so they must be set
 * before drawing or saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.SqlClient;
using AltaZo.Util;
using AltaZo.Misc.EpEvidencijaRada;

using BazneKlase;


namespace AltaZo.Misc.EpEvidencijaRada
{
    public partial class EpRadniSati : UserControl
    {

        
        /// <summary>
        /// Backing delegate for EpRadniSatiInsUpd; it stays null while nobody is subscribed.
        /// </summary>
        private EpRadniSatiInsUpdEventHandler qj;
        public event EpRadniSatiInsUpdEventHandler EpRadniSatiInsUpd
        {
            add { qj += value; }
            remove { qj -= value; }
        }
        /// <summary>
        /// Raises EpRadniSatiInsUpd synchronously. InsertUpdateDeletePlanRada calls it before
        /// touching the database and then reads IsOk from the same args object, so a handler that
        /// wants the delete or save to go ahead has to leave IsOk true there. With no subscriber
        /// the call does nothing and IsOk keeps whatever value the args start with.
        /// </summary>
        [Category("EpPolje AlbeNo Events")]
        [Description("")]
        protected virtual void OnEpRadniSatiInsUpd(EpRadniSatiEventArgs e)
        {
            if (qj != null)
            {
                qj(this, e);
            }
        }
        #region Podaci_o_kontroli
        /// <summary>
        /// Holds the keys stored by SetPlanParameters or GetRadnikRasporedNew; GetStariParamerti
        /// reads them back for idLexDugmeta 21.
        /// </summary>
        private EpSatiUtil.StariParametriPlan ParamertiPlan = new EpSatiUtil.StariParametriPlan();

        FormAction xKojaFunkcijaForme = FormAction.Pregled;
        public FormAction KojaFunkcijaForme
        {
            get { return xKojaFunkcijaForme; }
            set { xKojaFunkcijaForme = value; }
        }

        string xInsertProceduraNaziv = String.Empty;
        [Category("AlbeNo Properties")]
        [Description("Naziv sql procedure za insert radnih sati radnika")]
        public string InsertProceduraNaziv
        {
            get { return xInsertProceduraNaziv; }
            set { xInsertProceduraNaziv = value; }
        }

        string xUpdateProceduraNaziv = string.Empty;
        [Description("Naziv sql procedure za update radnih sati radnika")]
        [Category("AlbeNo Properties")]
        public string UpdateProceduraNaziv
        {
            get { return xUpdateProceduraNaziv; }
            set { xUpdateProceduraNaziv = value; }
        }

        string xDeleteProceduraNaziv = string.Empty;
        [Category("AlbeNo Properties")]
        [Description("Naziv sql procedure za delete radnih sati radnika")]
        public string DeleteProceduraNaziv
        {
            get { return xDeleteProceduraNaziv; }
            set { xDeleteProceduraNaziv = value; }
        }
        /// <summary>
        /// OnPaint reads this too: the grey separator above VrsteRada is drawn only while it is
        /// true.
        /// </summary>
        bool xVrsteRadaVisible = true;
        public bool VrsteRadaVisible
        {
            get { return xVrsteRadaVisible; }
            set { xVrsteRadaVisible = value; VrsteRada.Visible = value; }
        }

        int xIdLexSatDan = 0;
        /// <summary>
        /// A non-zero id is also turned into text through bfMojCaption and shown in the caption's
        /// TekstLabeleRadniDanSat; any error doing so is swallowed and the id is still stored. Zero
        /// is stored without touching the label.
        /// </summary>
        public int IdLexSatDan
        {
            get { return xIdLexSatDan; }
            set
            {
                if (value != 0)
                {
                    try
                    {
                        this.EpCaption.TekstLabeleRadniDanSat.Text = BazneFunkcije.bfMojCaption(value.ToString()).Trim();
                    }
                    catch
                    {
                    }

                }
                xIdLexSatDan = value;
            }
        }
        int xIdLexSmena = 0;
        /// <summary>
        /// Same pattern as IdLexSatDan, for the caption's TekstLabeleSmena.
        /// </summary>
        public int IdLexSmena
        {
            get { return xIdLexSmena; }
            set
            {
                if (value != 0)
                {
                    try
                    {
                        this.EpCaption.TekstLabeleSmena.Text = BazneFunkcije.bfMojCaption(value.ToString()).Trim();
                    }
                    catch
                    {
                    }

                }
                xIdLexSmena = value;
            }
        }


        /// <summary>
        /// Returns null instead of throwing when VrsteRada cannot supply a selection. The drawing
        /// and marking code reads Podaci from the result, so a null here ends in those methods'
        /// catch blocks.
        /// </summary>
        public EpVrstaRada SelectedVrstaRada
        {
            get
            {
                try
                {
                    return this.VrsteRada.SelectedVrstaRada;
                }
                catch
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Passes straight through to VrsteRada; Nacrtaj copies it into each enabled hour cell as
        /// DefPkIdVrstaRada.
        /// </summary>
        public int PkIdDefaultSelectedItem
        {
            get
            {
                return this.VrsteRada.PkIdDefaultSelectedItem;
            }
            set
            {
                this.VrsteRada.PkIdDefaultSelectedItem = value;
            }
        }
        public int SelectedIndex
        {
            get
            {
                return this.VrsteRada.SelectedIndex;
            }
        }
        /// <summary>
        /// Passed as the last key to the load procedure, to the delete command and to each insert,
        /// so it decides which stored set the grid shows and replaces.
        /// </summary>
        private int xFk_St_204 = 0;
        [Category("AlbeNo Properties")]
        [Description("Da li se kontrola popunjava podacima o planu rada ili realizaciji")]
        public int Fk_St_204
        {
            get { return xFk_St_204; }
            set { xFk_St_204 = value; }
        }

        /// <summary>
        /// Null until Culture is first given a non-null value; Nacrtaj hands it to each day label.
        /// </summary>
        private System.Globalization.CultureInfo culture;
        /// <summary>
        /// Replaced by the culture's DateTimeFormat whenever Culture is set to a non-null value.
        /// </summary>
        internal System.Globalization.DateTimeFormatInfo dateTimeFormat = new System.Globalization.DateTimeFormatInfo();

        [Category("AlbeNo Propeties")]
        [Description("Koja kultura se koristi za kalendar")]
        [RefreshProperties(RefreshProperties.All)]
        public System.Globalization.CultureInfo Culture
        {
            get
            {
                return culture;
            }
            // A null value is ignored entirely, so culture, dateTimeFormat and OpisRadniDan keep
            // their previous values. If reading DateTimeFormat throws, the message is shown, and
            // the finally block still stores the culture and passes it to OpisRadniDan.
            set
            {
                try
                {
                    if (value != null)
                    {
                        this.dateTimeFormat = value.DateTimeFormat;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("CultureInfo Set " + ex.Message);

                }
                finally
                {
                    if (value != null)
                    {
                        culture = value;
                        OpisRadniDan.Culture = culture;
                    }
                }
            }
        }

        /// <summary>
        /// Key used by every load, delete and insert; Nacrtaj also copies it into each hour cell,
        /// and InsUpdRaspored copies it into each record.
        /// </summary>
        private int xFkPlanRada = 0;
        public int FkPlanRada
        {
            get { return xFkPlanRada; }
            set { xFkPlanRada = value; }
        }
        /// <summary>
        /// Key used by every load, delete and insert; GetRadnikRasporedNew sets it to 0 after
        /// saving it into ParamertiPlan.
        /// </summary>
        private int xFkRadnik = 0;
        public int FkRadnik
        {
            get { return xFkRadnik; }
            set { xFkRadnik = value; }
        }
        /// <summary>
        /// First row of the grid. DatumOd and DatumDo both default to DateTime.Now and keep their
        /// time of day, which takes part in every comparison in Nacrtaj; the example at the
        /// BrojDana step shows the effect.
        /// </summary>
        private DateTime xDatumOd = DateTime.Now;
        public DateTime DatumOd
        {
            get { return xDatumOd; }
            set { xDatumOd = value; }
        }
        /// <summary>
        /// Last editable day; Nacrtaj always draws one row past it.
        /// </summary>
        private DateTime xDatumDo = DateTime.Now;
        public DateTime DatumDo
        {
            get { return xDatumDo; }
            set { xDatumDo = value; }
        }
        /// <summary>
        /// Set by Nacrtaj to DatumDo - DatumOd; only its whole Days count feeds the number of rows.
        /// </summary>
        private TimeSpan BrojDana = new TimeSpan(0, 0, 0, 0, 0);

        /// <summary>
        /// Must be non-null before Nacrtaj, which asks it through ImaLiMe for every row and greys
        /// the label when an EpNeradniDan comes back.
        /// </summary>
        public EpSatiUtil.EpNeradniDani SviNeradniDaniPeriod = null;
        private EpSatiUtil.EpSmene xSveSmene = null;
        /// <summary>
        /// Nacrtaj, GetSmena, the per-day combos and the marking code all index this collection, so
        /// it must be set before drawing. Outside the designer, a non-null value also fills the
        /// caption's combo through AddComboItems; the marking code then uses that combo's
        /// SelectedIndex directly as an index into this collection.
        /// </summary>
        public EpSatiUtil.EpSmene SveSmene
        {
            get { return xSveSmene; }
            set
            {
                xSveSmene = value;
                if (!this.DesignMode)
                {
                    if (value != null)
                    {
                        this.EpCaption.AddComboItems(value);
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilt from scratch by each InsUpdRaspored call and read by the save branch of
        /// InsertUpdateDeletePlanRada.
        /// </summary>
        private EpSatiUtil.EpInsUpdCollection zaUpis = null;

        #endregion


        /// <summary>
        /// Builds the child controls, enables owner painting with double buffering so OnPaint draws
        /// into a back buffer, and asks VrsteRada to set up its items. Nacrtaj later reads
        /// VrsteRada's selection for every enabled cell.
        /// </summary>
        public EpRadniSati()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            this.VrsteRada.SetVrsteRada();
        }

        /// <summary>
        /// Clears the grid before a redraw. The child controls are removed from the container and
        /// disposed, together with the fonts the shift combos were given.
        /// </summary>
        private void RemoveControls()
        {
            if (!this.DesignMode)
            {
                try
                {
                    if (this.ContSati.Controls.Count > 0)
                    {
                        // The children are copied to an array and the container is cleared before
                        // anything is disposed, so disposing never changes the collection being
                        // walked.
                        Control[] stari = new Control[this.ContSati.Controls.Count];
                        this.ContSati.Controls.CopyTo(stari, 0);
                        this.ContSati.Controls.Clear();
                        foreach (Control c in stari)
                        {
                            // In Nacrtaj only the shift combos get their own Font; it is read
                            // before Dispose and released afterwards.
                            Font f = (c is EpComboSmena) ? c.Font : null;
                            c.Dispose();
                            if (f != null)
                            {
                                f.Dispose();
                            }
                        }
                    }
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
        }


        #region Draw
        /// <summary>
        /// Rebuilds the whole grid. Rows start at DatumOd and number BrojDana.Days + 2. With
        /// DatumOd on a Monday and DatumDo on the following Sunday at the same time of day, Days is
        /// 6, brDana is 7 and i runs from 0 to 7, giving eight rows that end on the next Monday.
        /// Each row holds a day label, a shift combo and 24 hour cells, so that week creates 8 × 26
        /// = 208 controls. PopuniTabelu runs after the layout to mark stored records.
        /// </summary>
        public void Nacrtaj()
        {
            if (!this.DesignMode)
            {
                try
                {
                    // The control stays hidden while the grid is rebuilt. If anything below
                    // throws, the catch only shows the message, so Visible = true is skipped and
                    // the control remains hidden.
                    this.Visible = false;

                    RemoveControls();
                    // The full DateTime difference is used, so times of day matter. DatumOd Monday
                    // 15:00 and DatumDo Wednesday 09:00 give 1 day 18 hours, so Days is 1 and
                    // three rows are drawn. The Wednesday row starts at 15:00, which is later than
                    // DatumDo, so its combo is disabled and so are its hours that GetSmena does
                    // not move back.
                    this.BrojDana = this.DatumDo - this.DatumOd;
                    int brDana = BrojDana.Days + 1;
                    int top;
                    int left;
                    Pen p = new Pen(Color.Gray);

                    top = 0; left = 0 + 202;
                    for (int i = 0; i <= brDana; i++)
                    {
                        //RadniDan
                        EpRadniDan EpRD = new EpRadniDan();
                        EpRD.Culture = this.Culture;
                        // Each row date keeps DatumOd's time of day, and every label, combo and
                        // hour cell of the row inherits it.
                        DateTime dt = DatumOd.Add(new TimeSpan(i, 0, 0, 0, 0));
                        EpRD.RadniDan = dt;
                        EpRD.Size = new Size(130, 19);
                        EpRD.Location = new Point(0, top + 1);
                        EpRD.BackColor = Color.Ivory;

                        // ImaLiMe returns an object, and only an EpNeradniDan result marks the
                        // day. The grey chosen here is the colour that SkiniMarkBojuSaDana and the
                        // right-button handlers restore.
                        object o = this.SviNeradniDaniPeriod.ImaLiMe(EpRD.RadniDan);
                        if (o is EpSatiUtil.EpNeradniDan)
                        {
                            EpRD.ForeColor = Color.Gray;
                            EpRD.NeradniDan = (EpSatiUtil.EpNeradniDan)o;
                        }
                        else
                        {
                            EpRD.ForeColor = Color.Black;
                        }
                        EpRD.MouseDown += new MouseEventHandler(this.EpMouseDownDan);
                        EpRD.MouseMove += new MouseEventHandler(this.EpMouseMoveDan);
                        EpRD.MouseUp += new MouseEventHandler(this.EpMouseUpDan);
                        this.ContSati.Controls.Add(EpRD);

                        // Each combo receives SveSmene; EpComboSelectionChangeCommitted later uses
                        // its SelectedIndex directly as an index into SveSmene.
                        EpComboSmena EpCSm = new EpComboSmena(this.SveSmene);
                        EpCSm.RadniDan = dt;
                        EpCSm.Size = new Size(20, 20);
                        EpCSm.Location = new Point(EpRD.Width + 2, EpRD.Top);
                        // A new Font for each combo, released by RemoveControls on the next
                        // redraw.
                        EpCSm.Font = new Font("Tahoma", 7.25f);
                        EpCSm.DropDownStyle = ComboBoxStyle.DropDownList;
                        EpCSm.BringToFront();
                        EpCSm.SelectionChangeCommitted += new EventHandler(this.EpComboSelectionChangeCommitted);

                        // Only the combo of a row dated after DatumDo is disabled here; hour cells
                        // are checked separately below.
                        if (this.DatumDo < EpCSm.RadniDan)
                        {
                            EpCSm.Enabled = false;
                        }
                        this.ContSati.Controls.Add(EpCSm);

                        // Hour cells start after the label and the combo: 130 + 1 + 20 + 3 = 154
                        // pixels with the sizes set above. They step 20 pixels each, so hour 23
                        // sits at 614.
                        left = EpRD.Width + 1 + EpCSm.Width + 3;
                        for (int j = 0; j < 24; j++)
                        {
                            EpRadniSat EpRD_Sat = new EpRadniSat();
                            EpRD_Sat.Top = top + 2;
                            EpRD_Sat.Left = left;
                            EpRD_Sat.Datum = dt;
                            EpRD_Sat.RadniDan = dt;
                            EpRD_Sat.RadniSat = j;
                            // Times are kept as HHMM in an Int16: hour 7 covers 700 to 759, and
                            // hour 23 covers 2300 to 2359.
                            Int16 VremeOd = (Int16)(j * 100);
                            Int16 VremeDo = (Int16)(VremeOd + 59);
                            EpRD_Sat.RadniSat2TimeOd.SetRadniSat2Time(VremeOd, dt);
                            EpRD_Sat.RadniSat2TimeDo.SetRadniSat2Time(VremeDo, dt);
                            // GetSmena has to run before the range check below because it may move
                            // RadniDan back one day. An after-midnight hour in the extra last row
                            // then lands on a day no later than DatumDo and stays enabled, while
                            // such an hour in the first row falls before DatumOd and is disabled.
                            GetSmena(EpRD_Sat);

                            if (EpRD_Sat.RadniDan < this.DatumOd || EpRD_Sat.RadniDan > this.DatumDo)
                            {
                                EpRD_Sat.Enabled = false;
                            }
                            else
                            {
                                // Enabled cells are preset with the default id and the current
                                // selection's colour and names, but with PkIdVrstaRada 0 and Radi
                                // false they count as empty until they are marked or loaded.
                                EpRD_Sat.DefPkIdVrstaRada = this.PkIdDefaultSelectedItem;
                                EpRD_Sat.VrstaRadaColor = this.SelectedVrstaRada.Podaci.Boja;
                                // VrstaRada names must be at least two characters long, because
                                // Substring(0, 2) throws otherwise and the catch only shows the
                                // message. The same holds everywhere SkrNazVrsteRada is set.
                                EpRD_Sat.SkrNazVrsteRada = this.SelectedVrstaRada.Podaci.NazivVrstaRada.Substring(0, 2);
                                EpRD_Sat.NazVrsteRada = this.SelectedVrstaRada.Podaci.NazivVrstaRada;
                                EpRD_Sat.PkIdVrstaRada = 0;

                            }
                            EpRD_Sat.Radi = false;
                            // With these handlers a left press or drag marks the cell and a right
                            // one clears it, and OpisRadniDan is shown while the pointer is over a
                            // working cell.
                            EpRD_Sat.MouseDown += new MouseEventHandler(this.MouseDownCurrentSat);
                            EpRD_Sat.MouseMove += new MouseEventHandler(this.MouseMoveCurrentSat);
                            EpRD_Sat.MouseEnter += new EventHandler(this.MouseEnterCurrentSat);
                            EpRD_Sat.MouseLeave += new EventHandler(this.MouseLeaveCurrentSat);

                            EpRD_Sat.FkPlanRada = this.FkPlanRada;
                            EpRD_Sat.FkRadnik = this.FkRadnik;
                            this.ContSati.Controls.Add(EpRD_Sat);

                            left = left + 20;
                        }
                        left = EpRD.Width + 5;
                        // Each row sits 22 pixels lower: 19 for the label height plus a 3 pixel
                        // gap.
                        top = top + 19 + 2 + 1;


                    }

                    // Stored records are applied only after every cell exists, because
                    // PopuniTabelu finds cells by scanning ContSati.Controls.
                    this.PopuniTabelu();
                    this.Visible = true;
                }
                catch (Exception eex)
                {
                    MessageBox.Show(eex.Message);
                }
            }
        }

        /// <summary>
        /// Attaches an hour cell to every shift whose SatiSmene contains its hour. The first match
        /// fills Smena, ObeleziMeBojom and FkSmena while Smena is still 0. Each later match is
        /// recorded as the overlapping shift and overwrites FkSmena, and SmenaIndex ends up as the
        /// last match's SelektovanaSmena. Hours at the tail of a shift that crosses midnight have
        /// RadniDan moved back a day, so they are marked and saved together with the day the shift
        /// began.
        /// </summary>
        private void GetSmena(EpRadniSat radniSat)
        {
            if (!this.DesignMode)
            {
                try
                {
                    foreach (EpSatiUtil.EpSmena Smena in this.SveSmene)
                    {
                        // Example for a shift with OdSata 22 and DoSata 5, where OdSata is at or
                        // after RadniDanPocetakU: hour 3 passes 3 <= 5 and 5 < 22, so it moves to
                        // the previous day, while hour 22 fails 22 <= 5 and stays on its own day.
                        if (Smena.SatiSmene.ContainsValue(radniSat.RadniSat))
                        {
                            //zbog isteka koji ide preko ponoci
                            if (Smena.OdSata >= this.SveSmene.RadniDanPocetakU && Smena.DoSata <= 23)
                            {
                                if (radniSat.RadniSat <= Smena.DoSata && Smena.DoSata < Smena.OdSata)
                                {
                                    radniSat.RadniDan = radniSat.RadniDan.AddDays(-1);
                                }
                            }
                            else if (Smena.OdSata >= 0 && Smena.DoSata <= this.SveSmene.RadniDanKrajU)
                            {
                                // Second case: a shift lying wholly between hour 0 and
                                // RadniDanKrajU moves every one of its hours, from OdSata to
                                // DoSata inclusive, back to the previous day.
                                if (radniSat.RadniSat >= Smena.OdSata && radniSat.RadniSat <= Smena.DoSata)
                                {
                                    //treba  vrati u prethodni dan..
                                    radniSat.RadniDan = radniSat.RadniDan.AddDays(-1);
                                }
                            }
                            // Smena 0 means no shift has been assigned yet. The first match
                            // becomes the main shift and later ones become the overlap, and the
                            // marking code treats them differently: only the main shift also
                            // changes BackColor.
                            if (radniSat.Smena == 0)
                            {
                                radniSat.Smena = Smena.SifraSmene;
                                radniSat.ObeleziMeBojom = Smena.OznaciBojom;
                                radniSat.FkSmena = Smena.PkIdSmena;
                            }
                            else
                            {
                                radniSat.PreklapaMeSmena = Smena.SifraSmene;
                                radniSat.PreklapaMeBoja = Smena.OznaciBojom;
                                radniSat.FkSmena = Smena.PkIdSmena;
                            }
                            radniSat.SmenaIndex = Smena.SelektovanaSmena;
                        }
                    }
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
        }
        #endregion


        #region Mouse_Events
        /// <summary>
        /// Runs when the user commits a shift in a row's combo. Every hour cell with the same
        /// RadniDan whose main or overlapping shift code equals the chosen shift gets the current
        /// VrstaRada and is set working. Because cells are matched by RadniDan, the after-midnight
        /// cells of a night shift in the next row are included. Combos of rows after DatumDo and an
        /// empty selection change nothing.
        /// </summary>
        private void EpComboSelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                try
                {
                    EpComboSmena cbs = (EpComboSmena)sender;
                    if (cbs.RadniDan <= this.DatumDo)
                    {
                        if (cbs.SelectedIndex >= 0)
                        {
                            EpSatiUtil.EpSmena Smena = this.SveSmene[cbs.SelectedIndex];

                            foreach (Control Con in ContSati.Controls)
                            {
                                EpRadniSat EpSatt;
                                if (Con is EpRadniSat)
                                {
                                    EpSatt = (EpRadniSat)Con;
                                    if (EpSatt.RadniDan == cbs.RadniDan)
                                    {
                                        // Main shift: the background also takes the shift colour.
                                        // The overlap branch below leaves BackColor alone and only
                                        // sets the VrstaRada fields and the border.
                                        if (EpSatt.Smena == Smena.SifraSmene)
                                        {
                                            EpSatt.BackColor = EpSatt.ObeleziMeBojom;
                                            EpSatt.BorderStyle = BorderStyle.Fixed3D;
                                            EpSatt.PreklopiDeo();
                                            EpSatt.VrstaRadaColor = this.SelectedVrstaRada.Podaci.Boja;
                                            EpSatt.SkrNazVrsteRada = this.SelectedVrstaRada.Podaci.NazivVrstaRada.Substring(0, 2);
                                            EpSatt.NazVrsteRada = this.SelectedVrstaRada.Podaci.NazivVrstaRada;
                                            EpSatt.PkIdVrstaRada = this.SelectedVrstaRada.Podaci.IdVrstaRada;
                                            EpSatt.Radi = true;
                                        }
                                        else if (EpSatt.PreklapaMeSmena == Smena.SifraSmene)
                                        {
                                            EpSatt.PreklopiDeo();
                                            EpSatt.BorderStyle = BorderStyle.Fixed3D;
                                            EpSatt.VrstaRadaColor = this.SelectedVrstaRada.Podaci.Boja;
                                            EpSatt.SkrNazVrsteRada = this.SelectedVrstaRada.Podaci.NazivVrstaRada.Substring(0, 2);
                                            EpSatt.NazVrsteRada = this.SelectedVrstaRada.Podaci.NazivVrstaRada;
                                            EpSatt.PkIdVrstaRada = this.SelectedVrstaRada.Podaci.IdVrstaRada;
                                            EpSatt.Radi = true;
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
        }

        /// <summary>
        /// While a button is held and the pointer moves over a day label, left keeps the label red
        /// with a 3D border and marks its hours for the shift chosen in the caption combo, and
        /// right restores the label colour and clears those hours. e.Button is compared by its
        /// name, so a move with both buttons held (named "Left, Right") matches neither branch.
        /// </summary>
        private void EpMouseMoveDan(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode)
            {
                try
                {
                    if (sender is EpRadniDan)
                    {
                        EpRadniDan EpRD = (EpRadniDan)sender;
                        if (e.Button.ToString().Equals(MouseButtons.Left.ToString()))
                        {
                            EpRD.ForeColor = Color.IndianRed;
                            EpRD.BorderStyle = BorderStyle.Fixed3D;
                            //Markiranje dana u koloni
                            this.ObeleziRadneSate(EpRD, true, false);
                        }
                        else if (e.Button.ToString().Equals(MouseButtons.Right.ToString()))
                        {
                            // Grey for a day with a NeradniDan and black otherwise, the same rule
                            // SkiniMarkBojuSaDana applies.
                            EpRD.ForeColor = (EpRD.NeradniDan != null) ? Color.Gray : Color.Black;
                            EpRD.BorderStyle = BorderStyle.Fixed3D;
                            //Skidanje markiranja dana u koloni
                            this.ObeleziRadneSate(EpRD, false, false);
                        }
                    }
                }
                catch (Exception eee)
                {
                    MessageBox.Show("EpMouseMoveDan " + eee.Message);
                }
            }
        }
        /// <summary>
        /// A single left click ends with every day label reset to black or grey, so the red set on
        /// MouseDown or MouseMove shows only while the button is held; marked hour cells keep their
        /// state.
        /// </summary>
        private void EpMouseUpDan(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode)
            {
                try
                {
                    if (e.Button.ToString().Equals(MouseButtons.Left.ToString()) && e.Clicks == 1)
                    {
                        this.SkiniMarkBojuSaDana();
                    }
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
        }

        /// <summary>
        /// A single left press toggles the label border and marks the day's hours for the caption's
        /// shift. A single right press restores the colour, removes the border, asks for a repaint
        /// and clears those hours.
        /// </summary>
        private void EpMouseDownDan(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode)
            {
                try
                {
                    if (sender is EpRadniDan)
                    {
                        EpRadniDan EpRD = (EpRadniDan)sender;
                        // MouseDown Left
                        if (e.Button.ToString().Equals(MouseButtons.Left.ToString()) && e.Clicks == 1)
                        {
                            // From black or grey the colour becomes IndianRed. From IndianRed the
                            // inner test for Black cannot hold, so it becomes Gray whatever the
                            // day is; EpMouseUpDan resets it on release anyway.
                            EpRD.ForeColor = (EpRD.ForeColor == Color.Black || EpRD.ForeColor == Color.Gray) ? Color.IndianRed : (EpRD.ForeColor == Color.Black) ? Color.Black : Color.Gray;
                            EpRD.BorderStyle = (EpRD.BorderStyle == BorderStyle.None) ? BorderStyle.Fixed3D : BorderStyle.None;
                            //Markiranje dana u koloni
                            this.ObeleziRadneSate(EpRD, true, false);
                        }
                        // MouseDown Right
                        else if (e.Button.ToString().Equals(MouseButtons.Right.ToString()) && e.Clicks == 1)
                        {
                            EpRD.ForeColor = (EpRD.NeradniDan != null) ? Color.Gray : Color.Black;
                            EpRD.BorderStyle = BorderStyle.None;
                            // Invalidate(true) requests a repaint of the label and its child
                            // controls with the restored look.
                            EpRD.Invalidate(true);
                            //Skidanje markiranja dana u koloni
                            this.ObeleziRadneSate(EpRD, false, false);
                        }
                    }
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
        }

        /// <summary>
        /// Resets only the text colour of every day label; borders and hour cells are left as they
        /// are.
        /// </summary>
        private void SkiniMarkBojuSaDana()
        {
            if (!this.DesignMode)
            {
                try
                {
                    foreach (Control Con in ContSati.Controls)
                    {
                        EpRadniDan EpRD;
                        if (Con is EpRadniDan)
                        {
                            EpRD = (EpRadniDan)Con;
                            if (EpRD.NeradniDan == null)
                            {
                                EpRD.ForeColor = Color.Black;
                            }
                            else
                            {
                                EpRD.ForeColor = Color.Gray;
                            }
                        }
                    }
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
        }
        /// <summary>
        /// Applies ObeleziRadneSate to every day label with markAll true, which skips the
        /// shift-count guard there. The shift still comes from the caption combo's SelectedIndex,
        /// and EpCaption_MouseDown calls this only when that index is not negative.
        /// </summary>
        private void ObeleziSveRadneSate(bool radi)
        {
            if (!this.DesignMode)
            {
                try
                {
                    foreach (Control Con in ContSati.Controls)
                    {
                        EpRadniDan EpRD;
                        if (Con is EpRadniDan)
                        {
                            EpRD = (EpRadniDan)Con;
                            this.ObeleziRadneSate(EpRD, radi, true);
                        }
                    }
                }
                catch (Exception eeee)
                {
                    MessageBox.Show(eeee.Message);
                }
            }
        }
        /// <summary>
        /// Sets the current VrstaRada (radi true) or clears it (radi false) on every enabled hour
        /// cell whose RadniDan equals the label's and whose main or overlapping shift is the one
        /// selected in the caption combo. The guard lets through an index below SveSmene.Count, or
        /// any index when markAll is set; if the indexer then throws, the catch shows the message.
        /// Because cells are matched by RadniDan, a label also covers the after-midnight cells that
        /// GetSmena moved into its day.
        /// </summary>
        private void ObeleziRadneSate(EpRadniDan radniDan, bool radi, bool markAll)
        {
            if (!this.DesignMode)
            {
                if (this.EpCaption.CboSmenaZaSve.SelectedIndex < this.SveSmene.Count || markAll)
                {
                    try
                    {
                        EpSatiUtil.EpSmena Smena = this.SveSmene[this.EpCaption.CboSmenaZaSve.SelectedIndex];
                        if (radi)
                        {
                            foreach (Control Con in ContSati.Controls)
                            {
                                EpRadniSat EpSatt;
                                if (Con is EpRadniSat)
                                {
                                    EpSatt = (EpRadniSat)Con;
                                    // Disabled cells, the ones outside DatumOd to DatumDo, are
                                    // never changed here.
                                    if (EpSatt.Enabled)
                                    {
                                        if (EpSatt.RadniDan == radniDan.RadniDan)
                                        {
                                            if (EpSatt.Smena == Smena.SifraSmene)
                                            {
                                                EpSatt.BackColor = EpSatt.ObeleziMeBojom;
                                                EpSatt.BorderStyle = BorderStyle.Fixed3D;
                                                EpSatt.PreklopiDeo();
                                                EpSatt.VrstaRadaColor = this.SelectedVrstaRada.Podaci.Boja;
                                                EpSatt.SkrNazVrsteRada = this.SelectedVrstaRada.Podaci.NazivVrstaRada.Substring(0, 2);
                                                EpSatt.NazVrsteRada = this.SelectedVrstaRada.Podaci.NazivVrstaRada;
                                                EpSatt.PkIdVrstaRada = this.SelectedVrstaRada.Podaci.IdVrstaRada;
                                                EpSatt.Radi = true;
                                            }
                                            else if (EpSatt.PreklapaMeSmena == Smena.SifraSmene)
                                            {
                                                EpSatt.PreklopiDeo();
                                                EpSatt.BorderStyle = BorderStyle.Fixed3D;
                                                EpSatt.VrstaRadaColor = this.SelectedVrstaRada.Podaci.Boja;
                                                EpSatt.SkrNazVrsteRada = this.SelectedVrstaRada.Podaci.NazivVrstaRada.Substring(0, 2);
                                                EpSatt.NazVrsteRada = this.SelectedVrstaRada.Podaci.NazivVrstaRada;
                                                EpSatt.PkIdVrstaRada = this.SelectedVrstaRada.Podaci.IdVrstaRada;
                                                EpSatt.Radi = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (Control Con in ContSati.Controls)
                            {
                                EpRadniSat EpSatt;
                                if (Con is EpRadniSat)
                                {
                                    EpSatt = (EpRadniSat)Con;
                                    if (EpSatt.Enabled)
                                    {
                                        if (EpSatt.RadniDan == radniDan.RadniDan)
                                        {
                                            if (EpSatt.Smena == Smena.SifraSmene)
                                            {
                                                // Clearing restores the Ivory background of an empty
                                                // cell, blanks the names and sets PkIdVrstaRada to 0
                                                // and Radi to false, so InsUpdRaspored treats the
                                                // cell as a gap that closes the current record.
                                                EpSatt.BackColor = Color.Ivory;
                                                EpSatt.BorderStyle = BorderStyle.None;
                                                EpSatt.PreklopiDeo();
                                                EpSatt.VrstaRadaColor = Color.Ivory;
                                                EpSatt.SkrNazVrsteRada = "";
                                                EpSatt.NazVrsteRada = "";
                                                EpSatt.PkIdVrstaRada = 0;
                                                EpSatt.Radi = false;

                                            }
                                            else if (EpSatt.PreklapaMeSmena == Smena.SifraSmene)
                                            {
                                                EpSatt.PreklopiDeo();
                                                EpSatt.BorderStyle = BorderStyle.None;
                                                EpSatt.VrstaRadaColor = Color.Ivory;
                                                EpSatt.SkrNazVrsteRada = "";
                                                EpSatt.NazVrsteRada = "";
                                                EpSatt.PkIdVrstaRada = 0;
                                                EpSatt.Radi = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }


                    }
                    catch (Exception eee)
                    {
                        MessageBox.Show(eee.Message);
                    }
                }
            }
        }
        /// <summary>
        /// A single left press marks this one cell with the VrstaRada currently chosen in
        /// VrsteRada, and a single right press clears it. Shifts play no part here and BackColor is
        /// left alone. The guard is Setuj.pRazvoj being false rather than DesignMode.
        /// </summary>
        private void MouseDownCurrentSat(object sender, MouseEventArgs e)
        {
            if (BazneKlase.Setuj.pRazvoj == false)
            {
                try
                {
                    EpRadniSat EpSatt = (EpRadniSat)sender;
                    if (e.Button.ToString().Equals(MouseButtons.Left.ToString()) && e.Clicks == 1)
                    {
                        // VrsteRada.SelectedVrstaRada is used directly, without the null-returning
                        // wrapper, so a missing selection throws here and the catch reports it.
                        EpSatt.VrstaRadaColor = this.VrsteRada.SelectedVrstaRada.Podaci.Boja;
                        EpSatt.SkrNazVrsteRada = this.VrsteRada.SelectedVrstaRada.Podaci.NazivVrstaRada.Substring(0, 2);
                        EpSatt.NazVrsteRada = this.VrsteRada.SelectedVrstaRada.Podaci.NazivVrstaRada;
                        EpSatt.PkIdVrstaRada = this.VrsteRada.SelectedVrstaRada.Podaci.IdVrstaRada;
                        EpSatt.Radi = true;
                    }
                    else if (e.Button.ToString().Equals(MouseButtons.Right.ToString()) && e.Clicks == 1)
                    {
                        EpSatt.VrstaRadaColor = Color.Ivory;
                        EpSatt.SkrNazVrsteRada = "";
                        EpSatt.NazVrsteRada = "";
                        EpSatt.PkIdVrstaRada = 0;
                        EpSatt.Radi = false;
                    }
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }

        }
        /// <summary>
        /// Same marking as MouseDownCurrentSat, applied on every move event while the left or right
        /// button is down and without the single-click test.
        /// </summary>
        private void MouseMoveCurrentSat(object sender, MouseEventArgs e)
        {
            if (BazneKlase.Setuj.pRazvoj == false)
            {
                try
                {
                    EpRadniSat EpSatt = (EpRadniSat)sender;

                    if (e.Button.ToString().Equals(MouseButtons.Left.ToString()))
                    {
                        EpSatt.VrstaRadaColor = this.VrsteRada.SelectedVrstaRada.Podaci.Boja;
                        EpSatt.SkrNazVrsteRada = this.VrsteRada.SelectedVrstaRada.Podaci.NazivVrstaRada.Substring(0, 2);
                        EpSatt.NazVrsteRada = this.VrsteRada.SelectedVrstaRada.Podaci.NazivVrstaRada;
                        EpSatt.PkIdVrstaRada = this.VrsteRada.SelectedVrstaRada.Podaci.IdVrstaRada;
                        EpSatt.Radi = true;
                    }
                    else if (e.Button.ToString().Equals(MouseButtons.Right.ToString()))
                    {
                        EpSatt.VrstaRadaColor = Color.Ivory;
                        EpSatt.SkrNazVrsteRada = "";
                        EpSatt.NazVrsteRada = "";
                        EpSatt.PkIdVrstaRada = 0;
                        EpSatt.Radi = false;
                    }
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
        }
        /// <summary>
        /// OpisRadniDan is shown only over working cells, after SetOpisSata has filled it from the
        /// cell.
        /// </summary>
        private void MouseEnterCurrentSat(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                if (sender is EpRadniSat)
                {
                    if (((EpRadniSat)sender).Radi)
                    {
                        this.OpisRadniDan.SetOpisSata((EpRadniSat)sender);
                        this.OpisRadniDan.Visible = true;
                    }
                }

            }
        }

        /// <summary>
        /// Hides and blanks OpisRadniDan on every leave, whether or not it was shown.
        /// </summary>
        private void MouseLeaveCurrentSat(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.OpisRadniDan.Text = string.Empty;
                this.OpisRadniDan.Visible = false;
            }
        }
        /// <summary>
        /// A press on the caption marks every day for the shift chosen in its combo when the left
        /// button is used, and clears them for any other button. Nothing happens until a shift is
        /// chosen there.
        /// </summary>
        private void EpCaption_MouseDown(object sender, MouseEventArgs e)
        {
            if (!this.DesignMode)
            {
                if (this.EpCaption.CboSmenaZaSve.SelectedIndex >= 0)
                {
                    bool radi = (e.Button.ToString().Equals(MouseButtons.Left.ToString()) ? true : false);
                    this.ObeleziSveRadneSate(radi);
                }
            }
        }

        #endregion

        /// <summary>
        /// After the base painting, draws a 1.75 pixel grey line one pixel above VrsteRada while
        /// VrsteRadaVisible is true. Its ends come from the clip rectangle, at X + 1 and at Width -
        /// 3.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            if (!this.DesignMode)
            {
                if (xVrsteRadaVisible)
                {

                    Rectangle pr = pevent.ClipRectangle;
                    Point parentpoint0 = new Point(pr.X + 1, (VrsteRada.Top - 1));
                    Point parentpoint1 = new Point(pr.Width - 3, (VrsteRada.Top - 1));

                    pevent.Graphics.DrawLine(new
                    Pen(Brushes.Gray, 1.75f), parentpoint0, parentpoint1);
                }
            }
        }

        /// <summary>
        /// Builds zaUpis like InsUpdRaspored but splits by each cell's own minutes: a cell that
        /// starts after minute 0 or ends before minute 59 opens a new record, and a cell that ends
        /// before minute 59 closes its record at once. It returns true when at least one record was
        /// collected.
        /// </summary>
        private bool x24042007InsUpdRaspored()
        {
            bool RetVal = false;
            zaUpis = new EpSatiUtil.EpInsUpdCollection();

            Int32 pkIdVrstaRadaPrevious = 0;
            Int32 fkStPrevious = 0;
            DateTime radniDanPrevious = DateTime.MinValue;
            EpSatiUtil.EpInsUpdSlog insUpdSlogPrevious = null;

            foreach (Control Con in ContSati.Controls)
            {
                if (Con is EpRadniSat)
                {
                    EpRadniSat evidencijaSat = (EpRadniSat)Con;
                    if (evidencijaSat.Radi)
                    {
                        // Example: cells 8, 9 and 10 with one VrstaRada and one shift give a
                        // single record from 800 to 1059. If cell 10 ended at 1030, the record
                        // 800–959 would be written when cell 10 is reached, and cell 10 would then
                        // open and close its own record, 1000–1030.
                        if (pkIdVrstaRadaPrevious != evidencijaSat.PkIdVrstaRada || fkStPrevious != evidencijaSat.Smena || radniDanPrevious != evidencijaSat.RadniDan || evidencijaSat.RadniSat2TimeOd.Minuti > 0 || evidencijaSat.RadniSat2TimeDo.Minuti < 59)
                        {
                            if (insUpdSlogPrevious != null)
                            {
                                if (insUpdSlogPrevious.RadniDan == radniDanPrevious)
                                {
                                    zaUpis.Add(insUpdSlogPrevious);
                                }
                                else
                                {
                                    if (insUpdSlogPrevious.FkSt60 == fkStPrevious)
                                    {
                                        zaUpis.Add(insUpdSlogPrevious);
                                    }
                                    else
                                    {
                                        if (insUpdSlogPrevious.PkIdVrsteRada == pkIdVrstaRadaPrevious)
                                        {
                                            zaUpis.Add(insUpdSlogPrevious);
                                        }
                                        else
                                        {
                                            if (evidencijaSat.RadniSat2TimeOd.Minuti > 0)
                                            {
                                                zaUpis.Add(insUpdSlogPrevious);
                                            }
                                        }
                                    }
                                }
                            }
                            insUpdSlogPrevious = new EpSatiUtil.EpInsUpdSlog();
                            insUpdSlogPrevious.PkIdVrsteRada = evidencijaSat.PkIdVrstaRada;
                            insUpdSlogPrevious.RadniDan = evidencijaSat.RadniDan;
                            insUpdSlogPrevious.DatumOd = evidencijaSat.Datum;
                            insUpdSlogPrevious.RadniSatOd = evidencijaSat.RadniSat2TimeOd.VremeAsShort;
                            insUpdSlogPrevious.FkPlanRada = this.FkPlanRada;
                            insUpdSlogPrevious.FkRadnik = this.FkRadnik;
                            insUpdSlogPrevious.FkPlanRadaRadnika = evidencijaSat.FkPlanRadaRadnika;
                            insUpdSlogPrevious.RadniSat2TimeOd.SetRadniSat2Time(evidencijaSat.RadniSat2TimeOd.VremeAsShort, evidencijaSat.RadniDan);
                            pkIdVrstaRadaPrevious = evidencijaSat.PkIdVrstaRada;
                            fkStPrevious = evidencijaSat.Smena;
                            radniDanPrevious = evidencijaSat.RadniDan;

                        }
                        insUpdSlogPrevious.RadniSatDo = evidencijaSat.RadniSat2TimeDo.VremeAsShort;
                        insUpdSlogPrevious.DatumDo = evidencijaSat.Datum;
                        insUpdSlogPrevious.RadniSat2TimeDo.SetRadniSat2Time(evidencijaSat.RadniSat2TimeDo.VremeAsShort, evidencijaSat.RadniDan);
                        insUpdSlogPrevious.FkSt60 = this.SveSmene[evidencijaSat.SmenaIndex].PkIdSmena;
                        if (evidencijaSat.RadniSat2TimeDo.Minuti < 59)
                        {
                            // An end before minute 59 writes the record immediately and resets the
                            // state, so the next cell always opens a new record.
                            zaUpis.Add(insUpdSlogPrevious);
                            pkIdVrstaRadaPrevious = 0;
                            fkStPrevious = 0;
                            radniDanPrevious = DateTime.MinValue;
                            insUpdSlogPrevious = null;
                        }
                    }
                    else
                    {
                        if (insUpdSlogPrevious != null)
                        {
                            zaUpis.Add(insUpdSlogPrevious);
                            pkIdVrstaRadaPrevious = 0;
                            fkStPrevious = 0;
                            radniDanPrevious = DateTime.MinValue;
                            insUpdSlogPrevious = null;
                        }
                    }
                }
            }
            if (insUpdSlogPrevious != null) { if (insUpdSlogPrevious.PkIdVrsteRada == pkIdVrstaRadaPrevious) { zaUpis.Add(insUpdSlogPrevious); } }
            if (zaUpis.Count > 0) { RetVal = true; }
            return RetVal;
        }
        /// <summary>
        /// Turns the grid into zaUpis records for saving. Hour cells are read in ContSati.Controls
        /// order, which is row by row and hour by hour as Nacrtaj added them. Consecutive working
        /// cells with the same PkIdVrstaRada, Smena and RadniDan form one record; the first cell
        /// gives its start, and the last gives its end, DatumDo and FkSt60. A non-working cell
        /// closes the open record, and cells holding minute records from PopuniTabelu write those
        /// instead. It returns true when zaUpis is not empty.
        /// </summary>
        private bool InsUpdRaspored()
        {
            bool RetVal = false;
            zaUpis = new EpSatiUtil.EpInsUpdCollection();

            Int32 pkIdVrstaRadaPrevious = 0;
            Int32 fkStPrevious = 0;
            DateTime radniDanPrevious = DateTime.MinValue;
            EpSatiUtil.EpInsUpdSlog insUpdSlogPrevious = null;

            // Example: a shift with OdSata 22 and DoSata 5 marked on day D covers cells 22 and 23
            // of row D and cells 0 to 5 of row D+1, all with RadniDan D after GetSmena. The label
            // and combo between the rows are not EpRadniSat and are skipped, so a single record
            // results: RadniDan D, from date D at 2200 to date D+1 at 559, in Nacrtaj's HHMM form.
            foreach (Control Con in ContSati.Controls)
            {
                if (Con is EpRadniSat)
                {
                    EpRadniSat evidencijaSat = (EpRadniSat)Con;
                    if (evidencijaSat.Radi)
                    {
                        // A cell with minute records always breaks the run, so that its records
                        // can be written on their own.
                        if (pkIdVrstaRadaPrevious != evidencijaSat.PkIdVrstaRada || fkStPrevious != evidencijaSat.Smena || radniDanPrevious != evidencijaSat.RadniDan || evidencijaSat.EpKolekcijaMinuta.Count > 0)
                        {
                            // The open record is written before a new one opens; its RadniDan and
                            // radniDanPrevious were both taken from the cell that opened it.
                            if (insUpdSlogPrevious != null)
                            {
                                if (insUpdSlogPrevious.RadniDan == radniDanPrevious)
                                {
                                    zaUpis.Add(insUpdSlogPrevious);
                                }
                                else
                                {
                                    if (insUpdSlogPrevious.FkSt60 == fkStPrevious)
                                    {
                                        zaUpis.Add(insUpdSlogPrevious);
                                    }
                                    else
                                    {
                                        if (insUpdSlogPrevious.PkIdVrsteRada == pkIdVrstaRadaPrevious) { zaUpis.Add(insUpdSlogPrevious); }
                                        else { if (evidencijaSat.EpKolekcijaMinuta.Count > 0) { zaUpis.Add(insUpdSlogPrevious); } }
                                    }
                                }
                            }
                            insUpdSlogPrevious = new EpSatiUtil.EpInsUpdSlog();
                            insUpdSlogPrevious.PkIdVrsteRada = evidencijaSat.PkIdVrstaRada;
                            insUpdSlogPrevious.RadniDan = evidencijaSat.RadniDan;
                            insUpdSlogPrevious.DatumOd = evidencijaSat.Datum;
                            insUpdSlogPrevious.RadniSatOd = evidencijaSat.RadniSat2TimeOd.VremeAsShort;
                            insUpdSlogPrevious.FkPlanRada = this.FkPlanRada;
                            insUpdSlogPrevious.FkRadnik = this.FkRadnik;
                            insUpdSlogPrevious.FkPlanRadaRadnika = evidencijaSat.FkPlanRadaRadnika;
                            insUpdSlogPrevious.RadniSat2TimeOd.SetRadniSat2Time(evidencijaSat.RadniSat2TimeOd.VremeAsShort, evidencijaSat.RadniDan);
                            pkIdVrstaRadaPrevious = evidencijaSat.PkIdVrstaRada;
                            fkStPrevious = evidencijaSat.Smena;
                            radniDanPrevious = evidencijaSat.RadniDan;

                        }
                        // Every working cell pushes the end of the open record forward. FkSt60 is
                        // looked up through SmenaIndex, so it reflects the last shift GetSmena
                        // matched for that cell.
                        insUpdSlogPrevious.RadniSatDo = evidencijaSat.RadniSat2TimeDo.VremeAsShort;
                        insUpdSlogPrevious.DatumDo = evidencijaSat.Datum;
                        insUpdSlogPrevious.RadniSat2TimeDo.SetRadniSat2Time(evidencijaSat.RadniSat2TimeDo.VremeAsShort, evidencijaSat.RadniDan);
                        insUpdSlogPrevious.FkSt60 = this.SveSmene[evidencijaSat.SmenaIndex].PkIdSmena;
                        // The minute records replace the hour-level record for this cell. They are
                        // added with RadniSatOd and RadniSatDo refreshed from their own times, the
                        // record opened for this cell is dropped, and the state is reset so the
                        // next cell starts fresh.
                        if (evidencijaSat.EpKolekcijaMinuta.Count > 0)
                        {
                            foreach (EpSatiUtil.EpInsUpdSlog ekmInsUpd in evidencijaSat.EpKolekcijaMinuta)
                            {
                                ekmInsUpd.RadniSatOd = ekmInsUpd.RadniSat2TimeOd.VremeAsShort;
                                ekmInsUpd.RadniSatDo = ekmInsUpd.RadniSat2TimeDo.VremeAsShort;
                                zaUpis.Add(ekmInsUpd);
                            }

                            pkIdVrstaRadaPrevious = 0;
                            fkStPrevious = 0;
                            radniDanPrevious = DateTime.MinValue;
                            insUpdSlogPrevious = null;
                        }
                    }
                    else
                    {
                        // A non-working cell writes the open record and resets the state.
                        if (insUpdSlogPrevious != null)
                        {
                            zaUpis.Add(insUpdSlogPrevious);
                            pkIdVrstaRadaPrevious = 0;
                            fkStPrevious = 0;
                            radniDanPrevious = DateTime.MinValue;
                            insUpdSlogPrevious = null;
                        }
                    }
                }
            }
            // Writes a record still open after the last cell; its PkIdVrsteRada and
            // pkIdVrstaRadaPrevious were set together when it opened.
            if (insUpdSlogPrevious != null) { if (insUpdSlogPrevious.PkIdVrsteRada == pkIdVrstaRadaPrevious) { zaUpis.Add(insUpdSlogPrevious); } }
            if (zaUpis.Count > 0) { RetVal = true; }
            return RetVal;
        }
        /// <summary>
        /// Simplest grouping: a record breaks only on a change of PkIdVrstaRada, Smena or RadniDan,
        /// or at a non-working cell, and minutes play no part.
        /// </summary>
        private bool xInsUpdRaspored()
        {
            bool RetVal = false;
            zaUpis = new EpSatiUtil.EpInsUpdCollection();

            Int32 pkIdVrstaRadaPrevious = 0;
            Int32 fkStPrevious = 0;
            DateTime radniDanPrevious = new DateTime();
            EpSatiUtil.EpInsUpdSlog insUpdSlogPrevious = null;

            foreach (Control Con in ContSati.Controls)
            {
                if (Con is EpRadniSat)
                {
                    EpRadniSat evidencijaSat = (EpRadniSat)Con;
                    if (evidencijaSat.Radi)
                    {
                        if (pkIdVrstaRadaPrevious != evidencijaSat.PkIdVrstaRada || fkStPrevious != evidencijaSat.Smena || radniDanPrevious != evidencijaSat.RadniDan)
                        {
                            if (insUpdSlogPrevious != null)
                            {
                                if (insUpdSlogPrevious.RadniDan == radniDanPrevious)
                                {
                                    zaUpis.Add(insUpdSlogPrevious);
                                }
                                else
                                {
                                    if (insUpdSlogPrevious.FkSt60 == fkStPrevious)
                                    {
                                        zaUpis.Add(insUpdSlogPrevious);
                                    }
                                    else
                                    {
                                        if (insUpdSlogPrevious.PkIdVrsteRada == pkIdVrstaRadaPrevious) { zaUpis.Add(insUpdSlogPrevious); }
                                    }
                                }
                            }
                            insUpdSlogPrevious = new EpSatiUtil.EpInsUpdSlog();
                            insUpdSlogPrevious.PkIdVrsteRada = evidencijaSat.PkIdVrstaRada;
                            insUpdSlogPrevious.RadniDan = evidencijaSat.RadniDan;
                            insUpdSlogPrevious.DatumOd = evidencijaSat.Datum;
                            insUpdSlogPrevious.RadniSatOd = evidencijaSat.RadniSat2TimeOd.VremeAsShort;
                            insUpdSlogPrevious.FkPlanRada = this.FkPlanRada;
                            insUpdSlogPrevious.FkRadnik = this.FkRadnik;
                            insUpdSlogPrevious.FkPlanRadaRadnika = evidencijaSat.FkPlanRadaRadnika;
                            insUpdSlogPrevious.RadniSat2TimeOd.SetRadniSat2Time(evidencijaSat.RadniSat2TimeOd.VremeAsShort, evidencijaSat.RadniDan);
                            pkIdVrstaRadaPrevious = evidencijaSat.PkIdVrstaRada;
                            fkStPrevious = evidencijaSat.Smena;
                            radniDanPrevious = evidencijaSat.RadniDan;

                        }
                        insUpdSlogPrevious.RadniSatDo = evidencijaSat.RadniSat2TimeDo.VremeAsShort;
                        insUpdSlogPrevious.DatumDo = evidencijaSat.Datum;
                        insUpdSlogPrevious.RadniSat2TimeDo.SetRadniSat2Time(evidencijaSat.RadniSat2TimeDo.VremeAsShort, evidencijaSat.RadniDan);
                        insUpdSlogPrevious.FkSt60 = this.SveSmene[evidencijaSat.SmenaIndex].PkIdSmena;

                    }
                    else
                    {
                        if (insUpdSlogPrevious != null)
                        {
                            zaUpis.Add(insUpdSlogPrevious);
                            pkIdVrstaRadaPrevious = 0;
                            fkStPrevious = 0;
                            radniDanPrevious = DateTime.MinValue;
                            insUpdSlogPrevious = null;
                        }
                    }
                }
            }
            if (insUpdSlogPrevious != null) { if (insUpdSlogPrevious.PkIdVrsteRada == pkIdVrstaRadaPrevious) { zaUpis.Add(insUpdSlogPrevious); } }
            if (zaUpis.Count > 0) { RetVal = true; }
            return RetVal;
        }

        #region NOVI
        /// <summary>
        /// Saves the current AktivnoPreduzece.Sifra, AktivanJezik.ID, FkRadnik, FkPlanRada and
        /// Fk_St_204 into ParamertiPlan, sets FkRadnik to 0 and redraws, so PopuniTabelu then
        /// queries with FkRadnik 0. It always returns false.
        /// </summary>
        public bool GetRadnikRasporedNew()
        {
            bool RetVal = false;
            if (!this.DesignMode)
            {
                this.ParamertiPlan.SetParametriPlan(Albeno.Init.AktivnoPreduzece.Sifra, Albeno.Init.AktivanJezik.ID, this.FkRadnik, this.FkPlanRada, this.Fk_St_204);

                this.FkRadnik = 0;
                this.Nacrtaj();
            }
            return RetVal;
        }
        #endregion
        /// <summary>
        /// Saves the current keys into ParamertiPlan so that idLexDugmeta 21 in
        /// InsertUpdateDeletePlanRada can restore them.
        /// </summary>
        public void SetPlanParameters()
        {
            if (!this.DesignMode)
            {
                this.ParamertiPlan.SetParametriPlan(Albeno.Init.AktivnoPreduzece.Sifra, Albeno.Init.AktivanJezik.ID, this.FkRadnik, this.FkPlanRada, this.Fk_St_204);
            }
        }
        /// <summary>
        /// Restores FkPlanRada, FkRadnik and Fk_St_204 from the Aktivan values held by
        /// ParamertiPlan; the caller redraws afterwards.
        /// </summary>
        private void GetStariParamerti()
        {
            if (!this.DesignMode)
            {
                this.FkPlanRada = this.ParamertiPlan.AktivanFkPlanRada;
                this.FkRadnik = this.ParamertiPlan.AktivanFkRadnik;
                this.Fk_St_204 = this.ParamertiPlan.AktivanFk_St_204;
            }
        }
        /// <summary>
        /// Runs the action for idLexDugmeta. 20 deletes the stored schedule after a yes/no
        /// question, 21 restores the saved keys and redraws, 22 replaces the stored schedule with
        /// the marked grid, and any other value returns false. For 20 and 22, EpRadniSatiInsUpd is
        /// raised with the prepared parameters and the database is touched only when IsOk comes
        /// back true. Both of those paths redraw the grid afterwards.
        /// </summary>
        public bool InsertUpdateDeletePlanRada(int idLexDugmeta)
        {
            bool RetVal = true;
            try
            {
                String ColorBoja = string.Empty;

                // Prepare the connection
                SqlConnection conn = new SqlConnection(Setuj.pConnectionString);
                SqlCommand cmdInsert = null;
                // The delete command is prepared for every code, since both 20 and 22 start by
                // removing the stored schedule for these keys.
                SqlCommand cmdDelete = new SqlCommand(DeleteProceduraNaziv, conn);
                cmdDelete.CommandType = CommandType.StoredProcedure;

                // @RETURN_VALUE is added first so it can be read back as Parameters[0]; zero means
                // success.
                SqlParameter retValParDelete = new SqlParameter("@RETURN_VALUE", SqlDbType.Int);
                retValParDelete.Direction = ParameterDirection.ReturnValue;
                cmdDelete.Parameters.Add(retValParDelete);

                cmdDelete.Parameters.Add("@Sifra_preduzeca", SqlDbType.Int).Value = Albeno.Init.AktivnoPreduzece.Sifra;
                cmdDelete.Parameters.Add("@kor_id", SqlDbType.Int).Value = Albeno.Init.AktivanKorisnik.ID;
                cmdDelete.Parameters.Add("@FK_PlanRada", SqlDbType.Int).Value = this.FkPlanRada;
                cmdDelete.Parameters.Add("@FK_Radnik", SqlDbType.Int).Value = this.FkRadnik;
                cmdDelete.Parameters.Add("@Fk_ST_204", SqlDbType.Int).Value = this.Fk_St_204;

                switch (idLexDugmeta)
                {
                    case 20:
                        break;
                    // Restores the keys saved in ParamertiPlan and redraws from the database,
                    // which drops any unsaved marks.
                    case 21:
                        this.GetStariParamerti();
                        this.Nacrtaj();
                        return false;
                    case 22:
                        // When nothing is marked, nothing is saved and the stored schedule is not
                        // deleted.
                        if (this.InsUpdRaspored())
                        {

                            cmdInsert = new SqlCommand(InsertProceduraNaziv, conn);
                            cmdInsert.CommandType = CommandType.StoredProcedure;
                            SqlParameter retValParInsert = new SqlParameter("@RETURN_VALUE", SqlDbType.Int);
                            retValParInsert.Direction = ParameterDirection.ReturnValue;
                            cmdInsert.Parameters.Add(retValParInsert);

                            cmdInsert.Parameters.Add("@Sifra_preduzeca", SqlDbType.Int).Value = Albeno.Init.AktivnoPreduzece.Sifra;
                            cmdInsert.Parameters.Add("@kor_id", SqlDbType.Int).Value = Albeno.Init.AktivanKorisnik.ID;
                            cmdInsert.Parameters.Add("@FK_PlanRada", SqlDbType.Int).Value = this.FkPlanRada;
                            cmdInsert.Parameters.Add("@FK_Radnik", SqlDbType.Int).Value = this.FkRadnik;

                            // The per-record parameters start as DBNull and are filled for each
                            // zaUpis entry inside the transaction.
                            cmdInsert.Parameters.Add("@Fk_St_60", SqlDbType.Int).Value = DBNull.Value;
                            cmdInsert.Parameters.Add("@Fk_VrstaRada", SqlDbType.Int).Value = DBNull.Value;
                            cmdInsert.Parameters.Add("@RadniDan", SqlDbType.DateTime).Value = DBNull.Value;
                            cmdInsert.Parameters.Add("@OdDatuma", SqlDbType.DateTime).Value = DBNull.Value;
                            cmdInsert.Parameters.Add("@VremeOd", SqlDbType.SmallInt).Value = DBNull.Value;
                            cmdInsert.Parameters.Add("@DoDatuma", SqlDbType.DateTime).Value = DBNull.Value;
                            cmdInsert.Parameters.Add("@VremeDo", SqlDbType.SmallInt).Value = DBNull.Value;

                            cmdInsert.Parameters.Add("@Fk_ST_204", SqlDbType.Int).Value = this.Fk_St_204;

                        }
                        else
                        {
                            return false;
                        }
                        break;
                    default:
                        return false;
                }
                if (idLexDugmeta == 20)
                {
                    // Answering No leaves the data alone and returns true.
                    if (Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziDialogPitanjeDaNe("Da li ste sigurni da želite da obrišete raspored ?") == System.Windows.Forms.DialogResult.Yes)
                    {

                        EpRadniSatiEventArgs ern = new EpRadniSatiEventArgs(cmdDelete.Parameters, null);
                        this.OnEpRadniSatiInsUpd(ern);

                        // Without IsOk the delete is skipped, but the grid is still redrawn below.
                        if (ern.IsOk)
                        {

                            try
                            {
                                conn.Open();
                                int rowsAffected = cmdDelete.ExecuteNonQuery();
                                Int32 retval1 = Convert.ToInt32(cmdDelete.Parameters[0].Value);
                                // A non-zero return value is logged as a warning and reported as
                                // false, without a dialog.
                                if (retval1 != 0)
                                {
                                    Albeno.Systems.ErrorHandling.LastError.LogWarningUEventLog("Brisanje neuspesno.Broj vracenih obrisanih slogova " + retval1);
                                    RetVal = false;
                                }
                                else
                                {
                                    RetVal = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                try
                                {
                                    Albeno.Systems.ErrorHandling.LastError.LogErrorUEventLog(ex);
                                    Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(BazneKlase.BazneFunkcije.dajTextPoruke("5"));
                                }
                                catch (SqlException excx)
                                {
                                    Albeno.Systems.ErrorHandling.LastError.LogErrorUEventLog(excx);
                                    Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(BazneKlase.BazneFunkcije.dajTextPoruke("5"));
                                }
                                RetVal = false;
                            }
                            finally
                            {
                                conn.Close();
                            }
                        }


                        this.Nacrtaj();
                    }
                    else
                    {
                        RetVal = true;
                    }
                    return RetVal;
                }
                else if (idLexDugmeta == 22)
                {

                    if (cmdInsert != null && this.zaUpis != null && cmdDelete != null)
                    {

                        EpRadniSatiEventArgs ern = new EpRadniSatiEventArgs(cmdDelete.Parameters, cmdInsert.Parameters);
                        this.OnEpRadniSatiInsUpd(ern);

                        if (ern.IsOk)
                        {

                            conn.Open();
                            // The delete and all inserts share one transaction. A non-zero return
                            // from any of them throws, the catch rolls everything back, and the
                            // previous stored schedule stays in place.
                            SqlTransaction trans = conn.BeginTransaction();
                            cmdInsert.Transaction = trans;
                            cmdDelete.Transaction = trans;
                            try
                            {
                                cmdDelete.ExecuteNonQuery();
                                Int32 retval2 = Convert.ToInt32(cmdDelete.Parameters[0].Value);
                                if (retval2 != 0)
                                {
                                    throw new Exception("Neuspelo brisanje");
                                }
                                foreach (EpSatiUtil.EpInsUpdSlog insUpdSlog in this.zaUpis)
                                {
                                    // Every record reuses the same command and overwrites only the
                                    // per-record parameters; @VremeOd and @VremeDo take the HHMM
                                    // values in RadniSatOd and RadniSatDo.
                                    cmdInsert.Parameters["@Fk_St_60"].Value = insUpdSlog.FkSt60;
                                    cmdInsert.Parameters["@Fk_VrstaRada"].Value = insUpdSlog.PkIdVrsteRada;
                                    cmdInsert.Parameters["@RadniDan"].Value = insUpdSlog.RadniDan;
                                    cmdInsert.Parameters["@OdDatuma"].Value = insUpdSlog.DatumOd;
                                    cmdInsert.Parameters["@OdDatuma"].Value = insUpdSlog.DatumOd;
                                    Int32 satTemp1 = (insUpdSlog.RadniSat2TimeOd.Sati * 100) + insUpdSlog.RadniSat2TimeOd.Minuti;
                                    cmdInsert.Parameters["@VremeOd"].Value = Convert.ToInt16(insUpdSlog.RadniSatOd);
                                    cmdInsert.Parameters["@DoDatuma"].Value = insUpdSlog.DatumDo;
                                    Int32 satTemp2 = (insUpdSlog.RadniSat2TimeDo.Sati * 100) + insUpdSlog.RadniSat2TimeDo.Minuti;
                                    cmdInsert.Parameters["@VremeDo"].Value = Convert.ToInt16(insUpdSlog.RadniSatDo);

                                    cmdInsert.ExecuteNonQuery();
                                    Int32 retval = Convert.ToInt32(cmdInsert.Parameters[0].Value);
                                    if (retval != 0)
                                    {
                                        throw new Exception("Neuspeo upis u bazu");
                                    }
                                }
                                trans.Commit();

                                RetVal = true;
                            }
                            catch (Exception ex)
                            {
                                try
                                {
                                    Albeno.Systems.ErrorHandling.LastError.LogErrorUEventLog(ex);
                                    // Rollback runs after logging; a SqlException thrown while
                                    // logging, rolling back or showing the dialog is logged and
                                    // the same message is shown.
                                    trans.Rollback();
                                    Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(BazneKlase.BazneFunkcije.dajTextPoruke("5"));
                                }
                                catch (SqlException excx)
                                {
                                    Albeno.Systems.ErrorHandling.LastError.LogErrorUEventLog(excx);
                                    Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(BazneKlase.BazneFunkcije.dajTextPoruke("5"));
                                }

                                RetVal = false;
                            }
                            finally
                            {
                                conn.Close();
                            }
                        }

                        // The grid is redrawn whether or not the handler allowed the save.
                        this.Nacrtaj();
                    }
                    return RetVal;

                }
                else { return false; }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Reached only when an exception escaped the branches above; after the message RetVal
            // keeps its last value.
            return RetVal;
        }
        /// <summary>
        /// Popunjava satnicu podacima o rasporedu ucitanim iz baze
        /// </summary>
        public void PopuniTabelu()
        {
            EpSatiUtil.EpInsUpdCollection insUpdCollectionTemp = new EpSatiUtil.EpInsUpdCollection();
            System.Data.DataSet retPodaciZaDStable = null;
            String str = String.Empty;
            try
            {
                // Loads the stored records for AktivnoPreduzece.Sifra, AktivanJezik.ID, FkRadnik,
                // FkPlanRada and Fk_St_204 through sp_PagePlanRadaRasporedHR; the rows are read
                // from the first table.
                retPodaciZaDStable = new Albeno.SistemskeOperacije.BrokerPomocnaSO().IzvrsiStoredProceduru("GALROMEX", "sp_PagePlanRadaRasporedHR", new object[] { Albeno.Init.AktivnoPreduzece.Sifra, Albeno.Init.AktivanJezik.ID, this.FkRadnik, this.FkPlanRada, this.Fk_St_204 });
            }
            catch (Exception eee)
            {
                MessageBox.Show(eee.Message);
            }
            try
            {
                //Punimo koleciju sa dobijenim rezultatom iz baze

                if (retPodaciZaDStable.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow R in retPodaciZaDStable.Tables[0].Rows)
                    {
                        // Each row becomes an EpInsUpdSlog, and the marking below reads its dates,
                        // hours, minute times, shift code, colour and name from it.
                        insUpdCollectionTemp.Add(new EpSatiUtil.EpInsUpdSlog(R));
                    }

                    #region Funkcionalnost_za_svaki_sat
                    if (insUpdCollectionTemp.Count > 0)
                    {
                        foreach (Control Con in ContSati.Controls)
                        {
                            if (Con is EpRadniSat)
                            {
                                EpRadniSat Satt;
                                Satt = (EpRadniSat)Con;
                                // Minute records from an earlier load are cleared first because
                                // InsUpdRaspored writes back whatever each cell holds there. This
                                // happens only when rows came back.
                                Satt.EpKolekcijaMinuta.Clear();
                            }
                        }
                        EpRadniSat EpSatTemp;
                        foreach (EpSatiUtil.EpInsUpdSlog newInsUpdSlogOvde in insUpdCollectionTemp)
                        {
                            foreach (Control Con in ContSati.Controls)
                            {

                                if (Con is EpRadniSat)
                                {
                                    EpSatTemp = (EpRadniSat)Con;
                                    // RadniDan is compared as a full DateTime including time of
                                    // day, so a record matches only cells whose RadniDan, after
                                    // GetSmena, equals its own exactly.
                                    if (EpSatTemp.RadniDan == newInsUpdSlogOvde.RadniDan)
                                    {
                                        // RadniSatOd and RadniSatDo are used as hours of the day
                                        // here, so they must be 0 to 23 in the loaded records; a
                                        // larger value makes the DateTime constructor throw into
                                        // the catch. Example: a record on day D from hour 22 to
                                        // hour 5 of D+1 gives the range from D 22:00 to D+1
                                        // 05:59:59, which holds cells 22 and 23 of row D and cells
                                        // 0 to 5 of row D+1.
                                        DateTime ContDate = new DateTime(EpSatTemp.Datum.Year, EpSatTemp.Datum.Month, EpSatTemp.Datum.Day, EpSatTemp.RadniSat, 0, 0);
                                        DateTime SlogDateOd = new DateTime(newInsUpdSlogOvde.DatumOd.Year, newInsUpdSlogOvde.DatumOd.Month, newInsUpdSlogOvde.DatumOd.Day, newInsUpdSlogOvde.RadniSatOd, 0, 0);
                                        DateTime SlogDateDo = new DateTime(newInsUpdSlogOvde.DatumDo.Year, newInsUpdSlogOvde.DatumDo.Month, newInsUpdSlogOvde.DatumDo.Day, newInsUpdSlogOvde.RadniSatDo, 59, 59);
                                        if (ContDate >= SlogDateOd && ContDate <= SlogDateDo)
                                        {
                                            //Iscrtavanja u satima
                                            if (EpSatTemp.Smena == newInsUpdSlogOvde.Sifra_Fk_St_60)
                                            {
                                                EpSatTemp.BackColor = EpSatTemp.ObeleziMeBojom;
                                                EpSatTemp.BorderStyle = BorderStyle.Fixed3D;
                                                EpSatTemp.PreklopiDeo();
                                                EpSatTemp.VrstaRadaColor = newInsUpdSlogOvde.Color_VrstaRada;
                                                EpSatTemp.SkrNazVrsteRada = newInsUpdSlogOvde.Naziv_VrstaRada.Substring(0, 2);
                                                EpSatTemp.NazVrsteRada = newInsUpdSlogOvde.Naziv_VrstaRada;
                                                EpSatTemp.FkPlanRadaRadnika = newInsUpdSlogOvde.FkPlanRadaRadnika;

                                                EpSatTemp.Fk_St_204 = newInsUpdSlogOvde.Fk_St_204;
                                                EpSatTemp.PkIdVrstaRada = newInsUpdSlogOvde.PkIdVrsteRada;

                                                // A record that starts after minute 0 or ends before
                                                // minute 59 is kept in the cell's EpKolekcijaMinuta
                                                // so that InsUpdRaspored can write it back
                                                // unchanged; the cell itself always shows the full
                                                // hour.
                                                if (newInsUpdSlogOvde.RadniSat2TimeOd.Minuti != 0 || newInsUpdSlogOvde.RadniSat2TimeDo.Minuti != 59)
                                                {
                                                    EpSatTemp.EpKolekcijaMinuta.Add(newInsUpdSlogOvde);
                                                }
                                                EpSatTemp.RadniSat2TimeOd.SetRadniSat2Time(EpSatTemp.RadniSat, 0, EpSatTemp.RadniDan);
                                                EpSatTemp.RadniSat2TimeDo.SetRadniSat2Time(EpSatTemp.RadniSat, 59, EpSatTemp.RadniDan);
                                                EpSatTemp.Radi = true;
                                            }
                                            else if (EpSatTemp.PreklapaMeSmena == newInsUpdSlogOvde.Sifra_Fk_St_60)
                                            {
                                                EpSatTemp.PreklopiDeo();
                                                EpSatTemp.BorderStyle = BorderStyle.Fixed3D;
                                                EpSatTemp.VrstaRadaColor = newInsUpdSlogOvde.Color_VrstaRada;
                                                EpSatTemp.SkrNazVrsteRada = newInsUpdSlogOvde.Naziv_VrstaRada.Substring(0, 2);
                                                EpSatTemp.NazVrsteRada = newInsUpdSlogOvde.Naziv_VrstaRada;
                                                EpSatTemp.FkPlanRadaRadnika = newInsUpdSlogOvde.FkPlanRadaRadnika;

                                                EpSatTemp.Fk_St_204 = newInsUpdSlogOvde.Fk_St_204;
                                                EpSatTemp.PkIdVrstaRada = newInsUpdSlogOvde.PkIdVrsteRada;

                                                // For the overlapping shift, the cell takes the
                                                // record's exact minute in the hour where the record
                                                // starts or ends and the full hour elsewhere; no
                                                // minute record is stored for it.
                                                if (newInsUpdSlogOvde.RadniSat2TimeOd.Sati == EpSatTemp.RadniSat)
                                                {
                                                    EpSatTemp.RadniSat2TimeOd.SetRadniSat2Time(newInsUpdSlogOvde.RadniSat2TimeOd.VremeAsShort, newInsUpdSlogOvde.RadniDan);
                                                }
                                                else
                                                {
                                                    EpSatTemp.RadniSat2TimeOd.SetRadniSat2Time(EpSatTemp.RadniSat, 0, EpSatTemp.RadniDan);
                                                }

                                                if (newInsUpdSlogOvde.RadniSat2TimeDo.Sati == EpSatTemp.RadniSat)
                                                {
                                                    EpSatTemp.RadniSat2TimeDo.SetRadniSat2Time(newInsUpdSlogOvde.RadniSat2TimeDo.VremeAsShort, newInsUpdSlogOvde.RadniDan);
                                                }
                                                else
                                                {
                                                    EpSatTemp.RadniSat2TimeDo.SetRadniSat2Time(EpSatTemp.RadniSat, 59, EpSatTemp.RadniDan);
                                                }
                                                EpSatTemp.Radi = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception eeee)
            {
                MessageBox.Show(eeee.Message);
            }
        }

        /// <summary>
        /// Decodes a fixed HHMM value: 123 / 100 gives hour 1 and 123 - 100 gives minute 23, shown
        /// as today at 01:23, once raw and once formatted with Globalizacija.VremeString. The
        /// designer keeps the button hidden.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            short BABA = 123;
            Int32 VremeOd = Convert.ToInt32(BABA);
            int sat = VremeOd / 100;

            int min = VremeOd - (sat * 100);


            DateTime DanPrikaz = DateTime.Now;
            DateTime res = new DateTime(DanPrikaz.Year, DanPrikaz.Month, DanPrikaz.Day, sat, min, 0);
            string resString = res.ToString(Globalizacija.VremeString, Globalizacija.DateInf);
            MessageBox.Show(res.ToString() + "\n" + resString.ToString());
        }



    }
}
