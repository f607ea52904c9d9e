/*
 * Shows one working hour as 60 clickable minute cells in two rows of 30, with minute-number
 * captions above each row and a work-type picker below. PrikaziMinute builds the cells from an
 * EpRadniSat and then PopuniMinute marks the cells covered by the hour's stored minute records.
 * The mouse handlers let the user paint a cell with the picker's selected work type or clear it.
 * SetKolekcijaMinuta walks the cells back in the order they were added and merges each run of
 * consecutive worked minutes of one work type into a record. PrikaziMinute has to run first, since
 * the cells and the parent hour only exist after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace AltaZo.Misc.EpEvidencijaRada
{
    /// <summary>
    /// Per-minute editor for one EpRadniSat; the minute cells live in panMinutiRadnogSata and their
    /// captions in panMinuti029 and panMinuti3059.
    /// </summary>
    public class EpRadniSatPoMinutu : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds the hour last passed to PrikaziMinute, and is null until that call.
        /// </summary>
        public EpRadniSat RadniSatParent
        {
            get
            {
                return xRadniSatParent;
            }
        }

        private System.Windows.Forms.Panel panMinutiRadnogSata;
        /// <summary>
        /// Picker whose SelectedVrstaRada supplies the colour, name and id that the mouse handlers
        /// write into a minute cell.
        /// </summary>
        private EpVrsteRada VrsteRada;

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Caption strip for minutes 0 to 29; panMinuti3059 holds the captions for 30 to 59.
        /// </summary>
        private Panel panMinuti029;
        private Panel panel3;
        private Panel panMinuti3059;
        /// <summary>
        /// Backing field for RadniSatParent, assigned inside the PrikaziMinute loop.
        /// </summary>
        private EpRadniSat xRadniSatParent = null;

        public EpRadniSatPoMinutu()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the picker's default item set here is replaced in PrikaziMinute by the
        /// shown hour's work type.
        /// </summary>
        private void InitializeComponent()
        {
            this.panMinutiRadnogSata = new System.Windows.Forms.Panel();
            this.VrsteRada = new EpVrsteRada();
            this.panMinuti029 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panMinuti3059 = new System.Windows.Forms.Panel();
            this.panMinuti029.SuspendLayout();
            this.SuspendLayout();
            // 
            // panMinutiRadnogSata
            // 
            this.panMinutiRadnogSata.BackColor = System.Drawing.SystemColors.Control;
            this.panMinutiRadnogSata.Location = new System.Drawing.Point(4, 18);
            this.panMinutiRadnogSata.Name = "panMinutiRadnogSata";
            this.panMinutiRadnogSata.Size = new System.Drawing.Size(688, 54);
            this.panMinutiRadnogSata.TabIndex = 70;
            // 
            // VrsteRada
            // 
            this.VrsteRada.BackColor = System.Drawing.SystemColors.Control;
            this.VrsteRada.Location = new System.Drawing.Point(4, 77);
            this.VrsteRada.Name = "VrsteRada";
            this.VrsteRada.PkIdDefaultSelectedItem = 12133;
            this.VrsteRada.Size = new System.Drawing.Size(688, 22);
            this.VrsteRada.TabIndex = 71;
            // 
            // panMinuti029
            // 
            this.panMinuti029.BackColor = System.Drawing.SystemColors.Control;
            this.panMinuti029.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panel3});
            this.panMinuti029.Location = new System.Drawing.Point(4, 4);
            this.panMinuti029.Name = "panMinuti029";
            this.panMinuti029.Size = new System.Drawing.Size(688, 12);
            this.panMinuti029.TabIndex = 72;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.OrangeRed;
            this.panel3.Location = new System.Drawing.Point(0, -16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(688, 12);
            this.panel3.TabIndex = 73;
            // 
            // panMinuti3059
            // 
            this.panMinuti3059.BackColor = System.Drawing.SystemColors.Control;
            this.panMinuti3059.Location = new System.Drawing.Point(4, 39);
            this.panMinuti3059.Name = "panMinuti3059";
            this.panMinuti3059.Size = new System.Drawing.Size(688, 12);
            this.panMinuti3059.TabIndex = 73;
            // 
            // EpRadniSatPoMinutu
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panMinuti3059,
            this.panMinuti029,
            this.VrsteRada,
            this.panMinutiRadnogSata});
            this.Name = "EpRadniSatPoMinutu";
            this.Size = new System.Drawing.Size(692, 102);
            this.panMinuti029.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Adds one record per run of worked minutes to rsKolekcijaMinuta, relying on the panel
        /// keeping the cells in the order 0 to 59 in which PrikaziMinute added them. Example:
        /// minutes 0-9 of type A, 10-14 of type B, 15-59 not worked gives a record A 0-9, added
        /// when minute 10 changes the type, and a record B 10-14, added when minute 15 is not
        /// worked. The result stays true whether or not any record was added.
        /// </summary>
        public bool SetKolekcijaMinuta(EpSatiUtil.EpInsUpdCollection rsKolekcijaMinuta)
        {
            bool rbMinutePopunjene = true;
            // Id of the run in progress; 0 means no run is open, so the next worked minute starts
            // a new record.
            int vrViousPkIdVrsteRada = 0;
            EpSatiUtil.EpInsUpdSlog insUpdSlog = null;
            foreach (Control c in panMinutiRadnogSata.Controls)
            {
                if (c is EpRadniMinut)
                {
                    EpRadniMinut rmCurr = (EpRadniMinut)c;
                    if (rmCurr.Radi)
                    {
                        // A worked minute whose type differs from the open run closes that run and
                        // opens a new record starting at this minute.
                        if (vrViousPkIdVrsteRada != rmCurr.PkIdVrstaRada)
                        {
                            if (insUpdSlog != null)
                            {
                                // The pending record is only added when its type matches the
                                // tracked run type.
                                if (insUpdSlog.PkIdVrsteRada == vrViousPkIdVrsteRada)
                                {
                                    rsKolekcijaMinuta.Add(insUpdSlog);
                                }
                            }
                            insUpdSlog = new EpSatiUtil.EpInsUpdSlog();
                            insUpdSlog.PkIdVrsteRada = rmCurr.PkIdVrstaRada;
                            insUpdSlog.RadniDan = rmCurr.RadniSatParent.RadniDan;
                            insUpdSlog.DatumOd = rmCurr.RadniSatParent.Datum;
                            insUpdSlog.RadniSatOd = rmCurr.RadniSat2TimeOd.VremeAsShort;
                            insUpdSlog.FkPlanRada = rmCurr.FkPlanRada;
                            insUpdSlog.FkRadnik = rmCurr.FkRadnik;
                            insUpdSlog.FkPlanRadaRadnika = rmCurr.RadniSatParent.FkPlanRadaRadnika;
                            // Start time is set from the minute's start value together with the
                            // parent hour's RadniDan.
                            insUpdSlog.RadniSat2TimeOd.SetRadniSat2Time(rmCurr.RadniSat2TimeOd.VremeAsShort, rmCurr.RadniSatParent.RadniDan);
                            vrViousPkIdVrsteRada = rmCurr.PkIdVrstaRada;
                            insUpdSlog.Naziv_VrstaRada = rmCurr.NazVrsteRada;
                            insUpdSlog.Color_VrstaRada = rmCurr.VrstaRadaColor;
                        }
                        // The end fields are overwritten by every following minute of the same
                        // run, so the record ends at the run's last minute.
                        insUpdSlog.RadniSatDo = rmCurr.RadniSat2TimeDo.VremeAsShort;
                        insUpdSlog.DatumDo = rmCurr.RadniSatParent.Datum;
                        insUpdSlog.RadniSat2TimeDo.SetRadniSat2Time(rmCurr.RadniSat2TimeDo.VremeAsShort, rmCurr.RadniSatParent.RadniDan);
                        insUpdSlog.FkSt60 = rmCurr.FkSt60;
                    }
                    else
                    {
                        // A non-worked minute closes the open run. The previous id is reset to 0,
                        // so the next worked minute starts a new record even if its type is the
                        // same.
                        if (insUpdSlog != null)
                        {// !!!! Ovo je test za na prazno dodavanje radni sat/rmCurr.Radi == false
                            rsKolekcijaMinuta.Add(insUpdSlog);
                            vrViousPkIdVrsteRada = 0;
                            insUpdSlog = null;
                        }
                    }
                }
            }

            // Flushes a run that lasts until minute 59, because no later cell closes it.
            if (insUpdSlog != null)
            {
                if (insUpdSlog.PkIdVrsteRada == vrViousPkIdVrsteRada)
                {
                    rsKolekcijaMinuta.Add(insUpdSlog);
                }
            }
            if (rsKolekcijaMinuta.Count > 0)
            {
                rbMinutePopunjene = true;
            }
            return rbMinutePopunjene;
        }
        /// <summary>
        /// Creates 60 minute cells for the hour rs, lays them out and wires the mouse handlers,
        /// then lets PopuniMinute apply the stored records.
        /// </summary>
        public void PrikaziMinute(EpRadniSat rs)
        {
            int top = 0;    // za minut 0 top je 0
            int left = 0;   // za minut 0 left je 0
            VrsteRada.PkIdDefaultSelectedItem = rs.PkIdVrstaRada;
            VrsteRada.SetVrsteRada();
            VrsteRada.Visible = true;
            for (int i = 0; i <= 59; i++)
            {
                xRadniSatParent = rs;
                // Each cell gets the hour's keys and default work type.
                EpRadniMinut minut = new EpRadniMinut(rs);
                minut.FkSt60 = rs.FkSmena;
                minut.Location = new System.Drawing.Point(left, top);
                minut.MouseDown += new MouseEventHandler(MouseDownCurrentMinut);
                minut.MouseMove += new MouseEventHandler(MouseMoveCurrentMinut);
                minut.MouseEnter += new EventHandler(MouseEnterCurrentMinut);
                minut.MouseLeave += new EventHandler(MouseLeaveCurrentMinut);
                minut.MinutUSatu = i;
                minut.FkPlanRada = rs.FkPlanRada;
                minut.FkRadnik = rs.FkRadnik;
                minut.FkSmena = rs.FkSmena;
                // A minute's time is encoded as hour * 100 + minute, so hour 8, minute 5 gives
                // 805. Start and end get the same value, so each cell covers exactly one minute.
                int lt = rs.RadniSat * 100 + i;
                Int16 t1 = (Int16)lt;
                Int16 t2 = (Int16)lt;

                minut.RadniSat2TimeOd.SetRadniSat2Time(t1, rs.Datum);
                minut.RadniSat2TimeDo.SetRadniSat2Time(t2, rs.Datum);

                minut.DefPkIdVrstaRada = rs.DefPkIdVrstaRada;
                // When the hour already has minute records, every cell starts blank and not
                // worked, and PopuniMinute then marks the covered cells. Otherwise all 60 cells
                // take the hour's own work type and count as worked.
                if (rs.EpKolekcijaMinuta.Count > 0)
                {
                    minut.ForeColor = System.Drawing.Color.Black;
                    minut.BackColor = System.Drawing.Color.Ivory;
                    minut.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    minut.SkrNazVrsteRada = String.Empty;
                    minut.NazVrsteRada = String.Empty;
                    minut.PkIdVrstaRada = 0;
                    minut.Radi = false;
                }
                else
                {
                    minut.ForeColor = rs.VrstaRadaColor;
                    minut.BackColor = rs.BackColor;
                    minut.BorderStyle = rs.BorderStyle;
                    minut.SkrNazVrsteRada = rs.SkrNazVrsteRada;
                    minut.NazVrsteRada = rs.NazVrsteRada;
                    minut.PkIdVrstaRada = rs.PkIdVrstaRada;
                    minut.Radi = true;
                }
                this.panMinutiRadnogSata.Controls.Add(minut);

                // ovde idu indikatori za statiku minuta u satu
                LabMinutCaption labMinutCaption = new LabMinutCaption();
                labMinutCaption.Text = i.ToString();
                labMinutCaption.Location = new System.Drawing.Point(left, 0);
                // Captions for minutes 0-29 go to the upper strip and those for 30-59 to the lower
                // strip, each at the same left offset as its cell.
                if (i <= 29)
                {
                    panMinuti029.Controls.Add(labMinutCaption);
                }
                else
                {
                    panMinuti3059.Controls.Add(labMinutCaption);
                }
                // After minute 29 the layout wraps to a second row, below the first row's cell
                // height plus 16 pixels. Otherwise each cell is placed one pixel to the right of
                // the previous one.
                if (i == 29)
                {
                    top = minut.Height + 14 + 2;
                    left = 0;
                }
                else
                {
                    left = left + minut.Width + 1;
                }
            }
            PopuniMinute(rs);
        }
        /// <summary>
        /// For every stored record, every cell whose one-minute span lies inside the record's
        /// start-end span is marked with the record's work type. Example: a record from 810 to 815
        /// marks the cells 810 through 815.
        /// </summary>
        private void PopuniMinute(EpRadniSat rs)
        {
            // Popunjava minute radnog sata na formi sa vrednostima iz kolekcije minuta radnog sata
            foreach (EpSatiUtil.EpInsUpdSlog ris in rs.EpKolekcijaMinuta)
            {
                foreach (Control c in this.panMinutiRadnogSata.Controls)
                {
                    if (c is EpRadniMinut)
                    {
                        EpRadniMinut rm = (EpRadniMinut)c;
                        {// na pogodjenom minutu radnog sata obelezavanje prisustva na radu/azbsentiziam vrstom rada
                            if (rm.RadniSat2TimeOd.VremeAsShort >= ris.RadniSat2TimeOd.VremeAsShort && rm.RadniSat2TimeDo.VremeAsShort <= ris.RadniSat2TimeDo.VremeAsShort)
                            {
                                rm.BackColor = rm.ObeleziMeBojom;
                                rm.BorderStyle = BorderStyle.Fixed3D;
                                rm.VrstaRadaColor = ris.Color_VrstaRada;
                                // Substring(0, 2) needs a work-type name of at least two
                                // characters, otherwise it throws ArgumentOutOfRangeException.
                                rm.SkrNazVrsteRada = ris.Naziv_VrstaRada.Substring(0, 2);
                                rm.NazVrsteRada = ris.Naziv_VrstaRada;
                                rm.PkIdVrstaRada = ris.PkIdVrsteRada;
                                rm.Radi = true;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs only while BazneKlase.Setuj.pRazvoj is false. A single left click gives the cell
        /// the picker's selected work type, and a single right click clears it back to Ivory and
        /// not worked. Any exception is shown in a message box.
        /// </summary>
        private void MouseDownCurrentMinut(object sender, MouseEventArgs e)
        {
            if (!BazneKlase.Setuj.pRazvoj)
            {
                try
                {
                    EpRadniMinut mn = (EpRadniMinut)sender;
                    if (e.Button == MouseButtons.Left && e.Clicks == 1)
                    {
                        mn.VrstaRadaColor = VrsteRada.SelectedVrstaRada.Podaci.Boja;
                        // The selected work type's name must have at least two characters for this
                        // abbreviation.
                        mn.SkrNazVrsteRada = VrsteRada.SelectedVrstaRada.Podaci.NazivVrstaRada.Substring(0, 2);
                        mn.NazVrsteRada = VrsteRada.SelectedVrstaRada.Podaci.NazivVrstaRada;
                        mn.PkIdVrstaRada = VrsteRada.SelectedVrstaRada.Podaci.IdVrstaRada;
                        mn.Radi = true;
                    }
                    else if (e.Button == MouseButtons.Right && e.Clicks == 1)
                    {
                        mn.VrstaRadaColor = Color.Ivory;
                        mn.SkrNazVrsteRada = "";
                        mn.NazVrsteRada = "";
                        mn.PkIdVrstaRada = 0;
                        mn.Radi = false;
                    }
                }
                catch (System.Exception eex)
                {
                    System.Windows.Forms.MessageBox.Show(eex.Message);
                }
            }
        }
        /// <summary>
        /// Same painting as MouseDownCurrentMinut, but it fires on every move while a button is
        /// held, with no click-count check, so dragging paints or clears cells continuously.
        /// </summary>
        private void MouseMoveCurrentMinut(object sender, MouseEventArgs e)
        {
            if (!BazneKlase.Setuj.pRazvoj)
            {
                try
                {
                    EpRadniMinut mn = (EpRadniMinut)sender;
                    if (e.Button == MouseButtons.Left)
                    {
                        mn.VrstaRadaColor = VrsteRada.SelectedVrstaRada.Podaci.Boja;
                        mn.SkrNazVrsteRada = VrsteRada.SelectedVrstaRada.Podaci.NazivVrstaRada.Substring(0, 2);
                        mn.NazVrsteRada = VrsteRada.SelectedVrstaRada.Podaci.NazivVrstaRada;
                        mn.PkIdVrstaRada = VrsteRada.SelectedVrstaRada.Podaci.IdVrstaRada;
                        mn.Radi = true;
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        mn.VrstaRadaColor = Color.Ivory;
                        mn.SkrNazVrsteRada = "";
                        mn.NazVrsteRada = "";
                        mn.PkIdVrstaRada = 0;
                        mn.Radi = false;
                    }
                }
                catch (System.Exception eex)
                {
                    System.Windows.Forms.MessageBox.Show(eex.Message);
                }
            }
        }
        private void MouseEnterCurrentMinut(object sender, EventArgs e)
        {
        }
        private void MouseLeaveCurrentMinut(object sender, EventArgs e)
        {
        }
    }
    /// <summary>
    /// Small fixed-size caption label that shows one minute number; PrikaziMinute replaces its
    /// default text "0" and sets its position.
    /// </summary>
    internal class LabMinutCaption : System.Windows.Forms.Label
    {
        internal LabMinutCaption()
        {
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Size = new System.Drawing.Size(20, 12);
            this.TabIndex = 0;
            this.Text = "0";
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }
    }
}
