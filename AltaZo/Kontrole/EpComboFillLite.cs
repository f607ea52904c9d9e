using System.Windows.Forms;
using BibliotekaKlasa;

namespace AltaZo.Kontrole
{
    /// <summary>
    /// Laka padajuca lista koju puni njen korisnik: stanje za renderer (XZenlaRix_*), labela koja
    /// ide uz nju, i Enter koji prelazi na sledecu kontrolu (KoristimEnterZaPrelazNaSledecu).
    /// </summary>
    public class EpComboFillLite : EpCombo
    {
        public Label XAssociatedLabel { get; set; }
        public ZenlaRix_ControlState XZenlaRix_ControlState { get; set; } = ZenlaRix_ControlState.Enabled;
        public ZenlaRix_InputState XZenlaRix_InputState { get; set; } = ZenlaRix_InputState.Enabled;
        public ZenlaRix_LocationOfImage XZenlaRix_LocationOfImage { get; set; } = ZenlaRix_LocationOfImage.IspredTeksta;
        public bool KoristimEnterZaPrelazNaSledecu { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Return && KoristimEnterZaPrelazNaSledecu && TopLevelControl != null)
                TopLevelControl.SelectNextControl(this, true, true, true, true);
        }
    }
}
