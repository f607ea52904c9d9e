using System.Windows.Forms;
using BazneKlase;
using BibliotekaKlasa;

namespace AltaZo.Kontrole
{
    /// <summary>
    /// Padajuca lista u izgledu aplikacije (font i boje liste iz Setuj); pImageIndex je slika
    /// dugmeta liste u traci ScrollCaptions.bmp. Sa KoristimpZakljucajNas ne prima tastere dok je
    /// forma zakljucana (Class1.pZakljucajNas).
    /// </summary>
    public class EpCombo : ComboBox
    {
        public EpCombo()
        {
            Font = Setuj.pFontCombo;
            BackColor = Setuj.pBackColorCombo;
            ForeColor = Setuj.pForeColorCombo;
        }

        public int pImageIndex { get; set; } = 4;
        public int pKojiSamRedniBrojIUParametra { get; set; }
        public bool KoristimpZakljucajNas { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (KoristimpZakljucajNas && Class1.pZakljucajNas)
            {
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }
    }
}
