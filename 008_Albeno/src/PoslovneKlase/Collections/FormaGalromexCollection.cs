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
        public FormaGalromex this[int index]
        {
            get { return (FormaGalromex)List[index]; }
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
