using System.Drawing;

namespace AltaZo.Kalkulacija
{
    /// <summary>
    /// Polje elementa koji se ne prikazuje: stoji van vidnog dela panela, nema unosa, ali drzi
    /// iznos elementa i ucestvuje u racunu (EpJava).
    /// </summary>
    public class PoljeKontraRacun : KalElementObject
    {
        public PoljeKontraRacun(KalElement oKalEl, int index, int nTop, int nLeft)
        {
            KalkEl = oKalEl;
            EpKalkElIndex = index;
            Location = new Point(nLeft, nTop);
            TabStop = false;
            if (KalkEl != null)
            {
                Name = KalkEl.SkrNazivFk_St_43;
                KalkEl.EpKalElNow.EpKomePripadam = this;
            }
        }
    }
}
