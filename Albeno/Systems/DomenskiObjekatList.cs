using System.Collections;
using Albeno.DomenskiModel.Interfejsi;

namespace Albeno.Systems
{
    /// <summary>
    /// A list of domain objects read by a broker.
    /// </summary>
    public class DomenskiObjekatList : CollectionBase
    {
        public int Add(IDomenskiObjekat domenskiObjekat)
        {
            return List.Add(domenskiObjekat);
        }
        public IDomenskiObjekat this[int index]
        {
            get { return (IDomenskiObjekat)List[index]; }
        }
    }
}
