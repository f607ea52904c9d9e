using System.Collections;

namespace Albeno.PoslovneKlase.Collections
{
    /// <summary>
    /// A collection of Stampac objects.
    /// </summary>
    public class StampacCollection : CollectionBase
    {
        public int Add(Stampac item)
        {
            return List.Add(item);
        }
        public Stampac this[int index]
        {
            // This is a positional index. An out-of-range index throws
            // ArgumentOutOfRangeException.
            get { return (Stampac)List[index]; }
        }
    }
}
