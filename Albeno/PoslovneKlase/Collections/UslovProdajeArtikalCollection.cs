using System.Collections;
using Albeno.PoslovnaLogika.Ogranicenja;

namespace Albeno.PoslovneKlase.Collections
{
    /// <summary>
    /// A collection of UslovProdajeArtikal objects.
    /// </summary>
    public class UslovProdajeArtikalCollection : CollectionBase
    {
        public int Add(UslovProdajeArtikal item)
        {
            return List.Add(item);
        }
        public UslovProdajeArtikal this[int index]
        {
            // This is a positional index. The cast also returns UslovProdajeArtikalAkcijski items,
            // which derive from this type.
            get { return (UslovProdajeArtikal)List[index]; }
        }
    }
}
