/*
 * Draws one hourly cell of a work schedule as a small label and keeps the data behind it. Left
 * clicks and left drags mark the cell with ObeleziMeBojom and a sunken border, and the right
 * button resets it to ivory. Marking goes through PreklopiDeo, so the next paint can split the
 * cell diagonally when PreklapaMeSmena is set. Setting Radi rebuilds OpisText, and the work-type
 * setters decide whether the short name is visible. WndProc filters every message through
 * EpFn.EpWndProc and opens a time dialog on Tab for working cells.
 */
using static AltaZo.Misc.EpEvidencijaRada.EpSatiUtil;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AltaZo.Misc.EpEvidencijaRada
{
    public class EpRadniSat : System.Windows.Forms.Label
    {
        private System.ComponentModel.IContainer components;

        private Color xObeleziMeBojom;
        private Color xPreklapaMeBoja;

        /// <summary>
        /// Set by PreklopiDeo and cleared by every OnPaint. The diagonal overlap split is therefore
        /// drawn only in the one paint that follows a mark and is dropped on any later repaint.
        /// </summary>
        private bool NaPreklop = false;

        public EpRadniSat()
        {
            InitializeComponent();
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BackColor = System.Drawing.Color.Ivory;
            this.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Size = new System.Drawing.Size(20, 20);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EpMouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EpMouseDown);
        }

        private DateTime xRadniDan = DateTime.MinValue;
        public DateTime RadniDan { get { return xRadniDan; } set { xRadniDan = value; } }

        private int xRadniSat = 99;
        public int RadniSat { get { return xRadniSat; } set { xRadniSat = value; } }

        private bool xRadi = false;
        /// <summary>
        /// OpisText is rebuilt only here, so it reflects Datum, RadniDan, Smena and both time
        /// formatters as they were when Radi was last set.
        /// </summary>
        public bool Radi { get { return xRadi; } set { xRadi = value; SetPodaciSat(value); } }

        private int xSmena = 0;
        public int Smena { get { return xSmena; } set { xSmena = value; } }

        private int xPreklapaMeSmena = 0;
        /// <summary>
        /// A non-zero value triggers a repaint, but the overlap split is drawn only if a mark since
        /// the last paint has set NaPreklop.
        /// </summary>
        public int PreklapaMeSmena { get { return xPreklapaMeSmena; } set { xPreklapaMeSmena = value; if (value != 0) this.Invalidate(true); } }

        public Color ObeleziMeBojom { get { return xObeleziMeBojom; } set { xObeleziMeBojom = value; } }
        public Color PreklapaMeBoja { get { return xPreklapaMeBoja; } set { xPreklapaMeBoja = value; } }

        private int xSmenaIndex = 0;
        public int SmenaIndex { get { return xSmenaIndex; } set { xSmenaIndex = value; } }

        public EpSatiUtil.EpFormatRadniSatToTime RadniSat2TimeOd = new EpSatiUtil.EpFormatRadniSatToTime();
        public EpSatiUtil.EpFormatRadniSatToTime RadniSat2TimeDo = new EpSatiUtil.EpFormatRadniSatToTime();

        private DateTime xDatum = DateTime.MinValue;
        public DateTime Datum { get { return xDatum; } set { xDatum = value; } }


        private string xOpisText = string.Empty;
        public string OpisText { get { return xOpisText; } }

        private int xPkIdVrstaRada = 0;
        /// <summary>
        /// Setting the work type applies SkrNazVrsteRada as the text and colors it. A later change
        /// to SkrNazVrsteRada alone does not update the text until this property or VrstaRadaColor
        /// is set again.
        /// </summary>
        public int PkIdVrstaRada { get { return xPkIdVrstaRada; } set { xPkIdVrstaRada = value; SetVisibleVrstaRada(value); } }

        private int xDefPkIdVrstaRada = 0;
        public int DefPkIdVrstaRada { get { return xDefPkIdVrstaRada; } set { xDefPkIdVrstaRada = value; } }

        private System.Drawing.Color xVrstaRadaColor = Color.Ivory;
        public System.Drawing.Color VrstaRadaColor { get { return xVrstaRadaColor; } set { xVrstaRadaColor = value; SetVrstaRadaColor(value); } }

        private string xSkrNazVrsteRada = string.Empty;
        public string SkrNazVrsteRada { get { return xSkrNazVrsteRada; } set { xSkrNazVrsteRada = value; } }

        private string xNazVrsteRada = string.Empty;
        public string NazVrsteRada { get { return xNazVrsteRada; } set { xNazVrsteRada = value; } }

        private int xFkPlanRadaRadnika = 0;
        public int FkPlanRadaRadnika { get { return xFkPlanRadaRadnika; } set { xFkPlanRadaRadnika = value; } }

        private int xFk_St_204 = 0;
        public int Fk_St_204 { get { return xFk_St_204; } set { xFk_St_204 = value; } }

        /// <summary>
        /// Read from a shared static flag on each access and passed to EpFn.EpWndProc with every
        /// message.
        /// </summary>
        private bool FrmControlMode
        {
            get
            {
                return BibliotekaKlasa.Class1.pKontrolaDugmica;
            }
        }

        /// <summary>
        /// While it holds any entries, OnPaint draws a red triangle in the top-right corner.
        /// </summary>
        public EpInsUpdCollection EpKolekcijaMinuta = new EpInsUpdCollection();

        /// <summary>
        /// The short name is visible only for a non-zero work type that differs from the default.
        /// With DefPkIdVrstaRada 3, an id of 5 shows the text in VrstaRadaColor. An id of 0 or 3
        /// paints the text in the back color, so it cannot be seen.
        /// </summary>
        private void SetVisibleVrstaRada(int pkIdVrstaRada)
        {
            bool ksp = false;
            if (pkIdVrstaRada != 0)
            {
                if (pkIdVrstaRada != this.DefPkIdVrstaRada)
                {
                    ksp = true;
                }
            }
            this.Text = this.SkrNazVrsteRada;

            if (ksp)
            {
                this.ForeColor = this.VrstaRadaColor;
            }
            else
            {
                this.ForeColor = this.BackColor;
            }
            this.Invalidate(true);
        }

        private void SetVrstaRadaColor(Color boja)
        {
            this.SetVisibleVrstaRada(this.PkIdVrstaRada);
        }

        /// <summary>
        /// When not working, the work-type fields are cleared through their backing fields, so no
        /// setter runs and the text and fore color already shown are not changed here.
        /// </summary>
        private void SetPodaciSat(bool radi)
        {
            if (radi == false)
            {
                xPkIdVrstaRada = 0;
                xVrstaRadaColor = Color.Ivory;
                xSkrNazVrsteRada = string.Empty;
                xFkPlanRadaRadnika = 0;
                xFk_St_204 = 0;
            }
            // The day name comes from the current culture and is title-cased, while the
            // surrounding labels are fixed strings.
            xOpisText = "Datum        : " + this.Datum.ToShortDateString() + " ," + System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(this.Datum.DayOfWeek).ToString()) +
                "(Radni dan : " + this.RadniDan.ToShortDateString() + ") \nRadni sat od : " + this.RadniSat2TimeOd.VremeAsString + " do " + this.RadniSat2TimeDo.VremeAsString + "\nSmena        : " + this.Smena.ToString();

        }

        private void EpMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Mouse marking is off whenever BazneKlase.Setuj.pRazvoj is true.
            if (BazneKlase.Setuj.pRazvoj == false)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // While the left button is held, each move applies the mark again, so dragging
                    // never toggles it off the way a click does.
                    this.BackColor = this.ObeleziMeBojom;
                    this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                    this.PreklopiDeo();
                }
                if (e.Button == MouseButtons.Right)
                {
                    this.BackColor = Color.Ivory;
                    this.BorderStyle = System.Windows.Forms.BorderStyle.None;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With no border set, a 1-pixel gray outline from (0,0) to (17,17) is drawn by hand; a
            // marked cell has the sunken border instead.
            if (BorderStyle == System.Windows.Forms.BorderStyle.None)
            {
                e.Graphics.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Gray, 1.0f), 0, 0, 17, 17);
            }

            if (this.PreklapaMeSmena != 0 && NaPreklop == true)
            {
                // The diagonal from (17,0) to (0,17) splits the cell. The lower-right half takes
                // PreklapaMeBoja and the upper-left half takes the mark color.
                e.Graphics.FillPolygon(new System.Drawing.SolidBrush(this.PreklapaMeBoja),
                    new System.Drawing.PointF[] { 
							new System.Drawing.PointF( 17,  0 ),
							new System.Drawing.PointF( 0,  17 ),
							new System.Drawing.PointF( 17,  17 )});

                e.Graphics.FillPolygon(new System.Drawing.SolidBrush(this.ObeleziMeBojom),
                    new System.Drawing.PointF[] { 
							new System.Drawing.PointF( 0,  17 ),
							new System.Drawing.PointF( 17,  0 ),
							new System.Drawing.PointF( 0,  0 )});
                NaPreklop = false;
            }
            else
            {
                NaPreklop = false;
            }

            if(EpKolekcijaMinuta.Count > 0)
            {
                // The triangle runs from x 14 to 20 along the top edge and reaches down to y 6 on
                // the right edge.
                e.Graphics.FillPolygon(new System.Drawing.SolidBrush(System.Drawing.Color.Red),
                    new System.Drawing.PointF[] { 
							new System.Drawing.PointF( 14,  0 ),
							new System.Drawing.PointF( 20,  6 ),
							new System.Drawing.PointF( 20,  0 )});
            }
        }

        /// <summary>
        /// Only flags the overlap split for the next paint and invalidates. The split appears only
        /// if PreklapaMeSmena is non-zero at that paint.
        /// </summary>
        public void PreklopiDeo()
        {
            NaPreklop = true;
            this.Invalidate(true);
        }

        private void EpMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (BazneKlase.Setuj.pRazvoj == false)
            {
                if (e.Button == MouseButtons.Left && e.Clicks == 1)
                {
                    // A single left click toggles the mark: an ivory cell takes the mark color and
                    // any other color goes back to ivory. The border toggles on its own,
                    // separately from the color.
                    this.BackColor = this.BackColor == Color.Ivory ? this.ObeleziMeBojom : Color.Ivory;
                    this.BorderStyle = this.BorderStyle == System.Windows.Forms.BorderStyle.None ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.None;

                    this.PreklopiDeo();
                    // The work-type coloring is applied again because a hidden short name uses the
                    // back color as its fore color, and the back color has just changed.
                    this.SetVrstaRadaColor(this.VrstaRadaColor);
                }
                if (e.Button == MouseButtons.Right && e.Clicks == 1)
                {
                    this.BackColor = Color.Ivory;
                    this.BorderStyle = System.Windows.Forms.BorderStyle.None;
                }
            }
        }

        private int xFkSmena = 0;
        public int FkSmena { get { return xFkSmena; } set { xFkSmena = value; } }

        private int xFkPlanRada = 0;
        public int FkPlanRada { get { return xFkPlanRada; } set { xFkPlanRada = value; } }

        private int xFkRadnik = 0;
        public int FkRadnik { get { return xFkRadnik; } set { xFkRadnik = value; } }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // When EpFn.EpWndProc returns false, the message is dropped and never reaches base, so
            // the control gets no default handling for it.
            if (EpFn.EpWndProc(ref m, this.FrmControlMode) == true)
            {
                // Tab is intercepted and never passed to base, so focus does not move from here by
                // Tab (WM_KEYDOWN only: other messages may carry 9 in WParam).
                if (m.Msg == 0x100 && m.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Tab)
                {
                    if (this.Radi == true)
                    {
                        EpSetTimeRadniSat s = new EpSetTimeRadniSat(this);
                        // The dialog is shown only when its DialogResult is already OK right after
                        // construction. It is placed 108 pixels to the right of the form's
                        // top-left corner, with a height of 130.
                        if (s.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            s.Location = new Point(this.FindForm().Location.X + 108,
                                                        this.FindForm().Location.Y);
                            s.Height = 130;

                            Color backcolor = this.BackColor;
                            Color forecolor = this.ForeColor;
                            System.Drawing.Color c = new System.Drawing.Color();
                            c = System.Drawing.Color.IndianRed;
                            // Back and fore color are both IndianRed while the modal dialog is
                            // open, which hides the text. Both are restored once ShowDialog
                            // returns.
                            this.BackColor = c;
                            this.ForeColor = c;
                            s.ShowDialog(this);
                            this.BackColor = backcolor;
                            this.ForeColor = forecolor;
                            this.Invalidate(true);
                        }
                    }
                    else
                    {
                        // A Tab on a cell that is not working is swallowed without opening a
                        // dialog.
                        return;
                    }
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            else
            {
                return;
            }
        }


        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Shows the wheel delta in the form's caption, for example 120 or -120 for one notch,
            // before the normal wheel handling runs.
            this.FindForm().Text = e.Delta.ToString();
            base.OnMouseWheel(e);
        }
    }
}
