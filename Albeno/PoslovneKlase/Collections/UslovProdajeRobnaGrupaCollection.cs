using System.Collections;
using Albeno.PoslovnaLogika.Ogranicenja;

namespace Albeno.PoslovneKlase.Collections
{
    /// <summary>
    /// A collection of UslovProdajeRobnaGrupa objects.
    /// </summary>
    public class UslovProdajeRobnaGrupaCollection : CollectionBase
    {
        public int Add(UslovProdajeRobnaGrupa item)
        {
            return List.Add(item);
        }
        public UslovProdajeRobnaGrupa this[int index]
        {
            // This is a positional index. The cast also returns UslovProdajeRobnaGrupaAkcijski
            // items, which derive from this type.
            get { return (UslovProdajeRobnaGrupa)List[index]; }
        }
    }
}
