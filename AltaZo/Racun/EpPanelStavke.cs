/*
 * Shows the items of a bill as stacked EpStavka child controls under a three-column header, with
 * Up and Down arrow buttons on the right. The panel subscribes to the Inserting, Inserted,
 * Removing and Removed events of its EpStavkeRacuna collection. Inserts and removals through
 * StavkeRacuna therefore add or remove the child control, restack the rows 26 pixels apart and
 * move the selection. Selection lives in each item's EpSelected flag: SelektovanaStavka reads it
 * back, and StavkaSelect repaints the item and raises EpPanelStavkiCurrentStavkaChange. Key
 * presses and arrow clicks are forwarded to subscribers or to the selected item.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

using AltaZo.Base.Kolekcije;
using AltaZo.Racun;
using AltaZo.Util;
using AltaZo.Util.EpEvents;
using AltaZo.Util.EpEventHandlers;

namespace AltaZo.Racun
{
    /// <summary>
    /// Panel stavki.
    /// </summary>
    public class EpPanelStavke : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private EpButtonScrollBar EpDole;
        private EpButtonScrollBar EpGore;
        private System.Windows.Forms.Panel EpScrollBar;

        [Category("AlbeNo Events")]
        [Description("Validacija TextBox-a")]
        public event EpPanelStavkiCurrentStavkaChangeEventHandler EpPanelStavkiCurrentStavkaChange;
        /// <summary>
        /// Raises only when a handler is attached; the click and key raisers below follow the same
        /// pattern.
        /// </summary>
        protected virtual void OnEpPanelStavkiCurrentStavkaChange(EpPanelStavkiCurrentStavkaChangeEventArgs e)
        {
            if (EpPanelStavkiCurrentStavkaChange != null)
                EpPanelStavkiCurrentStavkaChange(this, e);

        }

        [Description("Validacija TextBox-a")]
        [Category("AlbeNo Events")]
        public event EpPanelStavkiStavkaClickEventHandler EpPanelStavkiStavkaClick;
        protected virtual void OnEpPanelStavkiStavkaClick(EpPanelStavkiStavkaClickEventArgs e)
        {
            if (EpPanelStavkiStavkaClick != null)
                EpPanelStavkiStavkaClick(this, e);
        }

        [Description("Validacija TextBox-a")]
        [Category("AlbeNo Events")]
        public event EpPanelStavkiStavkaKeyEventHandler EpPanelStavkiStavkaKeyDown;
        protected virtual void OnEpPanelStavkiStavkaKeyDown(EpPanelStavkiStavkaKeyEventArgs e)
        {
            if (EpPanelStavkiStavkaKeyDown != null)
                EpPanelStavkiStavkaKeyDown(this, e);
        }


        public virtual AltaZo.Base.Kolekcije.EpStavkeRacuna StavkeRacuna
        {
            get
            {
                return colStavke;
            }
        }
        /// <summary>
        /// Scans every item and returns the number of the last one with EpSelected set. It returns
        /// 0 when nothing is selected or the collection is empty, so callers that index with it get
        /// the first item, or an exception when the collection is empty.
        /// </summary>
        public int SelektovanaStavka
        {
            get
            {
                int ret = 0;
                foreach (EpStavka stavka in StavkeRacuna)
                    if (stavka.EpSelected)
                        ret = stavka.SelektovanaStavka;
                return ret;
            }
        }

        [Category("AlbeNo Properties")]
        [Description("Broj redova stavki koji su Visible")]
        [DefaultValue(10)]
        [System.ComponentModel.Browsable(true)]
        public int zRowVisible
        {
            get
            {
                return xRowVisible;
            }
            set
            {
                xRowVisible = value;
                // The 26 pixels added are for the header row, so 10 visible rows give a height of
                // 10 * 26 + 26 = 286. The field starts at 10, matching the designer default.
                this.Height = value * 26 + 26;
                // Keeps the down button 3 pixels above the bottom edge; with the default height of
                // 286 and a 24-pixel button, Top becomes 259.
                EpDole.Top = this.Height - 3 - EpDole.Height;
            }

        }


        EpStavkeRacuna colStavke = new EpStavkeRacuna();
        private System.ComponentModel.Container components = null;
        private int xRowVisible = 10;

        public EpPanelStavke()
        {
            // These handlers make every change made through StavkeRacuna also update Controls, row
            // positions and selection.
            colStavke.Inserting += new CollectionChange(OnInsertingStavka);
            colStavke.Inserted += new CollectionChange(OnInsertedStavka);
            colStavke.Removing += new CollectionChange(OnRemovingStavka);
            colStavke.Removed += new CollectionChange(OnRemovedStavka);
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

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.EpDole = new AltaZo.Racun.EpButtonScrollBar();
            this.EpGore = new AltaZo.Racun.EpButtonScrollBar();
            this.EpScrollBar = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(68)), ((System.Byte)(110)), ((System.Byte)(158)));
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(324, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 26);
            this.label3.TabIndex = 20;
            this.label3.Text = "Količina";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(68)), ((System.Byte)(110)), ((System.Byte)(158)));
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(84, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(239, 26);
            this.label2.TabIndex = 19;
            this.label2.Text = "Naziv artikla";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(68)), ((System.Byte)(110)), ((System.Byte)(158)));
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 26);
            this.label1.TabIndex = 18;
            this.label1.Text = "Šifra";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EpDole
            // 
            this.EpDole.BackColor = System.Drawing.Color.WhiteSmoke;
            this.EpDole.DefColor = false;
            this.EpDole.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EpDole.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.EpDole.ForeColor = System.Drawing.Color.Black;
            this.EpDole.Location = new System.Drawing.Point(418, 261);
            this.EpDole.mojDefColor = System.Drawing.Color.WhiteSmoke;
            this.EpDole.mojDefForeColor = System.Drawing.Color.Black;
            this.EpDole.Name = "EpDole";
            this.EpDole.pBojaOkvira = System.Drawing.Color.WhiteSmoke;
            this.EpDole.pIdLexeme = 0;
            this.EpDole.pImageIndex = 4;
            this.EpDole.pKojiRpt = null;
            this.EpDole.pKoristimFlatStyle = false;
            this.EpDole.Size = new System.Drawing.Size(24, 24);
            this.EpDole.TabIndex = 16;
            this.EpDole.TabStop = false;
            this.EpDole.Click += new System.EventHandler(this.EpDole_Click);
            // 
            // EpGore
            // 
            this.EpGore.BackColor = System.Drawing.Color.WhiteSmoke;
            this.EpGore.DefColor = false;
            this.EpGore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EpGore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.EpGore.ForeColor = System.Drawing.Color.Black;
            this.EpGore.Location = new System.Drawing.Point(418, 2);
            this.EpGore.mojDefColor = System.Drawing.Color.WhiteSmoke;
            this.EpGore.mojDefForeColor = System.Drawing.Color.Black;
            this.EpGore.Name = "EpGore";
            this.EpGore.pBojaOkvira = System.Drawing.Color.WhiteSmoke;
            this.EpGore.pIdLexeme = 0;
            this.EpGore.pImageIndex = 3;
            this.EpGore.pKojiRpt = null;
            this.EpGore.pKoristimFlatStyle = false;
            this.EpGore.Size = new System.Drawing.Size(24, 24);
            this.EpGore.TabIndex = 15;
            this.EpGore.TabStop = false;
            this.EpGore.Click += new System.EventHandler(this.EpGore_Click);
            // 
            // EpScrollBar
            // 
            this.EpScrollBar.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
            this.EpScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.EpScrollBar.Location = new System.Drawing.Point(417, 0);
            this.EpScrollBar.Name = "EpScrollBar";
            this.EpScrollBar.Size = new System.Drawing.Size(28, 286);
            this.EpScrollBar.TabIndex = 17;
            // 
            // EpPanelStavke
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		this.label3,
																		this.label2,
																		this.label1,
																		this.EpDole,
																		this.EpGore,
																		this.EpScrollBar});
            this.Name = "EpPanelStavke";
            this.Size = new System.Drawing.Size(445, 286);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// index is the removed item's old position. If it was the last item (index == Count), the
        /// new last item is selected; if that item sits above y = 26, all rows shift down by 26 to
        /// bring it back below the header. Otherwise every remaining item is renumbered to its
        /// position, rows from index on move up by 26, and the item now at index is selected.
        /// Example: removing item 2 of 5 leaves 4 items, moves items 2 and 3 up, and selects item
        /// 2.
        /// </summary>
        protected virtual void OnRemovedStavka(int index, object value)
        {
            try
            {
                if (index == StavkeRacuna.Count)
                {
                    if (StavkeRacuna[index - 1].Top < 26)
                    {
                        for (int i = 0; i <= Convert.ToInt32(StavkeRacuna.Count) - 1; i++)
                            StavkeRacuna[i].Top += 26;
                    }
                    StavkeRacuna[index - 1].EpSelected = true;
                    StavkaSelect(StavkeRacuna[index - 1]);
                }
                else
                {
                    for (int i = 0; i <= Convert.ToInt32(StavkeRacuna.Count) - 1; i++)
                    {
                        StavkeRacuna[i].SelektovanaStavka = i;
                        StavkeRacuna[i].ListaId = i;
                        StavkeRacuna[i].Invalidate();
                        if (i >= index)
                        {
                            StavkeRacuna[i].Top -= 26;
                            if (i == index)
                            {
                                StavkeRacuna[i].EpSelected = true;
                                StavkaSelect(StavkeRacuna[i]);
                            }
                        }
                    }
                }
            }
            catch
            {
                // When the last item is removed, index and Count are both 0, so indexing at -1
                // throws and lands here; subscribers then get a null item with number -1.
                if (StavkeRacuna.Count == 0)
                {
                    EpPanelStavkiCurrentStavkaChangeEventArgs e = new EpPanelStavkiCurrentStavkaChangeEventArgs(null, -1);
                    OnEpPanelStavkiCurrentStavkaChange(e);
                    MessageBox.Show("Nema podataka za brisanje");

                }
            }
        }

        protected virtual void OnRemovingStavka(int index, object value)
        {
            try
            {
                // Takes the control off the panel while the item is still in the collection; any
                // failure is ignored.
                this.Controls.Remove((EpStavka)value);
            }
            catch { }
        }

        /// <summary>
        /// First clears the current selection; the try absorbs the failure when there is nothing to
        /// clear. The new item is then numbered by its insertion index, marked selected and
        /// announced before it is added to Controls and before Inserted gives it a position.
        /// </summary>
        protected virtual void OnInsertingStavka(int index, object value)
        {
            try
            {
                EpStavka xSelektovanaStavka = StavkeRacuna[SelektovanaStavka];
                xSelektovanaStavka.EpSelected = false;
                xSelektovanaStavka.meOfarbaj(xSelektovanaStavka.gr, xSelektovanaStavka.EpSelected);
                xSelektovanaStavka.Invalidate();
            }
            catch
            { }

            ((EpStavka)value).SelektovanaStavka = index;
            ((EpStavka)value).ListaId = index;
            ((EpStavka)value).EpSelected = true;
            StavkaSelect((EpStavka)value);

            this.Controls.Add((EpStavka)value);
        }
        protected virtual void OnInsertedStavka(int index, object value)
        {
            int xTopStavke = 0;
            try
            {
                // Places the new row 26 below the previous one; for index 0, index - 1 is -1, so
                // the lookup throws and the row goes just below the header at 26.
                xTopStavke = StavkeRacuna[Convert.ToInt32(index - 1)].Top + 26;
            }
            catch
            {
                xTopStavke = 0 * 26 + 26;
            }
            ((EpStavka)value).Location = new System.Drawing.Point(0, xTopStavke);
            ((EpStavka)value).Invalidate();


            // Once the new item's number reaches zRowVisible, all rows are restacked from the
            // bottom up. Example: with 10 visible rows (height 286) and 11 items, item 10 lands at
            // 260 and item 0 at 0.
            if (((EpStavka)value).SelektovanaStavka >= zRowVisible)
            {
                int xTopStavke1 = this.Height - 26;
                for (int i = StavkeRacuna.Count - 1; i >= 0; i--)
                {
                    StavkeRacuna[i].Top = xTopStavke1;
                    xTopStavke1 -= 26;
                }
            }
        }
        /// <summary>
        /// Unlike the insertion path this has no try, so on an empty collection the indexing
        /// exception reaches the caller.
        /// </summary>
        public void StavkaUnselect()
        {
            EpStavka xSelektovanaStavka = StavkeRacuna[SelektovanaStavka];
            xSelektovanaStavka.EpSelected = false;
            xSelektovanaStavka.meOfarbaj(xSelektovanaStavka.gr, xSelektovanaStavka.EpSelected);
            xSelektovanaStavka.Invalidate();
        }

        /// <summary>
        /// Only repaints as selected and raises the change event; callers set EpSelected
        /// themselves.
        /// </summary>
        public void StavkaSelect(EpStavka oStavka)
        {
            oStavka.meOfarbaj(oStavka.gr, true);
            oStavka.Invalidate();

            EpPanelStavkiCurrentStavkaChangeEventArgs ev = new EpPanelStavkiCurrentStavkaChangeEventArgs(oStavka, oStavka.SelektovanaStavka);
            OnEpPanelStavkiCurrentStavkaChange(ev);
        }

        public void StavkaClick(object sender, EpPanelStavkiStavkaClickEventArgs e)
        {
            OnEpPanelStavkiStavkaClick(e);
        }

        public void StavkaKeyDown(EpPanelStavkiStavkaKeyEventArgs e)
        {
            OnEpPanelStavkiStavkaKeyDown(e);
            // Subscribers see the key before it is handled here. Enter does nothing at this point.
            // Delete removes the item only when MozeBrisanje is true, which runs the Removing and
            // Removed handlers; failures are ignored.
            switch (e.key)
            {
                case Keys.Enter:
                    break;
                case Keys.Delete:
                    if (e.MozeBrisanje == true)
                    {
                        try
                        {
                            StavkeRacuna.Remove(e.stavka);
                        }
                        catch { }

                    }
                    break;
            }
        }

        private void EpDole_Click(object sender, System.EventArgs e)
        {
            // The arrow buttons do not move rows themselves; they hand a Down key to the selected
            // item's OnScrollBarClick. The Count check avoids indexing an empty collection.
            if (StavkeRacuna.Count > 0)
                StavkeRacuna[SelektovanaStavka].OnScrollBarClick(StavkeRacuna[SelektovanaStavka], new KeyEventArgs(Keys.Down));
        }

        private void EpGore_Click(object sender, System.EventArgs e)
        {
            // Same as the down button, but passes an Up key.
            if (StavkeRacuna.Count > 0)
                StavkeRacuna[SelektovanaStavka].OnScrollBarClick(StavkeRacuna[SelektovanaStavka], new KeyEventArgs(Keys.Up));
        }
    }
}
