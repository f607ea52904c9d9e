/*
 * Pairs an object key with an object display name for lookup lists, where ToString supplies the
 * text that is shown.
 */
namespace Albeno.Systems
{
    /// <summary>
    /// Klasa se koristi za prikaz u lookup-u
    /// </summary>
    public class KljucNaziv
    {
        private object kljuc;        
        private object naziv;

        public KljucNaziv()
        {
        }

        public KljucNaziv(object kljuc, object vrednost)
        {
            this.kljuc = kljuc;
            this.naziv = vrednost;
        }

        public object Kljuc
        {
            get { return kljuc; }
            set { kljuc = value; }
        }

        public object Naziv
        {
            get { return naziv; }
            set { naziv = value; }
        }

        public override string ToString()
        {
            // Calls Naziv.ToString(), so a null Naziv, as left by the parameterless constructor,
            // throws NullReferenceException.
            return this.Naziv.ToString();
        }
    }
}
