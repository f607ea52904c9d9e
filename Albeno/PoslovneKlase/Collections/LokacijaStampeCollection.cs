using System.Collections;

namespace Albeno.PoslovneKlase.Collections
{
    /// <summary>
    /// A collection of LokacijaStampe objects.
    /// </summary>
    public class LokacijaStampeCollection : CollectionBase
    {
        public int Add(LokacijaStampe item)
        {
            return List.Add(item);
        }
        public LokacijaStampe this[int index]
        {
            // This is a positional index. An index out of range throws
            // ArgumentOutOfRangeException.
            get { return (LokacijaStampe)List[index]; }
        }
    }
}
