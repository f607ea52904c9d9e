/*
 * Dialog that edits the list of minute ranges of one working hour, RadniSatIzmena. Given an hour,
 * the constructor switches to the culture with LCID 1033, writes the day and the hour's start and
 * end into the caption, and fills the hidden hour and minute fields. It then lets MinutiRadnogSata
 * show the hour's minutes. Ok rebuilds the hour's minute collection from MinutiRadnogSata and
 * closes with OK. Dispose puts back the culture saved in the constructor, so the form has to be
 * disposed for the switch to be undone.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AltaZo.Base;
using AltaZo.Kontrole;
using AltaZo.Util.EpEvents;
using System.Globalization;
using AltaZo.Util;

namespace AltaZo.Misc.EpEvidencijaRada
{
    /// <summary>
    /// vreme 
    /// </summary>
    public class EpSetTimeRadniSat : System.Windows.Forms.Form
    {
        private AltaZo.Base.EpLabelaBase labHour;
        private AltaZo.Base.EpLabelaBase labDelimiter;
        private AltaZo.Kontrole.EpDugme ButOk;
        private AltaZo.Kontrole.EpDugme ButIzlaz;
        private AltaZo.Base.EpLabelaBase labVremeCaption;
        private AltaZo.Base.EpLabelaBase labMinute;
        private AltaZo.Base.EpTextBoxBase tbMinute;
        private AltaZo.Base.EpLabelaBase labCaption;

        /// <summary>
        /// Samo se pamti stara kultura i u dispose-u (samo mora obavezno)
        /// </summary>
        private string kulturaStara;
        private string kulturaNova;

        public int rdnMinut = 0;
        /// <summary>
        /// The hour being edited; Ok changes its EpKolekcijaMinuta in place, so the caller sees the
        /// result through the object it passed in.
        /// </summary>
        public EpRadniSat RadniSatIzmena;
        private AltaZo.Base.EpTextBoxBase tbMinuteOd;
        private AltaZo.Base.EpLabelaBase labMinuteOd;
        private AltaZo.Base.EpLabelaBase labDelimiterOd;
        private AltaZo.Base.EpLabelaBase labHourOd;
        private AltaZo.Base.EpLabelaBase labVremeCaptionOd;
        private EpRadniSatPoMinutu MinutiRadnogSata;
        public EpSetTimeRadniSat(EpRadniSat mojSat)
            : this()
        {
            if (mojSat != null)
            {
                // The old culture name is saved only in this branch, so kulturaStara stays null
                // when the form is built without an hour, and Dispose then passes that null on.
                kulturaStara = Albeno.Init.AktivanJezik.Jezik.NazivKulture;
                kulturaNova = new CultureInfo(1033).Name;
                AltaZo.Util.Globalizacija.mePromeniKulturu(kulturaNova);
                RadniSatIzmena = mojSat;
                // Built after the culture switch, so the date and short times use the new
                // culture's formats.
                labCaption.Text = "Radni dan : " + RadniSatIzmena.RadniDan.ToShortDateString() + " od " + RadniSatIzmena.RadniSat2TimeOd.VremeAsDateTime.ToShortTimeString() + " do " + RadniSatIzmena.RadniSat2TimeDo.VremeAsDateTime.ToShortTimeString();

                // Format "00" pads to two digits, so hour 7 shows as "07".
                labHour.Text = RadniSatIzmena.RadniSat.ToString("00");
                labHourOd.Text = RadniSatIzmena.RadniSat.ToString("00");

                tbMinute.SetValue = RadniSatIzmena.RadniSat2TimeDo.Minuti;
                tbMinuteOd.SetValue = RadniSatIzmena.RadniSat2TimeOd.Minuti;

                MinutiRadnogSata.PrikaziMinute(mojSat);

                // ShowDialog clears the DialogResult set here, so the Ok button sets OK again before
                // closing; only the Izlaz button, which is also the CancelButton, sets Cancel.
                this.DialogResult = DialogResult.OK;


            }
        }

        private System.ComponentModel.Container components = null;

        public EpSetTimeRadniSat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                AltaZo.Util.Globalizacija.mePromeniKulturu(kulturaStara); //obavezna piceka koja vraca staru kulturu
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// All hour and minute labels and text boxes are created hidden. Only the caption,
        /// MinutiRadnogSata and the two buttons are visible, and MinutiRadnogSata sits just below
        /// the 28-pixel docked caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.labVremeCaption = new AltaZo.Base.EpLabelaBase();
            this.labHour = new AltaZo.Base.EpLabelaBase();
            this.labDelimiter = new AltaZo.Base.EpLabelaBase();
            this.labMinute = new AltaZo.Base.EpLabelaBase();
            this.tbMinute = new AltaZo.Base.EpTextBoxBase();
            this.labCaption = new AltaZo.Base.EpLabelaBase();
            this.ButOk = new AltaZo.Kontrole.EpDugme();
            this.ButIzlaz = new AltaZo.Kontrole.EpDugme();
            this.tbMinuteOd = new AltaZo.Base.EpTextBoxBase();
            this.labMinuteOd = new AltaZo.Base.EpLabelaBase();
            this.labDelimiterOd = new AltaZo.Base.EpLabelaBase();
            this.labHourOd = new AltaZo.Base.EpLabelaBase();
            this.labVremeCaptionOd = new AltaZo.Base.EpLabelaBase();
            this.MinutiRadnogSata = new AltaZo.Misc.EpEvidencijaRada.EpRadniSatPoMinutu();
            this.SuspendLayout();
            // 
            // labVremeCaption
            // 
            this.labVremeCaption.BackColor = System.Drawing.Color.Transparent;
            this.labVremeCaption.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labVremeCaption.ForeColor = System.Drawing.Color.Black;
            this.labVremeCaption.Location = new System.Drawing.Point(3, 85);
            this.labVremeCaption.Name = "labVremeCaption";
            this.labVremeCaption.pIdLexeme = 0;
            this.labVremeCaption.Size = new System.Drawing.Size(64, 20);
            this.labVremeCaption.TabIndex = 0;
            this.labVremeCaption.Text = "Vreme do :";
            this.labVremeCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labVremeCaption.Visible = false;
            // 
            // labHour
            // 
            this.labHour.BackColor = System.Drawing.Color.White;
            this.labHour.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labHour.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labHour.ForeColor = System.Drawing.Color.Black;
            this.labHour.Location = new System.Drawing.Point(67, 82);
            this.labHour.Name = "labHour";
            this.labHour.pIdLexeme = 0;
            this.labHour.Size = new System.Drawing.Size(34, 23);
            this.labHour.TabIndex = 1;
            this.labHour.Text = "16";
            this.labHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labHour.Visible = false;
            // 
            // labDelimiter
            // 
            this.labDelimiter.BackColor = System.Drawing.Color.White;
            this.labDelimiter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labDelimiter.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labDelimiter.ForeColor = System.Drawing.Color.Black;
            this.labDelimiter.Location = new System.Drawing.Point(99, 82);
            this.labDelimiter.Name = "labDelimiter";
            this.labDelimiter.pIdLexeme = 0;
            this.labDelimiter.Size = new System.Drawing.Size(16, 23);
            this.labDelimiter.TabIndex = 2;
            this.labDelimiter.Text = ":";
            this.labDelimiter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labDelimiter.Visible = false;
            // 
            // labMinute
            // 
            this.labMinute.BackColor = System.Drawing.Color.White;
            this.labMinute.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labMinute.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labMinute.ForeColor = System.Drawing.Color.Black;
            this.labMinute.Location = new System.Drawing.Point(115, 82);
            this.labMinute.Name = "labMinute";
            this.labMinute.pIdLexeme = 0;
            this.labMinute.Size = new System.Drawing.Size(34, 23);
            this.labMinute.TabIndex = 3;
            this.labMinute.Text = "16";
            this.labMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labMinute.Visible = false;
            // 
            // tbMinute
            // 
            this.tbMinute.AutoSize = false;
            this.tbMinute.BackColor = System.Drawing.Color.White;
            this.tbMinute.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMinute.DecimZaokruzenjeNa = 0;
            this.tbMinute.DelBriseCeoText = true;
            this.tbMinute.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbMinute.InputOk = false;
            this.tbMinute.Location = new System.Drawing.Point(118, 84);
            this.tbMinute.MaxLength = 2;
            this.tbMinute.Name = "tbMinute";
            this.tbMinute.pKojaDelKomanda = null;
            this.tbMinute.pKojaInsKomanda = null;
            this.tbMinute.pKojaMiJeSelect = null;
            this.tbMinute.pKojaUpdKomanda = null;
            this.tbMinute.pKojiSamRedniBrojIUParametra = 0;
            this.tbMinute.pKoristimProveruPerioda = false;
            this.tbMinute.pTabelaSpSifraNext = "";
            this.tbMinute.pUnosObavezan = false;
            this.tbMinute.pZabraniPristup = false;
            this.tbMinute.pZakObrPer = true;
            this.tbMinute.SelektujemCeoText = true;
            this.tbMinute.Size = new System.Drawing.Size(29, 19);
            this.tbMinute.TabIndex = 4;
            this.tbMinute.Text = "0";
            this.tbMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbMinute.Visible = false;
            this.tbMinute.zMask = AltaZo.Util.TbMask.NumerikInt32;
            this.tbMinute.EpTextBoxBaseValidating += new AltaZo.Util.EpEventHandlers.EpTextBoxBaseCancelEventHandler(this.tbMinute_EpTextBoxBaseValidating);
            // 
            // labCaption
            // 
            this.labCaption.BackColor = System.Drawing.Color.LightSeaGreen;
            this.labCaption.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.labCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labCaption.ForeColor = System.Drawing.Color.Black;
            this.labCaption.Name = "labCaption";
            this.labCaption.pIdLexeme = 0;
            this.labCaption.Size = new System.Drawing.Size(684, 28);
            this.labCaption.TabIndex = 5;
            this.labCaption.Text = "Radni dan : 29.12.1961";
            this.labCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ButOk
            // 
            this.ButOk.BackColor = System.Drawing.SystemColors.Control;
            this.ButOk.DefColor = true;
            this.ButOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButOk.ForeColor = System.Drawing.Color.Black;
            this.ButOk.Location = new System.Drawing.Point(637, 56);
            this.ButOk.mojDefColor = System.Drawing.SystemColors.Control;
            this.ButOk.mojDefForeColor = System.Drawing.Color.Black;
            this.ButOk.Name = "ButOk";
            this.ButOk.pBojaOkvira = System.Drawing.SystemColors.Control;
            this.ButOk.pIdLexeme = 0;
            this.ButOk.pKojiRpt = null;
            this.ButOk.pKoristimFlatStyle = false;
            this.ButOk.Size = new System.Drawing.Size(45, 23);
            this.ButOk.TabIndex = 6;
            this.ButOk.Text = "Ok";
            this.ButOk.Click += new System.EventHandler(this.ButOk_Click);
            // 
            // ButIzlaz
            // 
            this.ButIzlaz.BackColor = System.Drawing.SystemColors.Control;
            this.ButIzlaz.DefColor = true;
            this.ButIzlaz.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButIzlaz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButIzlaz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ButIzlaz.ForeColor = System.Drawing.Color.Black;
            this.ButIzlaz.Location = new System.Drawing.Point(637, 96);
            this.ButIzlaz.mojDefColor = System.Drawing.SystemColors.Control;
            this.ButIzlaz.mojDefForeColor = System.Drawing.Color.Black;
            this.ButIzlaz.Name = "ButIzlaz";
            this.ButIzlaz.pBojaOkvira = System.Drawing.SystemColors.Control;
            this.ButIzlaz.pIdLexeme = 0;
            this.ButIzlaz.pKojiRpt = null;
            this.ButIzlaz.pKoristimFlatStyle = false;
            this.ButIzlaz.Size = new System.Drawing.Size(45, 23);
            this.ButIzlaz.TabIndex = 7;
            this.ButIzlaz.Text = "Izlaz";
            this.ButIzlaz.Click += new System.EventHandler(this.ButIzlaz_Click);
            // 
            // tbMinuteOd
            // 
            this.tbMinuteOd.AutoSize = false;
            this.tbMinuteOd.BackColor = System.Drawing.Color.White;
            this.tbMinuteOd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMinuteOd.DecimZaokruzenjeNa = 0;
            this.tbMinuteOd.DelBriseCeoText = true;
            this.tbMinuteOd.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbMinuteOd.InputOk = false;
            this.tbMinuteOd.Location = new System.Drawing.Point(118, 44);
            this.tbMinuteOd.MaxLength = 2;
            this.tbMinuteOd.Name = "tbMinuteOd";
            this.tbMinuteOd.pKojaDelKomanda = null;
            this.tbMinuteOd.pKojaInsKomanda = null;
            this.tbMinuteOd.pKojaMiJeSelect = null;
            this.tbMinuteOd.pKojaUpdKomanda = null;
            this.tbMinuteOd.pKojiSamRedniBrojIUParametra = 0;
            this.tbMinuteOd.pKoristimProveruPerioda = false;
            this.tbMinuteOd.pTabelaSpSifraNext = "";
            this.tbMinuteOd.pUnosObavezan = false;
            this.tbMinuteOd.pZabraniPristup = false;
            this.tbMinuteOd.pZakObrPer = true;
            this.tbMinuteOd.SelektujemCeoText = true;
            this.tbMinuteOd.Size = new System.Drawing.Size(29, 19);
            this.tbMinuteOd.TabIndex = 12;
            this.tbMinuteOd.Text = "0";
            this.tbMinuteOd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbMinuteOd.Visible = false;
            this.tbMinuteOd.zMask = AltaZo.Util.TbMask.NumerikInt32;
            this.tbMinuteOd.Validating += new System.ComponentModel.CancelEventHandler(this.tbMinuteOd_Validating);
            // 
            // labMinuteOd
            // 
            this.labMinuteOd.BackColor = System.Drawing.Color.White;
            this.labMinuteOd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labMinuteOd.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labMinuteOd.ForeColor = System.Drawing.Color.Black;
            this.labMinuteOd.Location = new System.Drawing.Point(115, 42);
            this.labMinuteOd.Name = "labMinuteOd";
            this.labMinuteOd.pIdLexeme = 0;
            this.labMinuteOd.Size = new System.Drawing.Size(34, 23);
            this.labMinuteOd.TabIndex = 11;
            this.labMinuteOd.Text = "16";
            this.labMinuteOd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labMinuteOd.Visible = false;
            // 
            // labDelimiterOd
            // 
            this.labDelimiterOd.BackColor = System.Drawing.Color.White;
            this.labDelimiterOd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labDelimiterOd.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labDelimiterOd.ForeColor = System.Drawing.Color.Black;
            this.labDelimiterOd.Location = new System.Drawing.Point(99, 42);
            this.labDelimiterOd.Name = "labDelimiterOd";
            this.labDelimiterOd.pIdLexeme = 0;
            this.labDelimiterOd.Size = new System.Drawing.Size(16, 23);
            this.labDelimiterOd.TabIndex = 10;
            this.labDelimiterOd.Text = ":";
            this.labDelimiterOd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labDelimiterOd.Visible = false;
            // 
            // labHourOd
            // 
            this.labHourOd.BackColor = System.Drawing.Color.White;
            this.labHourOd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labHourOd.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labHourOd.ForeColor = System.Drawing.Color.Black;
            this.labHourOd.Location = new System.Drawing.Point(67, 42);
            this.labHourOd.Name = "labHourOd";
            this.labHourOd.pIdLexeme = 0;
            this.labHourOd.Size = new System.Drawing.Size(34, 23);
            this.labHourOd.TabIndex = 9;
            this.labHourOd.Text = "16";
            this.labHourOd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labHourOd.Visible = false;
            // 
            // labVremeCaptionOd
            // 
            this.labVremeCaptionOd.BackColor = System.Drawing.Color.Transparent;
            this.labVremeCaptionOd.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labVremeCaptionOd.ForeColor = System.Drawing.Color.Black;
            this.labVremeCaptionOd.Location = new System.Drawing.Point(3, 45);
            this.labVremeCaptionOd.Name = "labVremeCaptionOd";
            this.labVremeCaptionOd.pIdLexeme = 0;
            this.labVremeCaptionOd.Size = new System.Drawing.Size(64, 20);
            this.labVremeCaptionOd.TabIndex = 8;
            this.labVremeCaptionOd.Text = "Vreme od :";
            this.labVremeCaptionOd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labVremeCaptionOd.Visible = false;
            // 
            // MinutiRadnogSata
            // 
            this.MinutiRadnogSata.BackColor = System.Drawing.SystemColors.Control;
            this.MinutiRadnogSata.Location = new System.Drawing.Point(0, 28);
            this.MinutiRadnogSata.Name = "MinutiRadnogSata";
            this.MinutiRadnogSata.Size = new System.Drawing.Size(692, 102);
            this.MinutiRadnogSata.TabIndex = 13;
            // 
            // EpSetTimeRadniSat
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.ButIzlaz;
            this.ClientSize = new System.Drawing.Size(684, 124);
            this.ControlBox = false;
            this.Controls.Add(this.ButOk);
            this.Controls.Add(this.ButIzlaz);
            this.Controls.Add(this.MinutiRadnogSata);
            this.Controls.Add(this.tbMinuteOd);
            this.Controls.Add(this.labMinuteOd);
            this.Controls.Add(this.labDelimiterOd);
            this.Controls.Add(this.labHourOd);
            this.Controls.Add(this.labVremeCaptionOd);
            this.Controls.Add(this.labCaption);
            this.Controls.Add(this.tbMinute);
            this.Controls.Add(this.labMinute);
            this.Controls.Add(this.labDelimiter);
            this.Controls.Add(this.labHour);
            this.Controls.Add(this.labVremeCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EpSetTimeRadniSat";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);

        }

        #region Prva Forma

        private void ButIzlaz_Click(object sender, System.EventArgs e)
        {
            Close();
        }


        private void ButOk_Click(object sender, System.EventArgs e)
        {
            try
            {
               // Emptied first, so the Count check below sees only what SetKolekcijaMinuta leaves
               // in it.
               RadniSatIzmena.EpKolekcijaMinuta.Clear();
                MinutiRadnogSata.SetKolekcijaMinuta(RadniSatIzmena.EpKolekcijaMinuta);
                // A lone entry that spans exactly the hour's start and end with the hour's own
                // work type is removed, which leaves the collection empty. For example, hour
                // 08:00–09:00 of type 3 with one entry 08:00–09:00 of type 3 ends with no entries,
                // while the same entry with type 5 stays.
                if (RadniSatIzmena.EpKolekcijaMinuta.Count == 1)
                {
                    if (RadniSatIzmena.EpKolekcijaMinuta[0].RadniSat2TimeOd.VremeAsShort == RadniSatIzmena.RadniSat2TimeOd.VremeAsShort &&
                        RadniSatIzmena.EpKolekcijaMinuta[0].RadniSat2TimeDo.VremeAsShort == RadniSatIzmena.RadniSat2TimeDo.VremeAsShort &&
                        RadniSatIzmena.PkIdVrstaRada == RadniSatIzmena.EpKolekcijaMinuta[0].PkIdVrsteRada)
                    {
                        RadniSatIzmena.EpKolekcijaMinuta.Clear();
                    }
                }
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The form stays open after the message, and the collection may already be cleared
                // at that point.
                MessageBox.Show(ex.Message);
            }

        }

        #region validacije
        private void tbMinute_EpTextBoxBaseValidating(object sender, AltaZo.Util.EpEvents.EpTextBoxBaseCancelEventArgs e)
        {

            if (this.DesignMode == false)
            {
                // Values outside 0–59 become 59 here, while tbMinuteOd falls back to 0. Either way
                // the value is rewritten with two digits, so 5 shows as "05".
                if (((int)tbMinute.Value < 0) || ((int)tbMinute.Value > 59))
                {
                    MessageBox.Show("Pogresan podatak !!!");
                    tbMinute.SetValue = 59;
                }
                int tbmin = (int)tbMinute.Value;
                tbMinute.Text = tbmin.ToString("00");
            }
        }
        private void tbMinuteOd_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (this.DesignMode == false)
            {
                if (((int)tbMinuteOd.Value < 0) || ((int)tbMinuteOd.Value > 59))
                {
                    MessageBox.Show("Pogresan podatak !!!");
                    tbMinuteOd.SetValue = 0;
                }
                int tbmin = (int)tbMinuteOd.Value;
                tbMinuteOd.Text = tbmin.ToString("00");
            }
        }
        #endregion
        #endregion



        private void butPonisti_Click(object sender, System.EventArgs e)
        {
            RadniSatIzmena.EpKolekcijaMinuta.Clear();
            RadniSatIzmena.Radi = false;
        }

    }
}
