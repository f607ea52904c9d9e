namespace AltaZo.Kalkulacija
{
    /// <summary>
    /// Holds one calculation entry: the owning KalElementObject, a quantity, a rate, and two
    /// price/value pairs (Gl and Sp), all stored without cross-checks between them.
    /// </summary>
    public class EpKalElNow
    {
        public KalElementObject EpKomePripadam { get { return xKomePripadam; } set { xKomePripadam = value; } }
        public decimal EpKolicinaArtikla { get { return xKolicinaArtikla; } set { xKolicinaArtikla = value; } }
        public decimal EpKurs { get { return xKurs; } set { xKurs = value; } }
        /// <summary>
        /// Any price from -0.01 to 0.01 inclusive is stored as 0, so 0.005m reads back as 0 while
        /// 0.011m stays; no other setter rounds.
        /// </summary>
        public decimal EpGlCena { get { return xGlCena; } set { xGlCena = value; if (xGlCena >= -0.01m && xGlCena <= 0.01m) { xGlCena = 0; } } }
        public decimal EpGlVrednost { get { return xGlVrednost; } set { xGlVrednost = value; } }
        public decimal EpSpCena { get { return xSpCena; } set { xSpCena = value; } }
        public decimal EpSpVrednost { get { return xSpVrednost; } set { xSpVrednost = value; } }

        KalElementObject xKomePripadam = null;
        decimal xKolicinaArtikla = 0;
        decimal xKurs = 0;
        /// <summary>
        /// The 0.00000000m literals keep eight decimal places, so an untouched value prints as
        /// "0.00000000".
        /// </summary>
        decimal xGlCena = 0.00000000m, xGlVrednost = 0.00000000m;
        decimal xSpCena = 0.00000000m, xSpVrednost = 0.00000000m;
    }
}
