/*
 * A WinForms user control that shows one price-list row from a DataRow: name, old and new nac,
 * pruc values, old and new wholesale (vpbap) and retail (mpc) prices and their percent changes.
 * Only the two new prices can be edited. The row constructor runs PostaviVrednosti, which clears
 * every field (AnulirajPolja), arranges the controls for the row's tipCenovnika (SrediKontrole),
 * fills the labels and text boxes, and saves the loaded new prices, nac_Nova and ppor in private
 * fields. The Validating handlers of the two text boxes recompute the percent labels against those
 * saved values, and put the saved value back when the input is not positive. ReturnValue packs the
 * current state into one delimited string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using AltaZo.Base;
using AltaZo.Util;

namespace AltaZo.Misc
{
    public class EpCenovnikPromenaNac : UserControl
    {
        /// <summary>
        /// Chains to the parameterless constructor so InitializeComponent has created the controls
        /// before PostaviVrednosti writes to them; with a null row the designer sample texts such
        /// as "100.00" and "-100.00" stay visible.
        /// </summary>
        public EpCenovnikPromenaNac(DataRow dr):this()
        {
            // Must be set before PostaviVrednosti, which reads only this field, not the parameter.
            CurrentRow = dr;
            if (dr != null)
            {
                PostaviVrednosti();
            }
        }

        #region Konstruktori

        /// <summary>
        /// Every value read from the row or from a label goes through ToString and then this
        /// converter, so column types do not matter as long as their text converts.
        /// </summary>
        private EpConvert ec = new EpConvert();
        private DataRow CurrentRow = null;

        #endregion Konstruktori

        #region Promenljive
        /// <summary>
        /// The new prices as loaded from the row; the Validating handlers write them back into the
        /// text boxes when the user enters zero or a negative value.
        /// </summary>
        private decimal PomocnaVP = 0.00m;
        private decimal PomocnaMP = 0.00m;

        /// <summary>
        /// nac_Nova from the row, the base of the pruc recalculation in both handlers; when it is 0
        /// the division throws, the exception is swallowed and the pruc label keeps its old text.
        /// </summary>
        private decimal PomocnaNAC = 0.00m;

        #endregion

        public EpCenovnikPromenaNac()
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

        #region Propertiji

        /// <summary>
        /// Filled from the fk_Cenovnik column in PostaviVrednosti and reset to 0 by AnulirajPolja;
        /// the public setter can overwrite it afterwards.
        /// </summary>
        int xFk_Podredjen = 0;
        public int FK_Podredjen
        {
            get { return xFk_Podredjen; }
            set { xFk_Podredjen = value; }
        }

        /// <summary>
        /// Format is id, new wholesale value and new retail value joined by "~^" and closed by
        /// "~#"; e.g. id 15 with chkOk checked gives "-15~^" followed by the two text box values
        /// and "~#".
        /// </summary>
        public string ReturnValue
        {
            get
            {
                string rtrn = PODREDJEN.ToString().Trim() + "~^" + tbvpbap_nova.Value.ToString() + "~^" + tbmpc_nova.Value.ToString()+ "~#";
                return rtrn;
            }
        }

        private string PODREDJEN { get { return GetPodredjen(); } }

        /// <summary>
        /// The checked state of chkOk is carried only by the sign: 15 becomes "-15", so an id of 0
        /// loses the mark. If reading chkOk throws, the unnegated id set on the previous line is
        /// returned.
        /// </summary>
        private string GetPodredjen()
        {
            string rtrn = xFk_Podredjen.ToString();
            try
            {
                rtrn = chkOk.EpChecked ? (xFk_Podredjen * -1).ToString() : xFk_Podredjen.ToString();
            }
            catch { }

            return rtrn;
        }

        #endregion Propertiji

        #region InitializeComponent

        /// <summary>
        /// Designer layout of two 21-pixel rows, the wholesale row on top with a cream background
        /// and the retail row below in white; columns sit at x 221 (nac), 313 (pruc), 405 (old
        /// price), 497 (new price) and 589 (percent change). Each borderless text box lies over a
        /// podloga label that serves as its background, and both Validating handlers are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkOk = new EpColorCheckBox();
            this.labprocPromene_mpc = new AltaZo.Base.EpLabelaBase();
            this.tbvpbap_nova = new AltaZo.Base.EpTextBoxBase();
            this.podlogaVP = new AltaZo.Base.EpLabelaBase();
            this.labprucpvp = new AltaZo.Base.EpLabelaBase();
            this.labvpbap_stara = new AltaZo.Base.EpLabelaBase();
            this.labmpc_stara = new AltaZo.Base.EpLabelaBase();
            this.labnac_Stara = new AltaZo.Base.EpLabelaBase();
            this.tbmpc_nova = new AltaZo.Base.EpTextBoxBase();
            this.labprocPromene_vpbap = new AltaZo.Base.EpLabelaBase();
            this.labprucmp = new AltaZo.Base.EpLabelaBase();
            this.labnac_Nova = new AltaZo.Base.EpLabelaBase();
            this.labNaziv = new AltaZo.Base.EpLabelaBase();
            this.podlogaMP = new AltaZo.Base.EpLabelaBase();
            this.labZakljucaj = new AltaZo.Base.EpLabelaBase();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // chkOk
            // 
            this.chkOk.EpCheckColor = System.Drawing.Color.Red;
            this.chkOk.EpChecked = false;
            this.chkOk.EpIndex = 0;
            this.chkOk.EpLex = 0;
            this.chkOk.Location = new System.Drawing.Point(200, 23);
            this.chkOk.Name = "chkOk";
            this.chkOk.Size = new System.Drawing.Size(16, 16);
            this.chkOk.TabIndex = 13;
            // 
            // labprocPromene_mpc
            // 
            this.labprocPromene_mpc.BackColor = System.Drawing.Color.White;
            this.labprocPromene_mpc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labprocPromene_mpc.ForeColor = System.Drawing.Color.Black;
            this.labprocPromene_mpc.Location = new System.Drawing.Point(589, 22);
            this.labprocPromene_mpc.Name = "labprocPromene_mpc";
            this.labprocPromene_mpc.pIdLexeme = 0;
            this.labprocPromene_mpc.Size = new System.Drawing.Size(91, 20);
            this.labprocPromene_mpc.TabIndex = 12;
            this.labprocPromene_mpc.Text = "-100.00";
            this.labprocPromene_mpc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbvpbap_nova
            // 
            this.tbvpbap_nova.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.tbvpbap_nova.BackColorTextBox = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.tbvpbap_nova.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbvpbap_nova.DecimalPlaces = 2;
            this.tbvpbap_nova.DecimZaokruzenjeNa = 8;
            this.tbvpbap_nova.DelBriseCeoText = true;
            this.tbvpbap_nova.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbvpbap_nova.InputOk = false;
            this.tbvpbap_nova.KoristimpZakljucajNas = true;
            this.tbvpbap_nova.Location = new System.Drawing.Point(497, 4);
            this.tbvpbap_nova.Name = "tbvpbap_nova";
            this.tbvpbap_nova.pKojaDelKomanda = null;
            this.tbvpbap_nova.pKojaInsKomanda = null;
            this.tbvpbap_nova.pKojaMiJeSelect = null;
            this.tbvpbap_nova.pKojaUpdKomanda = null;
            this.tbvpbap_nova.pKojiSamRedniBrojIUParametra = 0;
            this.tbvpbap_nova.pKoristimProveruPerioda = false;
            this.tbvpbap_nova.pTabelaSpSifraNext = "";
            this.tbvpbap_nova.pUnosObavezan = false;
            this.tbvpbap_nova.pZabraniPristup = false;
            this.tbvpbap_nova.pZakObrPer = true;
            this.tbvpbap_nova.SelektujemCeoText = true;
            this.tbvpbap_nova.Size = new System.Drawing.Size(91, 14);
            this.tbvpbap_nova.TabIndex = 0;
            this.tbvpbap_nova.Text = "0.00";
            this.tbvpbap_nova.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbvpbap_nova.zMask = AltaZo.Util.TbMask.Decimal;
            this.tbvpbap_nova.EpTextBoxBaseValidating += new AltaZo.Util.EpEventHandlers.EpTextBoxBaseCancelEventHandler(this.tbvpbap_nova_EpTextBoxBaseValidating);
            // 
            // podlogaVP
            // 
            this.podlogaVP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.podlogaVP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.podlogaVP.ForeColor = System.Drawing.Color.Black;
            this.podlogaVP.Location = new System.Drawing.Point(497, 1);
            this.podlogaVP.Name = "podlogaVP";
            this.podlogaVP.pIdLexeme = 0;
            this.podlogaVP.Size = new System.Drawing.Size(91, 20);
            this.podlogaVP.TabIndex = 9;
            this.podlogaVP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labprucpvp
            // 
            this.labprucpvp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.labprucpvp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labprucpvp.ForeColor = System.Drawing.Color.Black;
            this.labprucpvp.Location = new System.Drawing.Point(313, 1);
            this.labprucpvp.Name = "labprucpvp";
            this.labprucpvp.pIdLexeme = 0;
            this.labprucpvp.Size = new System.Drawing.Size(91, 20);
            this.labprucpvp.TabIndex = 5;
            this.labprucpvp.Text = "9,999.99";
            this.labprucpvp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labvpbap_stara
            // 
            this.labvpbap_stara.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.labvpbap_stara.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labvpbap_stara.ForeColor = System.Drawing.Color.Black;
            this.labvpbap_stara.Location = new System.Drawing.Point(405, 1);
            this.labvpbap_stara.Name = "labvpbap_stara";
            this.labvpbap_stara.pIdLexeme = 0;
            this.labvpbap_stara.Size = new System.Drawing.Size(91, 20);
            this.labvpbap_stara.TabIndex = 7;
            this.labvpbap_stara.Text = "100.00";
            this.labvpbap_stara.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labmpc_stara
            // 
            this.labmpc_stara.BackColor = System.Drawing.Color.White;
            this.labmpc_stara.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labmpc_stara.ForeColor = System.Drawing.Color.Black;
            this.labmpc_stara.Location = new System.Drawing.Point(405, 22);
            this.labmpc_stara.Name = "labmpc_stara";
            this.labmpc_stara.pIdLexeme = 0;
            this.labmpc_stara.Size = new System.Drawing.Size(91, 20);
            this.labmpc_stara.TabIndex = 8;
            this.labmpc_stara.Text = "100.00";
            this.labmpc_stara.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labnac_Stara
            // 
            this.labnac_Stara.BackColor = System.Drawing.Color.White;
            this.labnac_Stara.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labnac_Stara.ForeColor = System.Drawing.Color.Black;
            this.labnac_Stara.Location = new System.Drawing.Point(221, 22);
            this.labnac_Stara.Name = "labnac_Stara";
            this.labnac_Stara.pIdLexeme = 0;
            this.labnac_Stara.Size = new System.Drawing.Size(91, 20);
            this.labnac_Stara.TabIndex = 4;
            this.labnac_Stara.Text = "100.00";
            this.labnac_Stara.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbmpc_nova
            // 
            this.tbmpc_nova.BackColor = System.Drawing.Color.White;
            this.tbmpc_nova.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbmpc_nova.DecimalPlaces = 2;
            this.tbmpc_nova.DecimZaokruzenjeNa = 8;
            this.tbmpc_nova.DelBriseCeoText = true;
            this.tbmpc_nova.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbmpc_nova.InputOk = false;
            this.tbmpc_nova.KoristimpZakljucajNas = true;
            this.tbmpc_nova.Location = new System.Drawing.Point(497, 25);
            this.tbmpc_nova.Name = "tbmpc_nova";
            this.tbmpc_nova.pKojaDelKomanda = null;
            this.tbmpc_nova.pKojaInsKomanda = null;
            this.tbmpc_nova.pKojaMiJeSelect = null;
            this.tbmpc_nova.pKojaUpdKomanda = null;
            this.tbmpc_nova.pKojiSamRedniBrojIUParametra = 0;
            this.tbmpc_nova.pKoristimProveruPerioda = false;
            this.tbmpc_nova.pTabelaSpSifraNext = "";
            this.tbmpc_nova.pUnosObavezan = false;
            this.tbmpc_nova.pZabraniPristup = false;
            this.tbmpc_nova.pZakObrPer = true;
            this.tbmpc_nova.SelektujemCeoText = true;
            this.tbmpc_nova.Size = new System.Drawing.Size(91, 14);
            this.tbmpc_nova.TabIndex = 1;
            this.tbmpc_nova.Text = "0.00";
            this.tbmpc_nova.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbmpc_nova.zMask = AltaZo.Util.TbMask.Decimal;
            this.tbmpc_nova.EpTextBoxBaseValidating += new AltaZo.Util.EpEventHandlers.EpTextBoxBaseCancelEventHandler(this.tbmpc_nova_EpTextBoxBaseValidating);
            // 
            // labprocPromene_vpbap
            // 
            this.labprocPromene_vpbap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
            this.labprocPromene_vpbap.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labprocPromene_vpbap.ForeColor = System.Drawing.Color.Black;
            this.labprocPromene_vpbap.Location = new System.Drawing.Point(589, 1);
            this.labprocPromene_vpbap.Name = "labprocPromene_vpbap";
            this.labprocPromene_vpbap.pIdLexeme = 0;
            this.labprocPromene_vpbap.Size = new System.Drawing.Size(91, 20);
            this.labprocPromene_vpbap.TabIndex = 11;
            this.labprocPromene_vpbap.Text = "-100.00";
            this.labprocPromene_vpbap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labprucmp
            // 
            this.labprucmp.BackColor = System.Drawing.Color.White;
            this.labprucmp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labprucmp.ForeColor = System.Drawing.Color.Black;
            this.labprucmp.Location = new System.Drawing.Point(313, 22);
            this.labprucmp.Name = "labprucmp";
            this.labprucmp.pIdLexeme = 0;
            this.labprucmp.Size = new System.Drawing.Size(91, 20);
            this.labprucmp.TabIndex = 6;
            this.labprucmp.Text = "100.00";
            this.labprucmp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labnac_Nova
            // 
            this.labnac_Nova.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(255)))), ((int)(((byte)(151)))));
            this.labnac_Nova.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labnac_Nova.ForeColor = System.Drawing.Color.Black;
            this.labnac_Nova.Location = new System.Drawing.Point(221, 1);
            this.labnac_Nova.Name = "labnac_Nova";
            this.labnac_Nova.pIdLexeme = 0;
            this.labnac_Nova.Size = new System.Drawing.Size(91, 20);
            this.labnac_Nova.TabIndex = 3;
            this.labnac_Nova.Text = "99,999,999.99";
            this.labnac_Nova.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labNaziv
            // 
            this.labNaziv.BackColor = System.Drawing.Color.White;
            this.labNaziv.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNaziv.ForeColor = System.Drawing.Color.Black;
            this.labNaziv.Location = new System.Drawing.Point(1, 1);
            this.labNaziv.Name = "labNaziv";
            this.labNaziv.pIdLexeme = 0;
            this.labNaziv.Size = new System.Drawing.Size(194, 41);
            this.labNaziv.TabIndex = 2;
            this.labNaziv.Text = "Naziv cenovnika";
            this.labNaziv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // podlogaMP
            // 
            this.podlogaMP.BackColor = System.Drawing.Color.White;
            this.podlogaMP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.podlogaMP.ForeColor = System.Drawing.Color.Black;
            this.podlogaMP.Location = new System.Drawing.Point(497, 22);
            this.podlogaMP.Name = "podlogaMP";
            this.podlogaMP.pIdLexeme = 0;
            this.podlogaMP.Size = new System.Drawing.Size(91, 20);
            this.podlogaMP.TabIndex = 10;
            this.podlogaMP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labZakljucaj
            // 
            this.labZakljucaj.BackColor = System.Drawing.Color.White;
            this.labZakljucaj.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labZakljucaj.ForeColor = System.Drawing.Color.Black;
            this.labZakljucaj.Location = new System.Drawing.Point(196, 1);
            this.labZakljucaj.Name = "labZakljucaj";
            this.labZakljucaj.pIdLexeme = 0;
            this.labZakljucaj.Size = new System.Drawing.Size(24, 41);
            this.labZakljucaj.TabIndex = 14;
            this.labZakljucaj.Text = "Z";
            this.labZakljucaj.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // EpCenovnikPromenaNac
            // 
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.chkOk);
            this.Controls.Add(this.labprocPromene_mpc);
            this.Controls.Add(this.tbvpbap_nova);
            this.Controls.Add(this.podlogaVP);
            this.Controls.Add(this.labprucpvp);
            this.Controls.Add(this.labvpbap_stara);
            this.Controls.Add(this.labmpc_stara);
            this.Controls.Add(this.labnac_Stara);
            this.Controls.Add(this.tbmpc_nova);
            this.Controls.Add(this.labprocPromene_vpbap);
            this.Controls.Add(this.labprucmp);
            this.Controls.Add(this.labnac_Nova);
            this.Controls.Add(this.labNaziv);
            this.Controls.Add(this.podlogaMP);
            this.Controls.Add(this.labZakljucaj);
            this.Name = "EpCenovnikPromenaNac";
            this.Size = new System.Drawing.Size(681, 43);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion InitializeComponent

        #region Metode

        /// <summary>
        /// Read from the "ppor" column as the last step of PostaviVrednosti; the retail handler
        /// uses it to take the share vrednost*PPOR/(PPOR+100) out of the retail price.
        /// </summary>
        private decimal PPOR = 0.00m;

        /// <summary>
        /// Zeroes the id, texts, text boxes and saved values so nothing from an earlier state
        /// survives; it does not undo the visibility or layout changes made by SrediKontrole.
        /// </summary>
        private void AnulirajPolja()
        {
            xFk_Podredjen = 0;
                                                      
            labNaziv.Text = string.Empty;

            PPOR = 0.00m;
            labnac_Nova.Text = new decimal(0.00).ToString("0.00");
            labnac_Stara.Text = new decimal(0.00).ToString("0.00");

            labprucpvp.Text = new decimal(0.00).ToString("0.00");
            labvpbap_stara.Text = new decimal(0.00).ToString("0.00");
            decimal pomd = 0.00m;
            tbvpbap_nova.SetValue = pomd;
            labprocPromene_vpbap.Text = new decimal(0.00).ToString("0.00");

            labprucmp.Text = new decimal(0.00).ToString("0.00");
            labmpc_stara.Text = new decimal(0.00).ToString("0.00");
            decimal pomd2 = 0.00m;
            tbmpc_nova.SetValue = pomd2;
            labprocPromene_mpc.Text = new decimal(0.00).ToString("0.00");

            PomocnaVP = 0.00m;
            PomocnaMP = 0.00m;
            PomocnaNAC = 0.00m;
        }

        /// <summary>
        /// DesignMode depends on the control's Site, which is not yet assigned while the
        /// constructor runs, so the call made from the constructor passes this check.
        /// </summary>
        private void PostaviVrednosti()
        {
            if (!DesignMode)
            {
                AnulirajPolja();

                if (CurrentRow != null)
                {
                    // Layout is fixed before any value is shown; every column named below must
                    // exist in the row, or the DataRow indexer throws and the rest of the fill is
                    // skipped.
                    int tipCenovnika = ec.Convert2Int32(CurrentRow["tipCenovnika"].ToString());
                    SrediKontrole(tipCenovnika);

                    decimal nac_Nova = ec.Convert2Decimal(CurrentRow["nac_Nova"].ToString());
                    decimal nac_Stara = ec.Convert2Decimal(CurrentRow["nac_Stara"].ToString());

                    decimal prucpvp = ec.Convert2Decimal(CurrentRow["prucpvp"].ToString());
                    decimal vpbap_stara = ec.Convert2Decimal(CurrentRow["vpbap_stara"].ToString());
                    decimal vpbap_nova = ec.Convert2Decimal(CurrentRow["vpbap_nova"].ToString());
                    decimal procPromene_vpbap = ec.Convert2Decimal(CurrentRow["procPromene_vpbap"].ToString());

                    decimal prucmp = ec.Convert2Decimal(CurrentRow["prucmp"].ToString());
                    decimal mpc_stara = ec.Convert2Decimal(CurrentRow["mpc_stara"].ToString());
                    decimal mpc_nova = ec.Convert2Decimal(CurrentRow["mpc_nova"].ToString());
                    decimal procPromene_mpc = ec.Convert2Decimal(CurrentRow["procPromene_mpc"].ToString());

                    xFk_Podredjen = ec.Convert2Int32(CurrentRow["fk_Cenovnik"].ToString());
                    labNaziv.Text = CurrentRow["nazivCenovnika"].ToString();
                   
                    labnac_Nova.Text = nac_Nova.ToString("#0.00");
                    labnac_Stara.Text = nac_Stara.ToString("#0.00");

                    labprucpvp.Text = prucpvp.ToString("#0.00");
                    labvpbap_stara.Text = vpbap_stara.ToString("#0.00");
                    tbvpbap_nova.SetValue = vpbap_nova;
                    labprocPromene_vpbap.Text = procPromene_vpbap.ToString("#0.00");

                    labprucmp.Text = prucmp.ToString("#0.00");
                    labmpc_stara.Text = mpc_stara.ToString("#0.00");
                    tbmpc_nova.SetValue = mpc_nova;
                    labprocPromene_mpc.Text = procPromene_mpc.ToString("#0.00");


                    // Saved after the controls are filled so the handlers compare later edits with
                    // what the row held, not with what the user typed.
                    PomocnaVP = vpbap_nova;
                    PomocnaMP = mpc_nova;
                    PomocnaNAC = nac_Nova;
                    PPOR = ec.Convert2Decimal(CurrentRow["ppor"].ToString());
                }
            }
        }

        /// <summary>
        /// Type 0 shows both rows, type 1 only the wholesale row and type 2 only the retail row,
        /// each stretched to the full 41-pixel height. Any other value leaves the designer layout.
        /// Controls hidden here are never made visible again by this class.
        /// </summary>
        private void SrediKontrole(int tipCenovnika)
        {
            switch (tipCenovnika)
            {
                case 0:
                    {
                        Color pozadina = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
                        labprucpvp.Location = new System.Drawing.Point(313, 1);
                        labprucpvp.Size = new System.Drawing.Size(91, 20);
                        labprucpvp.BackColor = pozadina;
                        labprucmp.Location = new System.Drawing.Point(313, 22);
                        labprucmp.Size = new System.Drawing.Size(91, 20);
                        labvpbap_stara.Location = new System.Drawing.Point(405, 1);
                        labvpbap_stara.Size = new System.Drawing.Size(91, 20);
                        labvpbap_stara.BackColor = pozadina;
                        labmpc_stara.Location = new System.Drawing.Point(405, 22);
                        labmpc_stara.Size = new System.Drawing.Size(91, 20);
                        tbvpbap_nova.Location = new System.Drawing.Point(497, 4);
                        tbvpbap_nova.Size = new System.Drawing.Size(91, 14);
                        tbvpbap_nova.BackColor = pozadina;
                        tbvpbap_nova.BackColorTextBox = pozadina;
                        podlogaVP.Location = new System.Drawing.Point(497, 1);
                        podlogaVP.Size = new System.Drawing.Size(91, 20);
                        podlogaVP.BackColor = pozadina;
                        tbmpc_nova.Location = new System.Drawing.Point(497, 25);
                        tbmpc_nova.Size = new System.Drawing.Size(91, 14);
                        podlogaMP.Location = new System.Drawing.Point(497, 22);
                        podlogaMP.Size = new System.Drawing.Size(91, 20);
                        labprocPromene_vpbap.Location = new System.Drawing.Point(589, 1);
                        labprocPromene_vpbap.Size = new System.Drawing.Size(91, 20);
                        labprocPromene_vpbap.BackColor = pozadina;
                        labprocPromene_mpc.Location = new System.Drawing.Point(589, 22);
                        labprocPromene_mpc.Size = new System.Drawing.Size(91, 20);
                    }
                    break;
                // The retail controls are hidden and the wholesale ones are stretched, with the
                // text box moved to y 14 so it sits centred on its 41-pixel background.
                case 1:
                    {
                        Color pozadina = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(233)))));
                        labprucpvp.Location = new System.Drawing.Point(313, 1);
                        labprucpvp.Size = new System.Drawing.Size(91, 41);
                        labprucpvp.BackColor = System.Drawing.Color.White;
                        labprucmp.Visible = false;
                        labvpbap_stara.Location = new System.Drawing.Point(405, 1);
                        labvpbap_stara.Size = new System.Drawing.Size(91, 41);
                        labvpbap_stara.BackColor = System.Drawing.Color.White;
                        labmpc_stara.Visible = false;
                        tbvpbap_nova.Location = new System.Drawing.Point(497, 14);
                        tbvpbap_nova.Size = new System.Drawing.Size(91, 14);
                        tbvpbap_nova.BackColor = pozadina;
                        tbvpbap_nova.BackColorTextBox = pozadina;
                        podlogaVP.Location = new System.Drawing.Point(497, 1);
                        podlogaVP.Size = new System.Drawing.Size(91, 41);
                        podlogaVP.BackColor = pozadina;
                        tbmpc_nova.Visible = false;
                        podlogaMP.Visible = false;
                        labprocPromene_vpbap.Location = new System.Drawing.Point(589, 1);
                        labprocPromene_vpbap.Size = new System.Drawing.Size(91, 41);
                        labprocPromene_vpbap.BackColor = System.Drawing.Color.White;
                        labprocPromene_mpc.Visible = false;
                    }
                    break;
                // Mirror of type 1: the retail controls move up to y 1 and take the full height,
                // and their background colours are left as the designer set them.
                case 2:
                    {
                        labprucpvp.Visible = false;
                        labprucmp.Location = new System.Drawing.Point(313, 1);
                        labprucmp.Size = new System.Drawing.Size(91, 41);
                        labvpbap_stara.Visible = false;
                        labmpc_stara.Location = new System.Drawing.Point(405, 1);
                        labmpc_stara.Size = new System.Drawing.Size(91, 41);
                        tbvpbap_nova.Visible = false;
                        podlogaVP.Visible = false;
                        tbmpc_nova.Location = new System.Drawing.Point(497, 14);
                        tbmpc_nova.Size = new System.Drawing.Size(91, 14);
                        podlogaMP.Location = new System.Drawing.Point(497, 1);
                        podlogaMP.Size = new System.Drawing.Size(91, 41);
                        labprocPromene_vpbap.Visible=false;
                        labprocPromene_mpc.Location = new System.Drawing.Point(589, 1);
                        labprocPromene_mpc.Size = new System.Drawing.Size(91, 41);
                    }
                    break;
            }

            // Set for every type, including values the switch does not handle.
            toolTip1.SetToolTip(labZakljucaj, "Uklanjanje iz cenovnika\nZatvaranje cene");
        }
        #endregion Metode

        #region Dogadjanja

        /// <summary>
        /// With the old label at 100.00 and 120 entered, the change is 20 and the label shows
        /// 20.00; if the old label reads 0 the percent label is not touched. e.Cancel is never set,
        /// so a rejected value is replaced rather than keeping focus in the box.
        /// </summary>
        private void tbvpbap_nova_EpTextBoxBaseValidating(object sender, Util.EpEvents.EpTextBoxBaseCancelEventArgs e)
        {
            if (!DesignMode)
            {
                decimal vrednost = ec.Convert2Decimal(tbvpbap_nova.Value.ToString());
                if (vrednost > 0)
                {
                    decimal nabavnaVrednost = ec.Convert2Decimal(labvpbap_stara.Text.ToString());

                    if (nabavnaVrednost != 0)
                    {
                        decimal promena = vrednost - nabavnaVrednost;
                        decimal promenaProc = promena * 100 / nabavnaVrednost;
                        // Passes the quotient through a string and the converter again before
                        // formatting it to two decimals.
                        labprocPromene_vpbap.Text = ec.Convert2Decimal(promenaProc.ToString()).ToString("#0.00");
                    }
                }
                else
                {
                    Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(BazneKlase.BazneFunkcije.dajTextPoruke("889"));
                    // The percent label is not recomputed after this restore, but the pruc step
                    // below reads the restored value.
                    tbvpbap_nova.SetValue = PomocnaVP;
                }

                try
                {
                    vrednost = ec.Convert2Decimal(tbvpbap_nova.Value.ToString());

                    // E.g. nac 80 and a new value of 120 give (120 - 80) / 80 * 100 = 50.00.
                    decimal procPromenePRUC = (vrednost - PomocnaNAC) / PomocnaNAC * 100;
                    labprucpvp.Text = procPromenePRUC.ToString("#0.00");
                }
                catch { }
            }
        }

        /// <summary>
        /// Same flow as the wholesale handler, applied to the retail text box, its old-price label
        /// and PomocnaMP, with message "888" on rejection.
        /// </summary>
        private void tbmpc_nova_EpTextBoxBaseValidating(object sender, Util.EpEvents.EpTextBoxBaseCancelEventArgs e)
        {
            if (!DesignMode)
            {
                decimal vrednost = ec.Convert2Decimal(tbmpc_nova.Value.ToString());
                if (vrednost > 0)
                {
                    decimal nabavnaVrednost = ec.Convert2Decimal(labmpc_stara.Text.ToString());

                    if (nabavnaVrednost != 0)
                    {
                        decimal promena = vrednost - nabavnaVrednost;
                        decimal promenaProc = promena * 100 / nabavnaVrednost;
                        labprocPromene_mpc.Text = ec.Convert2Decimal(promenaProc.ToString()).ToString("#0.00");
                    }
                }
                else
                {
                    Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku(BazneKlase.BazneFunkcije.dajTextPoruke("888"));
                    tbmpc_nova.SetValue = PomocnaMP;
                }

                try
                {
                    vrednost = ec.Convert2Decimal(tbmpc_nova.Value.ToString());

                    // E.g. a value of 120 with PPOR 20 has 120*20/120 = 20 removed, leaving 100;
                    // with nac 80 that gives (100 - 80) / 80 * 100 = 25.00. A PPOR of -100 also
                    // divides by zero and is swallowed.
                    decimal procPromene = (vrednost - (vrednost * (PPOR / (PPOR + 100))) - PomocnaNAC) / PomocnaNAC * 100;
                    labprucmp.Text = procPromene.ToString("#0.00");
                }
                catch { }
            }
        }
        #endregion Dogadjanja

        /// <summary>
        /// All created in InitializeComponent; each podloga label is only the coloured background
        /// behind the borderless text box placed on it.
        /// </summary>
        private EpLabelaBase labprucpvp;
        private EpLabelaBase labvpbap_stara;
        private EpLabelaBase labmpc_stara;
        private EpLabelaBase labnac_Stara;
        private EpLabelaBase labprucmp;
        private EpLabelaBase labnac_Nova;
        private EpLabelaBase labNaziv;
        private EpTextBoxBase tbmpc_nova;
        private EpLabelaBase podlogaMP;
        private EpTextBoxBase tbvpbap_nova;
        private EpLabelaBase podlogaVP;
        private EpLabelaBase labprocPromene_mpc;
        private EpLabelaBase labprocPromene_vpbap;
        private EpColorCheckBox chkOk;
        private EpLabelaBase labZakljucaj;
        private ToolTip toolTip1;
        private IContainer components;
    }
}
