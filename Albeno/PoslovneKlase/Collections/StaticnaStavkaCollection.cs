using System.Collections;

namespace Albeno.PoslovneKlase.Collections
{
    /// <summary>
    /// A collection of StaticnaStavka objects.
    /// </summary>
    public class StaticnaStavkaCollection : CollectionBase
    {
        public int Add(StaticnaStavka item)
        {
            return List.Add(item);
        }
        public StaticnaStavka this[int index]
        {
            // This is a positional index. An index out of range throws
            // ArgumentOutOfRangeException.
            get { return (StaticnaStavka)List[index]; }
        }
    }
}
