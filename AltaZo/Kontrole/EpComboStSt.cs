using System.Windows.Forms;
using AltaZo.Base.Kolekcije;

namespace AltaZo.Kontrole
{
    /// <summary>
    /// Lista stavki staticke tabele IdStaticneTabele (DajStaticneStavke.Napuni, na jeziku sesije);
    /// SelektovanaStavkaPodaci je izabrana stavka.
    /// </summary>
    public class EpComboStSt : EpCombo
    {
        private int idStaticneTabele;
        private bool zabraniPristup;
        private EpStStCollection stavke = new EpStStCollection();

        public int IdStaticneTabele
        {
            get { return idStaticneTabele; }
            set
            {
                idStaticneTabele = value;
                // Every assignment clears the list and the selection and then refills it. Zero, a
                // negative id, or design mode leaves the list empty.
                Items.Clear();
                stavke = value > 0 && !DesignMode ? DajStaticneStavke.Napuni(value) : new EpStStCollection();
                foreach (EpStaticnaStavka s in stavke)
                    Items.Add(s.Naziv_Stavke);
            }
        }

        /// <summary>Izabrana stavka, ili prazna stavka kada nista nije izabrano.</summary>
        public EpStaticnaStavka SelektovanaStavkaPodaci
        {
            // An index outside stavke, for example after Items is changed directly, gives a new
            // empty stavka, never null.
            get { return SelectedIndex >= 0 && SelectedIndex < stavke.Count ? stavke[SelectedIndex] : new EpStaticnaStavka(); }
        }

        /// <summary>Bira stavku sa datim Fk_stat_Stavke (nijednu ako je nema).</summary>
        public void SetSelectedItem(int fk_stat_Stavke)
        {
            int index = -1;
            // There is no break, so with duplicate keys the last match wins. No match gives -1,
            // which clears the selection.
            for (int i = 0; i < stavke.Count; i++)
                if (stavke[i].Fk_stat_Stavke == fk_stat_Stavke)
                    index = i;
            SelectedIndex = index;
        }

        public bool pUnosObavezan { get; set; }

        public bool pZabraniPristup
        {
            get { return zabraniPristup; }
            set
            {
                // Enabled changes only when the value changes. Setting Enabled directly elsewhere
                // is not reflected back here.
                if (zabraniPristup == value)
                    return;
                zabraniPristup = value;
                Enabled = !value;
            }
        }
    }
}
