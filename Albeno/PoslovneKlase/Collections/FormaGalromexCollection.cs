using System.Collections;

namespace Albeno.PoslovneKlase.Collections
{
    /// <summary>
    /// A collection of FormaGalromex objects.
    /// </summary>
    public class FormaGalromexCollection : CollectionBase
    {
        public int Add(FormaGalromex item)
        {
            return List.Add(item);
        }
        /// <summary>
        /// The form with the given id (forma_id), or null.
        /// </summary>
        public FormaGalromex this[int formaID]
        {
            get
            {
                foreach (FormaGalromex forma in this)
                    if (forma.Id == formaID)
                        return forma;
                return null;
            }
        }
        /// <summary>
        /// The form with the given name (case ignored), or null.
        /// </summary>
        public FormaGalromex NadjiPoNazivu(string naziv)
        {
            foreach (FormaGalromex forma in this)
                if (string.Compare(forma.Naziv, naziv, true) == 0)
                    return forma;
            return null;
        }
    }
}
