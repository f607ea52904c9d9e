using System.Windows.Forms;

namespace BibliotekaKlasa
{
    /// <summary>
    /// Zajednicko stanje kontrola za unos: globalno zakljucavanje i poslednji pritisnut taster.
    /// </summary>
    public static class Class1
    {
        /// <summary>
        /// Kada je true, kontrole za unos su zakljucane (samo citanje).
        /// </summary>
        public static bool pZakljucajNas = false;

        public static Keys LastKey = Keys.None;

        /// <summary>
        /// Staticne stavke konfiguracije, po sifri stavke.
        /// </summary>
        public static readonly StaticneStavkeKonfiguracije StaticneStavkeKolekcija = new StaticneStavkeKonfiguracije();

        /// <summary>
        /// Pozicija (od 1) n-tog pojavljivanja find u s; 0 ako ga nema ili je n manje od 1.
        /// </summary>
        public static int At(string find, string s, int occurrence)
        {
            int pozicija = -1;
            for (int i = 0; i < occurrence; i++)
            {
                pozicija = s.IndexOf(find, pozicija + 1, System.StringComparison.Ordinal);
                if (pozicija < 0) return 0;
            }
            return occurrence < 1 ? 0 : pozicija + 1;
        }

        /// <summary>
        /// Kada je true, forma je u rezimu kontrole dugmica: celije satnice (EpEvidencijaRada) propustaju
        /// poruke misa.
        /// </summary>
        public static bool pKontrolaDugmica = false;

        /// <summary>
        /// Namespace (i biblioteka) formi aplikacije koje se startuju po nazivu (BazneFunkcije.bfStartujFormu).
        /// </summary>
        public static string pFormaNamespace = "Albeno";
    }

    /// <summary>
    /// Vrednosti staticnih stavki konfiguracije (s_StaticneStavkeKonfiguracija) kao tekst.
    /// </summary>
    public class StaticneStavkeKonfiguracije
    {
        public string GetVrednostPodatakByID(int stavkaID)
        {
            return BazneKlase.BazneFunkcije.GetStaticneStavkeKonfiguracijaPodatakString(stavkaID);
        }
    }
}
