/*
 * One calendar day in the non-working-days calendar, drawn as a checkbox with button appearance.
 * Construction creates one detail entry per static item passed in and records the date parts, the
 * weekend and today flags and the colours. Checking or unchecking the day sets the non-working
 * flag and colours, and switches fkSt147 between 617 and 618. Setting a positive
 * PkIdKalendarNeradnihDana pushes the key into the details and loads them through a stored
 * procedure. Details with a non-zero PkIdDanDetalji then drive the corner image in OnPaint and the
 * tooltip in OnMouseEnter. Right-click or Alt+O, when access is allowed, reloads details and opens
 * the panel on the grandparent EpKalendarNeradnihDana control.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using AltaZo;
using AltaZo.Base;
using AltaZo.Base.Kolekcije;
using AltaZo.Data;
using AltaZo.Util;
using AltaZo.Kalkulacija;
using DataSet = System.Data.DataSet;

using Albeno.Systems.ErrorHandling;
using Albeno.Windows.Controls;

using BazneKlase;


namespace AltaZo.Misc.Kalendar
{
    /// <summary>
    /// Metod kojim se definišu svojstva za CheckBox UserControl, koji se koristeći kao prikaz dana 
    /// u nedeljama u okviru kalendara neradnih dana.
    /// </summary>
    public class EpDan : System.Windows.Forms.CheckBox
    {
        #region Deklaracija promenljivih
        //bool
        private bool dozvoliPristup = false;
        /// <summary>
        /// Set only in the constructor, from the day of the week.
        /// </summary>
        private bool weekend;
        /// <summary>
        /// Mirrors Checked; it is updated only in MyCheckedChanged.
        /// </summary>
        private bool neradniDan;
        private bool danasnjiDan;
        //datetime
        private DateTime datum = new DateTime(1, 1, 1);
        //hashtable
        private System.Collections.Hashtable listaIzmenjenihDetalja;
        //int
        private int godina;
        private int mesec;
        private int dan;
        private int pkIdKalendarNeradnihDana = 0;
        /// <summary>
        /// Starts at 618 and is switched to 617 while the day is checked.
        /// </summary>
        private int fkSt147 = 618;
        //object
        private SkupDetaljaZaDan detalji = new SkupDetaljaZaDan();
        private System.DayOfWeek danuNedelji;
        //string
        private string toolTipText = string.Empty;

        private ImageList danImage;      
        private System.Windows.Forms.ToolTip tt = new ToolTip();
        /// <summary>
        /// A new client is built on every load of details.
        /// </summary>
        private AltaZo.Data.EpDataClient dcDanDetalji;

        private System.Guid interniID = System.Guid.NewGuid();

        /// <summary>
        /// A fixed index into the day image list, so that list needs at least three images.
        /// </summary>
        private int pImageIndex = 2;

        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="datum">Datum za datumsko – vremensku promenljivu (datum).</param>
        /// <param name="st203">Poziva metod statičnu stavku.</param>
        public EpDan(DateTime datum, EpStStCollection st203, ImageList image)
        {
            // DesignMode depends on the control's site, which is not yet assigned while the
            // constructor runs.
            if (!this.DesignMode)
            {
                // With an empty collection there are no details, so no corner image is drawn and
                // no tooltip lines are built.
                if (st203.Count > 0)
                {
                    DanDetalji d;

                    foreach (EpStaticnaStavka st in st203)
                    {
                        // The key is still 0 here; the real key is applied later through
                        // SetFkKalendarNeradnihDana when PkIdKalendarNeradnihDana is set.
                        d = new DanDetalji(datum, pkIdKalendarNeradnihDana);
                        d.VrstaNeradnogDana_FkSt203 = st.Fk_stat_Stavke;
                        d.NazivNeradnogDana_FkSt203 = st.Naziv_Stavke;

                        detalji.Add(d);
                    }
                }

                tt.Active = true;
                tt.ShowAlways = true;
                tt.SetToolTip(this, toolTipText);
                tt.InitialDelay = 1;

                listaIzmenjenihDetalja = new System.Collections.Hashtable();

                danImage = image;
            }

            Appearance = System.Windows.Forms.Appearance.Button;
            BackColor = System.Drawing.SystemColors.Control;
            CheckAlign = ContentAlignment.MiddleCenter;

            Font = new Font("Tahoma", 10, FontStyle.Bold,
                GraphicsUnit.Point, ((byte)(238)));
            Location = new Point(0, 0);
            Name = "checkBox1";
            Size = new Size(95, 60);
            TabIndex = 0;
            // The caption is the day number, aligned top-right.
            Text = datum.Day.ToString();
            TextAlign = ContentAlignment.TopRight;
            CheckedChanged += new EventHandler(MyCheckedChanged);

            // Keeps only the date part, so any time of day passed in is dropped.
            this.datum = new DateTime(datum.Year, datum.Month, datum.Day);
            
            FlatStyle = FlatStyle.Popup;
            
            danuNedelji = datum.DayOfWeek;
            // Today is fixed once, by comparing short date strings; a control left open past
            // midnight keeps its old flag.
            danasnjiDan = (datum.ToShortDateString() == DateTime.Now.ToShortDateString()) ? true : false;

            weekend = false;

            godina = datum.Year;
            mesec = datum.Month;
            dan = datum.Day;

            switch (danuNedelji)
            {
                case DayOfWeek.Sunday:
                case DayOfWeek.Saturday:
                    weekend = true;
                    break;
                default:
                    weekend = false;
                    break;
            }

            // The today colour is applied after the weekend colour, so it wins. For example, a
            // Saturday that is today gets LightSeaGreen, not red.
            ForeColor = (weekend == true) ? System.Drawing.Color.Red : System.Drawing.SystemColors.ControlDarkDark;
            ForeColor = (danasnjiDan == true) ? Color.LightSeaGreen : ForeColor;

            Invalidate();
        }
        #region InPropertyInc
        [System.ComponentModel.ReadOnly(true)]
        public SkupDetaljaZaDan Detalji
        {
            get { return detalji; }
        }

        [System.ComponentModel.ReadOnly(true)]
        public int Godina
        {
            get { return godina; }
        }

        [System.ComponentModel.ReadOnly(true)]
        public int Mesec
        {
            get { return mesec; }
        }

        [System.ComponentModel.ReadOnly(true)]
        public int Dan
        {
            get { return dan; }
        }

        [System.ComponentModel.ReadOnly(true)]
        public DateTime Datum
        {
            get { return datum; }
        }

        [System.ComponentModel.ReadOnly(true)]
        public DayOfWeek DanuNedelji
        {
            get { return danuNedelji; }
        }

        [System.ComponentModel.ReadOnly(true)]
        public bool NeradniDan
        {
            get { return neradniDan; }
        }

        [System.ComponentModel.ReadOnly(true)]
        public bool Weekend
        {
            get { return weekend; }
        }

        [System.ComponentModel.ReadOnly(true)]
        public bool DanasnjiDan
        {
            get { return danasnjiDan; }
        }

        [System.ComponentModel.Description("Vrednost polja u tabeli 'KalendarNeradnihDana'.")]
        public int PkIdKalendarNeradnihDana
        {
            get { return pkIdKalendarNeradnihDana; }
            set
            {
                pkIdKalendarNeradnihDana = value;
                if (!this.DesignMode)
                {
                    // Only positive keys trigger work: the key goes into the details, they are
                    // reloaded from the database, and the control is repainted. Zero or negative
                    // values are just stored.
                    if (value > 0)
                    {
                        detalji.SetFkKalendarNeradnihDana(value);
                        InsUpdDodatniPodaci();
                        Invalidate();
                    }
                }
            }
        }

        [System.ComponentModel.ReadOnly(true)]
        public int PitalicaDaNe_FkSt147
        {
            get { return fkSt147; }
        }

        [System.ComponentModel.ReadOnly(true)]
        public bool DozvoliPristup
        {
            get { return dozvoliPristup; }
            set
            {
                dozvoliPristup = value;
                // Removing access also clears the editing mark, through the MenjamDodatnePodatke
                // setter.
                if (value == false)
                {
                    MenjamDodatnePodatke = value;
                }
            }
        } 

        [System.ComponentModel.ReadOnly(true)]
        public Guid InterniID
        {
            get { return interniID; }
        }

        [System.ComponentModel.ReadOnly(true)]
        public Hashtable ListaIzmenjenihDetalja
        {
            get { return listaIzmenjenihDetalja; }
        }

        private bool xMenjamDodatnePodatke = false;
        private bool MenjamDodatnePodatke 
        {
            get { return xMenjamDodatnePodatke; }
            // The setter always paints the small square in the background colour at once. The dark
            // red mark for true appears only on the next OnPaint.
            set 
            { 
                xMenjamDodatnePodatke = value;
                Iscrtaj(value);
            }
        }
        #endregion

        #region Iscrtaj
        #region Opis
        /// <summary>
        /// Metod za brisanje oznake izmene dodatnih podataka, bojom pozadine kontrole.
        /// </summary>
        /// <param name="DaNe">Da li se menjaju dodatni podaci.</param>
        #endregion
        private void Iscrtaj(bool DaNe)
        {
            IntPtr drawArea = new System.IntPtr();
            // Reading Handle creates the window handle if none exists, so drawing here also works
            // before the first paint.
            drawArea = this.Handle;

            Graphics g = Graphics.FromHwnd(drawArea);

            // Covers the 5×5 square at (3,3), the same spot where OnPaint fills the dark red
            // editing mark.
            SolidBrush brushNeaktivno = new SolidBrush(BackColor);

            g.DrawRectangle(new Pen(brushNeaktivno, 1f), 3, 3, 5, 5);
            g.FillRectangle(brushNeaktivno, 3, 3, 5, 5);

            g.Dispose();
        }
        #endregion

        #region MyCheckedChanged
        #region Opis
        /// <summary>
        /// Private metod za inicijalizaciju vrednosti polja pri promeni vrednosti neradnog dana.
        /// </summary>
        /// <param name="sender">Parametar objekta koji izaziva metod.</param>
        /// <param name="e">Dodatni parametri u metodu.</param>
        #endregion
        private void MyCheckedChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Checked days get an ivory background and an IndianRed caption; unchecked days go
                // back to control colours.
                BackColor = Checked ? Color.Ivory : System.Drawing.SystemColors.Control;
                ForeColor = Checked ? System.Drawing.Color.IndianRed : System.Drawing.SystemColors.ControlDarkDark;
                neradniDan = Checked;

                if (Checked == false)
                {
                    // On uncheck, the weekend red is restored; the today colour comes back in
                    // OnPaint.
                    ForeColor = (weekend == true) ? System.Drawing.Color.Red : System.Drawing.SystemColors.ControlDarkDark;
                }

                fkSt147 = (Checked) ? 617 : 618;
            }
        }
        #endregion

        #region OnPaint
        #region Opis
        /// <summary>
        /// Metod za definisanje izgleda korisničke kontrole dana u kalendaru neradnih dana.
        /// </summary>
        /// <param name="pevent">parametar poruke.</param>
        #endregion
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            if (!this.DesignMode)
            {
                Graphics g = pevent.Graphics;

                if (neradniDan == true)
                {
                    // A 2-pixel dark gray border marks a non-working day.
                    g.DrawRectangle(new Pen(System.Drawing.Brushes.DarkGray, 2), 1, 1, (this.Width - 2), (this.Height - 2));
                }

                if (detalji.Count > 0)
                {
                    // The marker image is drawn once for each saved detail, all at the same
                    // bottom-right point (20 px from the right, 21 px from the bottom).
                    foreach (DanDetalji d in detalji)
                    {
                        if (d.PkIdDanDetalji != 0)
                        {
                            if (danImage != null)
                            {
                                Point p = new Point(this.Width - 20, this.Height - 21);
                                g.DrawImage(danImage.Images[pImageIndex], p);
                            }
                        }
                    }
                }

                // Re-applied on every paint, because MyCheckedChanged overwrites ForeColor.
                ForeColor = (danasnjiDan == true) ? Color.LightSeaGreen : ForeColor;

                if (danasnjiDan == true)
                {
                    // The fixed ellipse matches the default 95-pixel width: 68+26 reaches x=94.
                    g.DrawEllipse(new Pen(System.Drawing.Brushes.LightSeaGreen, 1), 68, 3, 26, 20);
                }

                if (MenjamDodatnePodatke)
                {
                    g.DrawRectangle(new Pen(System.Drawing.Brushes.DarkGray, 1), 3, 3, 5, 5);
                    g.FillRectangle(System.Drawing.Brushes.DarkRed, 3, 3, 5, 5);
                }
            }
        }
        #endregion

        #region OnMouseUp
        #region Opis
        /// <summary>
        ///  Metod za asociranje sa metodom na klik desnim tasterom miša nad objektom tj. o
        /// bavljanjem slučajem kada se pustio taster miša nad objektom (mišem ste objekta).
        /// </summary>
        /// <param name="mevent">Očitavanje parametra poruke.</param>
        #endregion
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // In design mode, or without access, the mouse-up is not passed to the base class at
            // all.
            if (!this.DesignMode)
            {
                if (dozvoliPristup == true)
                {
                    if (Checked == true)
                    {
                        // On a checked day, a right-click reloads details before showing the
                        // panel. Parent.Parent must be an EpKalendarNeradnihDana, or the cast
                        // throws.
                        if (mevent.Button == MouseButtons.Right)
                        {
                            InsUpdDodatniPodaci();
                            ((EpKalendarNeradnihDana)this.Parent.Parent).PanelOstaliPodaciVisible = true;
                        }
                    }

                    base.OnMouseUp(mevent);

                    // Any right-click with access sets the editing mark, even on an unchecked day.
                    if (mevent.Button == MouseButtons.Right)
                    {
                        MenjamDodatnePodatke = true;
                    }
                }
            }
        }
        #endregion

        #region OnKeyUp
        #region Opis
        /// <summary>
        /// Metod za asociranje akcije od tastature sa metodom tj. bavljanjem slučajem kada se
        ///  pustio u kontroli 'EpDan' taster sa tastature.
        /// </summary>
        #endregion
        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            if (!this.DesignMode)
            {
                if (dozvoliPristup == true)
                {
                    base.OnKeyUp(kevent);

                    // Alt+O opens the panel whether or not the day is checked.
                    if (kevent.Alt == true && kevent.KeyCode == Keys.O)
                    {
                        InsUpdDodatniPodaci();
                        ((EpKalendarNeradnihDana)this.Parent.Parent).PanelOstaliPodaciVisible = true;
                    }
                }
            }
        }
        #endregion

        #region CreateDataClientDanDetalji
        #region Opis
        /// <summary>
        /// Kreiranje data clienta za povlačenje detalja neradnog dana.
        /// </summary>
        #endregion
        private void CreateDataClientDanDetalji()
        {
            if (!this.DesignMode)
            {
                dcDanDetalji = new EpDataClient(Setuj.pConnectionString);

                dcDanDetalji.Text = "sp_PageKalendarNeradnihDanaDetalji";
                dcDanDetalji.Parameters.Add("@sifra_preduzeca", SqlDbType.Int).Value = Setuj.pAktivnoPreduzece;
                dcDanDetalji.Parameters.Add("@Jezik_id", SqlDbType.Int).Value = Albeno.Init.AktivanJezik.ID;
                // The key starts as DBNull and is replaced by the caller before the query runs.
                dcDanDetalji.Parameters.Add("@Fk_KalendarNeradnihDana", SqlDbType.Int).Value = DBNull.Value;
            }
        }
        #endregion

        #region GetNeradniDanDetalji
        #region Opis
        /// <summary>
        /// Povlačenje detalja neradnog dana.
        /// </summary>
        #endregion
        private void GetNeradniDanDetalji()
        {
            if (!this.DesignMode)
            {
                CreateDataClientDanDetalji();

                dcDanDetalji.Parameters["@Fk_KalendarNeradnihDana"].Value =pkIdKalendarNeradnihDana;

                DataRowCollection drcol = null;
                EpDataSet ds = dcDanDetalji.ExecuteQuery();
				
				// On an error or a null result, the details are left unchanged.
				if (!ds.IsError && ds.Object != null)
                {
                    if (((DataSet)ds.Object).Tables[0].Rows.Count > 0)
                    {
                        drcol = ((DataSet)ds.Object).Tables[0].Rows;

                        int IdPomocna;
                        int index;

                        foreach (DataRow dr in drcol)
                        {
                            // Each row is matched to an existing detail by its Fk_St_203 id, and
                            // the row's name, description and primary key are copied into it.
                            IdPomocna = AltaZo.Kalkulacija.Util.meConvert2Int32(dr["Fk_St_203"].ToString());
                            index = Detalji.GetIndexOfId(IdPomocna);

                            Detalji[index].VrstaNeradnogDana_FkSt203 = AltaZo.Kalkulacija.Util.meConvert2Int32(dr["Fk_St_203"].ToString());
                            Detalji[index].NazivNeradnogDana_FkSt203 = dr["Naziv_Stavke"].ToString();
                            Detalji[index].Opis = dr["Opis"].ToString();
                            Detalji[index].PkIdDanDetalji = AltaZo.Kalkulacija.Util.meConvert2Int32(dr["Pk_Id"].ToString());
                        }
                    }
                    else
                    {
                        // With no rows, the details are handed to AnulirajDetalje. With rows, any
                        // detail whose id matches no row keeps its previous values.
                        detalji.AnulirajDetalje();
                    }
                }
            }
        }
        #endregion

        #region InsUpdDodatniPodaci
        #region Opis
        /// <summary>
        /// Za vrednosti polja nekog dana iz kalendara neradnih dana, povlačenje dodatnih podataka.
        /// </summary>
        #endregion
        private void InsUpdDodatniPodaci()
        {
            if (!this.DesignMode)
            {
                GetNeradniDanDetalji();
            }
        }

        #endregion

        #region OnMouseEnter
        #region Opis
        /// <summary>
        /// Metod tj. bavljenje slučajem kada se miš pozicionirao nad polje (neradnog) dana 
        /// u kalendaru u cilju prikaza tool tipa.
        /// polje = [dan].
        /// </summary>
        /// <param name="eventargs">Argument dodatni.</param>
        #endregion
        protected override void OnMouseEnter(EventArgs eventargs)
        {
            base.OnMouseEnter(eventargs);

            // The tooltip is active only while the parent calendar is in the Pregled action.
            if (((EpKalendarNeradnihDana)this.Parent.Parent).Akcija == AltaZo.Util.FormAction.Pregled)
            {
                tt.Active = true;
            }
            else
            {
                tt.Active = false;
            }
            
            if (tt.Active == true)
            {
                if (dozvoliPristup == false)
                {
                    // Details are reloaded from the database on every mouse entry while editing is
                    // not allowed.
                    InsUpdDodatniPodaci();

                    toolTipText = string.Empty;
                    // Example: a date line, a dashed rule, then "- Name\n[Opis]" for each saved
                    // detail.
                    string prvoreda = Datum.ToLongDateString() + "\n-----------\n";

                    foreach (DanDetalji dd in Detalji)
                    {
                        if (dd.PkIdDanDetalji != 0)
                        {
                            toolTipText += "- " + dd.NazivNeradnogDana_FkSt203 + "\n[" + dd.Opis + "]\n";
                        }
                    }
                    // Days without saved details register no new text, so any earlier tooltip text
                    // stays.
                    if (toolTipText != string.Empty)
                    {
                        toolTipText = prvoreda + toolTipText;

                        tt.SetToolTip(this, toolTipText);
                        tt.GetToolTip(this);
                    }
                }

            }
        }
        #endregion

    }
}
