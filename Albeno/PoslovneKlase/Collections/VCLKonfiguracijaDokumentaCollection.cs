using System.Collections;
using Albeno.PoslovneKlase.Dokumenti;

namespace Albeno.PoslovneKlase.Collections
{
    /// <summary>
    /// A collection of VCLKonfiguracijaDokumenta objects.
    /// </summary>
    public class VCLKonfiguracijaDokumentaCollection : CollectionBase
    {
        public int Add(VCLKonfiguracijaDokumenta item)
        {
            return List.Add(item);
        }
        public VCLKonfiguracijaDokumenta this[int index]
        {
            // The index follows the order of addition. An index out of range throws
            // ArgumentOutOfRangeException.
            get { return (VCLKonfiguracijaDokumenta)List[index]; }
        }
    }
}
