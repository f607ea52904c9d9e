/*
 * Holds a code in two string fields, SifraAlfa and StaraSifra, and displays SifraAlfa as its text.
 */
namespace Albeno.DomenskiModel.Systems
{
    public class DopunskaSifra
    {
        private string sifraAlfa;
        private string staraSifra;

        public DopunskaSifra()
        { }

        public DopunskaSifra(string sifra)
        {
            // Both fields start with the same value, so StaraSifra keeps the starting code after
            // SifraAlfa is later changed.
            this.sifraAlfa = sifra;
            this.staraSifra = sifra;
        }

        public string SifraAlfa
        {
            get { return sifraAlfa; }
            set { sifraAlfa = value; }
        }

        public string StaraSifra
        {
            get { return staraSifra; }
            set { staraSifra = value; }
        }

        public override string ToString()
        {
            return this.SifraAlfa;
        }
    }
}
