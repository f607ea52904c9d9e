/*
 * Shows one article row (code, unit, name) with its minimum, maximum and, when configured, optimal
 * stock quantities, lets the user edit them, and reports saves and selections to the host through
 * the EpMinMaxKolicinaRedKontrola event. The host passes a DataRow to SetSlogMMKTekuciSlog. That
 * row becomes CurrRow and is copied into the nested MinMaxKolTekuciSlog snapshot, and SetValues
 * pushes the snapshot into the edit boxes and into the read-only labels under them. Saving, by the
 * button or by Enter on it, either writes the edited quantities back into CurrRow (single entry)
 * or only raises the event (mass entry, toggled by chkMasovniUpis). Whether the optimal-quantity
 * controls appear depends on configuration item 3580, read through EpUnosOptimalnihKolicina; when
 * it is off, FormatControls applies a narrower layout once, in the constructor.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AltaZo.Kontrole;
using AltaZo.Base;
using static AltaZo.Util.Static;
using AltaZo.Util.EpStatic;
using BazneKlase;
using BibliotekaKlasa;
using AltaZo.Util.EpEvents;
using AltaZo.Util.EpEventHandlers;
using AltaZo.Util;

namespace AltaZo.Misc
{
    public partial class EpMinMaxKolicinaArtiklaRedUnos : System.Windows.Forms.UserControl
    {
        #region Private Data

        /// <summary>
        /// Snapshot of the row last passed to SetSlogMMKTekuciSlog. It is created once in the
        /// constructor, after that only refilled, and sent as the payload of every event this
        /// control raises. It is not refreshed on save, so it keeps the values loaded before
        /// editing.
        /// </summary>
        public MinMaxKolTekuciSlog EpMinMaxKolTS;
        /// <summary>
        /// The live row being edited, held by reference, so saves write into the caller's table. It
        /// is null until a row is set, and while it is null a save does nothing.
        /// </summary>
        private System.Data.DataRow CurrRow = null;
        private EpConvert ec = new EpConvert();

        #endregion

        #region Class Declaration

        /// <summary>
        /// Read-only copy of one article row. Its fields change only through SetMMKTekuciSlog,
        /// which always resets them first.
        /// </summary>
        public class MinMaxKolTekuciSlog
        {
            #region Private Data

            private int xFk_Artikal = 0;
            private int xSifra_Artikal = 0;
            private string xNaziv_Artikal = string.Empty;
            private string xJME = string.Empty;
            private decimal xMinZalihe = 0.0m;
            private decimal xMaxZalihe = 0.0m;
            private decimal xOptZalihe = 0.0m;
            private bool xZaUpis = false;
            private EpConvert ec = new EpConvert();

            #endregion
            #region Constructor
			//*************************************************************
			//*************************************************************
			//*************************************************************
            public MinMaxKolTekuciSlog()
            {
            }
            /// <summary>
            /// Puts every field back to zero, empty or false, so a new load never inherits values
            /// from the previous row.
            /// </summary>
            private void AnulirajMMKTekuciSlog()
            {
                xFk_Artikal = 0;
                xSifra_Artikal = 0;
                xNaziv_Artikal = string.Empty;
                xJME= string.Empty;
                xMinZalihe = 0.0m;
                xMaxZalihe = 0.0m;
                xOptZalihe = 0.0m;
                xZaUpis = false;
            }

            public void SetMMKTekuciSlog(DataRow dr)
            {
                // Reset comes first: a null row leaves the snapshot empty, so the control shows
                // code 0, an empty name and 0.000 quantities.
                AnulirajMMKTekuciSlog();
                if (dr != null)
                {
                    // Fields are filled in the order listed. If a column is missing or a
                    // conversion throws, the exception is swallowed and the fields from that point
                    // on keep their reset values. For example, a row without "OptZalihe" still
                    // loads the code, name, unit, minimum and maximum, while OptZalihe stays 0 and
                    // ZaUpis stays false.
                    try
                    {
                        // Columns are read by name, so the row must come from a table that has
                        // Fk_Artikal, Sifra_Artikal, Naziv_Artikal, JME, MinZalihe, MaxZalihe,
                        // OptZalihe and ZaUpis.
                        xFk_Artikal = ec.Convert2Int32(dr["Fk_Artikal"].ToString());
                        xSifra_Artikal = ec.Convert2Int32(dr["Sifra_Artikal"].ToString());
                        xNaziv_Artikal = dr["Naziv_Artikal"].ToString();
                        xJME = dr["JME"].ToString();
                        xMinZalihe = ec.Convert2Decimal(dr["MinZalihe"].ToString());
                        xMaxZalihe = ec.Convert2Decimal(dr["MaxZalihe"].ToString());
                        xOptZalihe = ec.Convert2Decimal(dr["OptZalihe"].ToString());
                        xZaUpis = ec.Convert2Boolean(dr["ZaUpis"].ToString());
                    }
                    catch { }
                }
            }

            #endregion
            #region Public Properties

			//*************************************************************
			//*************************************************************
			//*************************************************************
            public int Fk_Artikal
            {
                get{return xFk_Artikal;}
            }
			//*************************************************************
			//*************************************************************
			//*************************************************************
            public int Sifra_Artikal
            {
                get { return xSifra_Artikal; }
            }
			//*************************************************************
			//*************************************************************
			//*************************************************************
            public string Naziv_Artikal
            {
                get { return xNaziv_Artikal; }
            }
			//*************************************************************
			//*************************************************************
			//*************************************************************
            public string JME
            {
                get { return xJME; }
            }
			//*************************************************************
			//*************************************************************
			//*************************************************************
            public decimal MinZalihe
            {
                get { return xMinZalihe; }
            }
			//*************************************************************
			//*************************************************************
			//*************************************************************
            public decimal MaxZalihe
            {
                get { return xMaxZalihe; }
            }
			//*************************************************************
			//*************************************************************
			//*************************************************************
            public decimal OptZalihe
            {
                get { return xOptZalihe; }
            }
			//*************************************************************
			//*************************************************************
			//*************************************************************
            public bool ZaUpis
            {
                get { return xZaUpis; }
            }

            #endregion
        }

        #endregion


        #region Events Declaration

        /// <summary>
        /// Raised on save, on a change of the mass-entry check box and on the "S V I" button. The
        /// args carry a flag, the EpMinMaxKolTS snapshot and an AkcijeCenovnikRedUnos value that
        /// names which of these happened.
        /// </summary>
        public event EpMinMaxKolicinaRedEventHandler EpMinMaxKolicinaRedKontrola;

		//*************************************************************
		//*************************************************************
		//*************************************************************
        [Category("EpPolje AlbeNo Events")]
        [Description("")]
        protected virtual void OnEpMinMaxKolicinaRedKontrola(EpMinMaxKolicinaRedEventArgs e)
        {
            // With no subscriber the call is skipped, so the control still works and simply
            // reports nothing.
            if (EpMinMaxKolicinaRedKontrola != null) EpMinMaxKolicinaRedKontrola(this, e);
        }

        #endregion
        #region Konstruktori
		//*************************************************************
		//*************************************************************
		//*************************************************************
        public EpMinMaxKolicinaArtiklaRedUnos()
        {
            // The controls must exist before the block below, since SetValues and FormatControls
            // write to them.
            InitializeComponent();

			//*************************************************************
			//*************************************************************
			//*************************************************************
            if (!DesignMode)
            {
                // The snapshot is created and reset with no row, so SetValues can fill every box
                // with zeros and empty text before the host supplies a row.
                EpMinMaxKolTS = new MinMaxKolTekuciSlog();
                EpMinMaxKolTS.SetMMKTekuciSlog(null);

                SetValues();
                SetToolTips();
                // FormatControls runs only here, so the layout chosen from the configuration value
                // at construction time stays for the life of the control.
                FormatControls();
            }
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// True only when configuration item 3580 reads exactly 1; any other value hides the
        /// optimal-quantity column. The value is read again on every access, so SetMasovniUnos and
        /// SetCenovnikPrava see the current setting, while the layout keeps the setting it had at
        /// construction.
        /// </summary>
        public bool EpUnosOptimalnihKolicina
        {
            get
            {
                return BazneFunkcije.GetStaticneStavkeKonfiguracijaPodatakInt(3580) == 1 ? true : false;
            }
        }

        #endregion
        #region Metodi

		//*************************************************************
		//*************************************************************
		//*************************************************************
        private void FormatControls()
        {
            // With the flag on, the Designer layout already holds three 111-pixel columns (minimum
            // at x 546, optimal at 658, maximum at 770), so nothing changes. With it off, the
            // optimal column is removed: the product block widens from 544 to 656, minimum moves
            // to x 658 and maximum stays at 770. Each panel narrows from 335 to 224 pixels, which
            // is two 111-pixel columns with a 1-pixel gap.
            if (!EpUnosOptimalnihKolicina)
            {
                this.zagOC.Size = new Size(881, 52);

                    this.epLabelaBase9.Location = new Point(770, 1);
                    this.epLabelaBase9.Size = new Size(111, 50);

                    this.epLabelaBase4.Location = new Point(658, 1);
                    this.epLabelaBase4.Size = new Size(111, 50);

                    this.labPodaciArtikal.Location = new Point(1, 1);
                    this.labPodaciArtikal.Size = new Size(656, 50);

                this.panel1.Location = new Point(658, 51);
                this.panel1.Size = new Size(224, 21);

                    this.tbPcND.Location = new Point(0, 1);
                    this.tbPcND.Size = new Size(111, 19);

                    this.tbPcPdvND.Location = new Point(112, 1);
                    this.tbPcPdvND.Size = new Size(111, 19);

                this.panPredlogKalkulacije.Location = new Point(658, 71);
                this.panPredlogKalkulacije.Size = new Size(224, 33);

                    this.tbpuE.Location = new Point(654, 48);
                    this.tbpuE.Size = new Size(37,14);

                    this.tbpuD.Location = new Point(614, 48);
                    this.tbpuD.Size = new Size(37, 14);

                    this.tbpuC.Location = new Point(574, 48);
                    this.tbpuC.Size = new Size(37, 14);

                    this.tbpuA.Location = new Point(494, 48);
                    this.tbpuA.Size = new Size(37, 14);

                    this.tbpuB.Location = new Point(534, 48);
                    this.tbpuB.Size = new Size(37, 14);

                    // Inside the panel the maximum box takes the x 112 slot that the optimal box
                    // had, directly after the minimum box at x 0.
                    this.tbMaxKolUpis.Location = new Point(112, 10);
                    this.tbMaxKolUpis.Size = new Size(109, 13);

                    this.tbMaxKolUpisRO.Location = new Point(112, 1);
                    this.tbMaxKolUpisRO.Size = new Size(111, 31);

                    this.tbMinKolUpis.Location = new Point(0, 10);
                    this.tbMinKolUpis.Size = new Size(109, 13);

                    this.tbMinKolUpisRO.Location = new Point(0, 1);
                    this.tbMinKolUpisRO.Size = new Size(111, 31);

                // The hidden image buttons, the mass-entry check box and the select-all panel
                // shift right to follow the product block's wider right edge.
                this.epImageButton2.Location = new Point(633, 128);
                this.epImageButton2.Size = new Size(22, 20);

                this.epImageButton1.Location = new Point(633, 104);
                this.epImageButton1.Size = new Size(22, 20);

                this.panIDArtikal.Location = new Point(1, 51);
                this.panIDArtikal.Size = new Size(656, 53);

                    this.labJMEArtikla.Location = new Point(261, 1);
                    this.labJMEArtikla.Size = new Size(86, 19);

                    this.labNAzivArtikla.Location = new Point(0, 21);
                    this.labNAzivArtikla.Size = new Size(678, 31);

                    this.labSifraArtikla.Location = new Point(87, 1);
                    this.labSifraArtikla.Size = new Size(86, 19);

                    this.epLabelaBase1.Location = new Point(348, 1);
                    this.epLabelaBase1.Size = new Size(308, 20);

                    this.labJME.Location = new Point(174, 1);
                    this.labJME.Size = new Size(86, 19);

                    this.labSifra.Location = new Point(0, 1);
                    this.labSifra.Size = new Size(86, 19);

                this.chkMinZal.Location = new Point(48, 2);
                this.chkMinZal.Size = new Size(16, 16);

                // Without the optimal radio button, the maximum button moves from x 272 to x 160.
                // That keeps the same 48-pixel offset into its 111-pixel slot that chkMinZal has
                // in the first slot.
                this.chkMaxZal.Location = new Point(160, 2);
                this.chkMaxZal.Size = new Size(16, 16);

                    this.chkMinZalLabela.Location = new Point(0, 1);
                    this.chkMinZalLabela.Size = new Size(111, 19);

                    this.chkMaxZalLabela.Location = new Point(112, 1);
                    this.chkMaxZalLabela.Size = new Size(111, 19); 

                this.panMasovniUnos.Location = new Point(658, 151);
                this.panMasovniUnos.Size = new Size(224, 21);

                this.butSacuvajUpis.Location = new Point(881, 0);
                this.butSacuvajUpis.Size = new Size(22, 104);

                this.chkMasovniUpis.Location = new Point(526, 35);
                this.chkMasovniUpis.Size = new Size(128, 14);

                    this.chkOznaciSve.Location = new Point(11, 29);
                    this.chkOznaciSve.Size = new Size(17, 17);

                    this.butOznaciSve.Location = new Point(0, 2);
                    this.butOznaciSve.Size = new Size(35, 17);

                this.panelCekirajSve.Location = new Point(621, 52);
                this.panelCekirajSve.Size = new Size(36, 47);

                this.tbPcTV.Location = new Point(0, 1);
                this.tbPcTV.Size = new Size(111, 19);

                this.tbPcPdvTV.Location = new Point(112, 1);
                this.tbPcPdvTV.Size = new Size(111, 19);

                this.panTekucaMMKTekuciSlog.Location = new Point(328, 152);
                this.panTekucaMMKTekuciSlog.Size = new Size(224, 21);

                // Height drops from 195 to 112 pixels.
                this.Size = new Size(903, 112);

                // The optimal-quantity controls are parked at (2000, 2000), outside the
                // 903-pixel-wide control, and are also hidden and disabled, so they neither draw
                // nor take clicks.
                this.tbPcND_OPT.Location = new Point(2000, 2000);
                this.labOptKolCaption.Location = new Point(2000, 2000);
                this.tbOptKolUpis.Location = new Point(2000, 2000);
                this.tbOptKolUpisRO.Location = new Point(2000, 2000);
                // Chained assignments run right to left, so every property in a chain gets false.
                // TabIndex 1000 puts the edit box and the radio button after every visible control
                // in tab order.
                this.tbPcND_OPT.Visible = this.tbPcND_OPT.Enabled = false;
                this.labOptKolCaption.Visible = this.labOptKolCaption.Enabled = false;
                this.tbOptKolUpis.Visible = this.tbOptKolUpis.Enabled = this.tbOptKolUpis.TabStop = false;
                this.tbOptKolUpis.TabIndex = 1000;
                this.tbOptKolUpisRO.Visible = this.tbOptKolUpisRO.Enabled = false;
                this.chkOptZal.Location = new Point(2000, 2000);
                this.chkOptZal.Visible = chkOptZal.Enabled = chkOptZal.TabStop = false;
                this.chkOptZal.TabIndex = 1000;
                this.chkOptZalLabela.Location = new Point(2000, 2000);
                this.tbPcTV_OPT.Location = new Point(2000, 2000);
            }
        }

		//*************************************************************
		//*************************************************************
		//*************************************************************
        private void SetToolTips()
        {
            // ShowAlways lets the tooltips appear even when the form holding the control is not
            // active.
            if (!DesignMode)
            {
                toolTip1.ShowAlways = true;
                toolTip1.Active = true;
            }
        }

		//*************************************************************
		//*************************************************************
		//*************************************************************
        private void SetCenovnikPrava(bool PravoAzuriranja)
        {
            // Starts from the no-rights state: radio buttons hidden; edit boxes locked, hidden and
            // out of the tab order; read-only labels cream. Only then does it grant access, so
            // either argument ends in a fully defined state whatever was set before.
            this.chkMinZal.Visible = false;
            this.chkMaxZal.Visible = false;
            this.chkOptZal.Visible = false;

            this.tbMinKolUpis.pZabraniPristup = true;
            this.tbMaxKolUpis.pZabraniPristup = true;
            this.tbOptKolUpis.pZabraniPristup = true;

            this.tbMinKolUpis.TabStop = false;
            this.tbMaxKolUpis.TabStop = false;
            this.tbOptKolUpis.TabStop = false;

            this.tbMinKolUpis.Visible = false;
            this.tbMaxKolUpis.Visible = false;
            this.tbOptKolUpis.Visible = false;

            this.tbMinKolUpisRO.BackColor = EpARGB.EpKrem;
            this.tbMaxKolUpisRO.BackColor = EpARGB.EpKrem;
            this.tbOptKolUpisRO.BackColor = EpARGB.EpKrem;

            this.chkMinZalLabela.BackColor = EpARGB.EpSeeGreen;
            this.chkMaxZalLabela.BackColor = EpARGB.EpSeeGreen;
            this.chkOptZalLabela.BackColor = EpARGB.EpSeeGreen;

            // With update rights, minimum and maximum always become editable, while every
            // optimal-quantity control follows EpUnosOptimalnihKolicina.
            if (PravoAzuriranja)
            {
                this.chkMinZal.Visible = true;
                this.chkMaxZal.Visible = true;
                this.chkOptZal.Visible = EpUnosOptimalnihKolicina;

                this.tbMinKolUpis.pZabraniPristup = false;
                this.tbMaxKolUpis.pZabraniPristup = false;
                this.tbOptKolUpis.pZabraniPristup = !EpUnosOptimalnihKolicina;

                this.tbMinKolUpis.TabStop = true;
                this.tbMaxKolUpis.TabStop = true;
                this.tbOptKolUpis.TabStop = EpUnosOptimalnihKolicina;

                this.tbMinKolUpis.Visible = true;
                this.tbMaxKolUpis.Visible = true;
                this.tbOptKolUpis.Visible = EpUnosOptimalnihKolicina;

                this.tbMinKolUpisRO.BackColor = Color.FromArgb(255, 255, 255);
                this.tbMaxKolUpisRO.BackColor = Color.FromArgb(255, 255, 255);
                this.tbOptKolUpisRO.BackColor = Color.FromArgb(255, 255, 255);
            }

            // Each read-only label lies behind its edit box. When the box is visible, the label's
            // text colour equals its background so its text disappears; otherwise the text is
            // black. For example, with rights the label is white on white, and without rights it
            // is black on cream. Visible reads false while any parent is hidden, so a call made
            // before the control is shown gives black text.
            this.tbMinKolUpisRO.ForeColor = tbMinKolUpis.Visible ? this.tbMinKolUpisRO.BackColor : Color.Black;
            this.tbMaxKolUpisRO.ForeColor = tbMaxKolUpis.Visible ? this.tbMaxKolUpisRO.BackColor : Color.Black;
            this.tbOptKolUpisRO.ForeColor = tbOptKolUpis.Visible ? this.tbOptKolUpisRO.BackColor : Color.Black;
        }

		//*************************************************************
		//*************************************************************
		//*************************************************************
        public void SetMasovniUnos(bool MasovniUnos)
        {
            // Switches the radio-button strip for mass entry on or off. It is called from the
            // check-box handler and is also public for the host.
            if (!DesignMode)
            {
                // The strip moves to the x of the minimum column (546 with the optimal column, 658
                // without). Its y is 51 when on, covering the row that holds panel1, or 184 when
                // off, where it is also hidden.
                this.panMasovniUnos.Location = new Point(EpUnosOptimalnihKolicina ? 546 : 658, MasovniUnos == true ? 51 : 184);
                // Every switch clears the radio buttons, so a selection never survives a mode
                // change. The three are RadioButtons in the same panel, so clicking one unchecks
                // the others and at most one of MinZalDa, MaxZalDa and OptZalDa is true.
                this.chkMinZal.Visible = this.chkMinZal.Enabled = MasovniUnos; this.chkMinZal.Checked = false;
                this.chkMaxZal.Visible = this.chkMaxZal.Enabled = MasovniUnos; this.chkMaxZal.Checked = false;
                // With the optimal column off, chkOptZal is left hidden and disabled, as
                // FormatControls set it.
                if (EpUnosOptimalnihKolicina)
                {
                    this.chkOptZal.Visible = this.chkOptZal.Enabled = MasovniUnos; this.chkOptZal.Checked = false;
                }
                this.chkMinZalLabela.BackColor = EpARGB.EpSeeGreen;
                this.chkMaxZalLabela.BackColor = EpARGB.EpSeeGreen;
                this.chkOptZalLabela.BackColor = EpARGB.EpSeeGreen;
                this.panMasovniUnos.Visible =MasovniUnos;
            }
		}

		//*************************************************************
		//*************************************************************
		//*************************************************************
        public void SetSlogMMKTekuciSlog(System.Data.DataRow dr)
        {
            // A null row clears CurrRow and empties the snapshot, so the display shows zeros and a
            // later save does nothing. A non-null row becomes the edit target.
            if (!DesignMode)
            {
                CurrRow = null;
                if (dr != null)
                {
                    CurrRow = dr;
                }
                EpMinMaxKolTS.SetMMKTekuciSlog(CurrRow);
                SetValues();
            }
        }

		//*************************************************************
		//*************************************************************
		//*************************************************************
        private void SetValues()
        {
            // Each quantity is written twice: as the value of its edit box and as the text of the
            // read-only label under it. The label format "#0.000" gives three decimals, so 12.5
            // shows as "12.500" and 0.25 as "0.250", using the current culture's decimal
            // separator.
            if (!DesignMode)
            {
                this.labSifraArtikla.Text = EpMinMaxKolTS.Sifra_Artikal.ToString();
                this.labJMEArtikla.Text = EpMinMaxKolTS.JME.ToString();
                this.labNAzivArtikla.Text = EpMinMaxKolTS.Naziv_Artikal;

                this.tbMinKolUpis.SetValue = EpMinMaxKolTS.MinZalihe;
                this.tbMinKolUpisRO.Text = EpMinMaxKolTS.MinZalihe.ToString("#0.000");
                this.tbMaxKolUpis.SetValue = EpMinMaxKolTS.MaxZalihe;
                this.tbMaxKolUpisRO.Text = EpMinMaxKolTS.MaxZalihe.ToString("#0.000");
                this.tbOptKolUpis.SetValue = EpMinMaxKolTS.OptZalihe;
                this.tbOptKolUpisRO.Text = EpMinMaxKolTS.OptZalihe.ToString("#0.000");
            }
		}

		//*************************************************************
		//*************************************************************
		//*************************************************************
        private void UpdateSlogKalkulacijeLokalno()
        {
            // Does nothing until a row has been set.
            if (!DesignMode)
            {
                if (CurrRow != null)
                {
                    try
                    {
                        // Single entry: the three edited values go into the row, then
                        // AcceptChanges marks the row Unchanged, so the table does not list it as
                        // modified.
                        if (!this.ChkMasovniUpisDaLiTrue)
                        {
                            CurrRow["MinZalihe"] = ec.Convert2Decimal(tbMinKolUpis.Value.ToString());
                            CurrRow["MaxZalihe"] = ec.Convert2Decimal(tbMaxKolUpis.Value.ToString());
                            CurrRow["OptZalihe"] = ec.Convert2Decimal(tbOptKolUpis.Value.ToString());
                            CurrRow.AcceptChanges();

                            // The args carry EpMinMaxKolTS, which still holds the values loaded
                            // with the row, not the edited ones. The new values are in CurrRow or
                            // can be read through MinimalneZalihe and the related properties.
                            OnEpMinMaxKolicinaRedKontrola(new EpMinMaxKolicinaRedEventArgs(true, EpMinMaxKolTS, AkcijeCenovnikRedUnos.PojedinacniUnos));
                        }
                        else
                        {
                            // Mass entry leaves the row untouched and only raises MasovniUnos. The
                            // host can read the typed quantities and the chosen radio button
                            // through the public properties.
                            OnEpMinMaxKolicinaRedKontrola(new EpMinMaxKolicinaRedEventArgs(true, EpMinMaxKolTS, AkcijeCenovnikRedUnos.MasovniUnos));
                        }

                        // Focus returns to the minimum box for the next entry. An exception in any
                        // earlier step is swallowed and skips this too. Focus then stays where it
                        // was, and if the failure came while writing, the row is left partly
                        // updated and not accepted.
                        this.ActiveControl = tbMinKolUpis;
                        this.ActiveControl.Focus();
                        this.ActiveControl.Select();
                    }
                    catch { }
                }
            }
        }

		//*************************************************************
		//*************************************************************
		//*************************************************************
        private void butSacuvajUpis_Click(object sender, EventArgs e)
        {
            UpdateSlogKalkulacijeLokalno();
        }

		//*************************************************************
		//*************************************************************
		//*************************************************************
        public bool ChkMasovniUpisDaLiTrue
        {
            // Wraps the mass-entry check box's state; UpdateSlogKalkulacijeLokalno reads it to
            // choose between single and mass saving.
            get
            {
                return this.chkMasovniUpis.DaLiTrue;
            }
            set
            {
                this.chkMasovniUpis.DaLiTrue = value;
            }
        }

		//*************************************************************
		//*************************************************************
		//*************************************************************
        public bool ChkMasovniUpisEnabled
        {
            get
            {
                return this.chkMasovniUpis.Enabled;
            }
            set
            {
                this.chkMasovniUpis.Enabled = value;
            }
        }

		//*************************************************************
		//*************************************************************
		//*************************************************************
        public decimal MinimalneZalihe
        {
            // Read live from the edit box on each access, so it reflects what the user has typed,
            // not the snapshot.
            get
            {
                return ec.Convert2Decimal(tbMinKolUpis.Value.ToString());
            }
        }

		//*************************************************************
		//*************************************************************
		//*************************************************************
        public decimal MaximalneZalihe
        {
            get
            {
                return ec.Convert2Decimal(tbMaxKolUpis.Value.ToString());
            }
        }

		//*************************************************************
		//*************************************************************
		//*************************************************************
        public decimal OptimalneZalihe
        {
            get
            {
                return ec.Convert2Decimal(tbOptKolUpis.Value.ToString());
            }
        }

		//*************************************************************
		//*************************************************************
		//*************************************************************
        public bool MinZalDa
        {
            // True only after the user picks this button while mass entry is on; SetMasovniUnos
            // resets it to false.
            get
            {
                return this.chkMinZal.Checked;
            }
        }

		//*************************************************************
		//*************************************************************
		//*************************************************************
        public bool MaxZalDa
        {
            get
            {
                return this.chkMaxZal.Checked;
            }
        }

		//*************************************************************
		//*************************************************************
		//*************************************************************
        public bool OptZalDa
        {
            get
            {
                return this.chkOptZal.Checked;
            }
        }

		//*************************************************************
		//*************************************************************
		//*************************************************************
        private void Valid4All(object sender, EpTextBoxBaseCancelEventArgs e)
        {
            // Handles validation for all three edit boxes. It reads the three current values and
            // writes them back to the boxes and to the read-only labels, so each label mirrors its
            // box once the user leaves it. It never changes e, so it does not keep the user in the
            // box.
            if (!DesignMode)
            {
                decimal MinZalihe = 0.000m;
                decimal MaxZalihe = 0.000m;
                decimal OptZalihe = 0.000m;

                EpTextBoxBase tb = (EpTextBoxBase)sender;
                // The handler is wired only to the three boxes named here, and it relies on the
                // sender's Name matching one of them to load the values.
                switch (tb.Name)
                {
                    case "tbMinKolUpis":
                        MinZalihe = ec.Convert2Decimal(tbMinKolUpis.Value.ToString());
                        MaxZalihe = ec.Convert2Decimal(tbMaxKolUpis.Value.ToString());
                        OptZalihe = ec.Convert2Decimal(tbOptKolUpis.Value.ToString());
                        break;
                    case "tbMaxKolUpis":
                        MinZalihe = ec.Convert2Decimal(tbMinKolUpis.Value.ToString());
                        MaxZalihe = ec.Convert2Decimal(tbMaxKolUpis.Value.ToString());
                        OptZalihe = ec.Convert2Decimal(tbOptKolUpis.Value.ToString());
                        break;
                    case "tbOptKolUpis":
                        MinZalihe = ec.Convert2Decimal(tbMinKolUpis.Value.ToString());
                        MaxZalihe = ec.Convert2Decimal(tbMaxKolUpis.Value.ToString());
                        OptZalihe = ec.Convert2Decimal(tbOptKolUpis.Value.ToString());
                        break;
                }

                this.tbMinKolUpis.SetValue = MinZalihe;
                this.tbMinKolUpisRO.Text = MinZalihe.ToString("#0.000");
                this.tbMaxKolUpis.SetValue = MaxZalihe;
                this.tbMaxKolUpisRO.Text = MaxZalihe.ToString("#0.000");
                this.tbOptKolUpis.SetValue = OptZalihe;
                this.tbOptKolUpisRO.Text = OptZalihe.ToString("#0.000");
            }
        }

		//*************************************************************
		//*************************************************************
		//*************************************************************
        private void butSacuvajUpis_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the focused save button takes the same path as a mouse click.
            if (e.KeyChar == (char)Keys.Enter)
            {
                this.butSacuvajUpis.PerformClick();
            }
        }

        private void chkMasovniUpis_EpCheckBoxCheckedChange(object sender, EpCheckBoxEventArgs e)
        {
            if (!DesignMode)
            {
                // In mass mode the save button takes the colour the Designer gives the radio
                // buttons, and otherwise it goes back to pale yellow. Then the strip is shown or
                // hidden, and the host is told with CheckBoxMasovniUnos.
                this.butSacuvajUpis.BackColor = chkMasovniUpis.DaLiTrue == true ? Color.FromArgb(109, 206, 180) : Color.FromArgb(255, 255, 192);
                SetMasovniUnos(chkMasovniUpis.DaLiTrue);
                OnEpMinMaxKolicinaRedKontrola(new EpMinMaxKolicinaRedEventArgs(true, EpMinMaxKolTS, AkcijeCenovnikRedUnos.CheckBoxMasovniUnos));
            }
        }

        private void butOznaciSve_Click(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Unlike the other events, the flag here is the state of chkOznaciSve, so the host
                // learns whether the select-all box is ticked.
                OnEpMinMaxKolicinaRedKontrola(new EpMinMaxKolicinaRedEventArgs(chkOznaciSve.DaLiTrue, EpMinMaxKolTS, AkcijeCenovnikRedUnos.OznaciSve));
            }
        }

        #endregion
    }
}
