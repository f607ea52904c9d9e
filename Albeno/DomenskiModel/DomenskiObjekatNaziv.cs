using Albeno.DomenskiModel.Interfejsi;
using Albeno.Systems;
using Albeno.PoslovneKlase;

namespace Albeno.DomenskiModel
{
    /// <summary>
    /// A domain object with a name.
    /// </summary>
    public class DomenskiObjekatNaziv : DomenskiObjekat, IDomenskiObjekatNaziv
    {
        /// <summary>
        /// Starts with a new Naziv, so naziv is null only after the setter is given null.
        /// </summary>
        private Naziv naziv = new Naziv();

        public Naziv Naziv
        {
            get { return naziv; }
            set { naziv = value; }
        }
        public override string ToString()
        {
            // A null name gives an empty string rather than an exception.
            return naziv == null ? string.Empty : naziv.Originalni;
        }
    }
}
