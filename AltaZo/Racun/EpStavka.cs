using System.Drawing;
using System.Windows.Forms;
using AltaZo.Util.EpEvents;

namespace AltaZo.Racun
{
    /// <summary>
    /// Jedan red (stavka racuna) u EpPanelStavke, visok 26 piksela. Klik bira red, strelice gore i
    /// dole prelaze na susedni red (kao dugmad panela), ostali tasteri idu panelu.
    /// </summary>
    public class EpStavka : UserControl
    {
        public bool EpSelected;
        public int SelektovanaStavka;
        public int ListaId;
        public bool MozeBrisanje = true;
        /// <summary>
        /// This is set on each paint and passed on to meOfarbaj, which does not read it. It can be
        /// null before the first paint.
        /// </summary>
        public Graphics gr;

        public EpStavka()
        {
            // The height matches the 26-pixel row step the panel uses when stacking rows.
            Height = 26;
            Width = 420;
        }

        private EpPanelStavke Panel
        {
            // This is null until the panel adds the row to its Controls.
            get { return Parent as EpPanelStavke; }
        }

        /// <summary>Boji pozadinu reda kao izabranu ili obicnu.</summary>
        public void meOfarbaj(Graphics g, bool selektovana)
        {
            BackColor = selektovana ? SystemColors.Highlight : SystemColors.Window;
            ForeColor = selektovana ? SystemColors.HighlightText : SystemColors.WindowText;
        }

        /// <summary>Strelica gore ili dole: bira prethodni ili sledeci red i pomera redove da bude vidljiv.</summary>
        public void OnScrollBarClick(EpStavka stavka, KeyEventArgs e)
        {
            EpPanelStavke panel = stavka.Panel;
            if (panel == null) return;
            int novi = stavka.SelektovanaStavka + (e.KeyCode == Keys.Down ? 1 : e.KeyCode == Keys.Up ? -1 : 0);
            // Up on the first row, Down on the last row, or any other key leaves the selection
            // unchanged.
            if (novi == stavka.SelektovanaStavka || novi < 0 || novi >= panel.StavkeRacuna.Count) return;
            // The current selection is cleared while SelektovanaStavka still points at it.
            panel.StavkaUnselect();
            EpStavka sledeca = panel.StavkeRacuna[novi];
            // All rows shift one row height to bring the target into view: down when it is under
            // the header, up when it is past the bottom.
            int pomak = sledeca.Top < 26 ? 26 : sledeca.Bottom > panel.Height ? -26 : 0;
            if (pomak != 0)
                foreach (EpStavka s in panel.StavkeRacuna) s.Top += pomak;
            sledeca.EpSelected = true;
            panel.StavkaSelect(sledeca);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            gr = e.Graphics;
            base.OnPaint(e);
        }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            EpPanelStavke panel = Panel;
            if (panel == null) return;
            // The previous row is unselected only when switching rows. Clicking the selected row
            // again still raises the change event.
            if (!EpSelected && panel.StavkeRacuna.Count > 0) panel.StavkaUnselect();
            EpSelected = true;
            panel.StavkaSelect(this);
            panel.StavkaClick(this, new EpPanelStavkiStavkaClickEventArgs(this));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Arrow keys are handled here and never reach the panel's key event.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                OnScrollBarClick(this, e);
            else if (Panel != null)
                Panel.StavkaKeyDown(new EpPanelStavkiStavkaKeyEventArgs(e.KeyCode, this, MozeBrisanje));
        }
    }
}
