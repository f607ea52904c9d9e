using System.Collections;
using Albeno.DomenskiModel;
using Albeno.Systems;

namespace Albeno.Init
{
    /// <summary>
    /// Lexemes (texts by id) of the active language. None are loaded at start, so a lexeme not
    /// put in shows its id.
    /// </summary>
    public sealed class AktivniLeksemi
    {
        private static Hashtable leksemi = new Hashtable();

        private AktivniLeksemi()
        {
        }

        private static void UbaciLeksemu(long id, string naziv)
        {
            DomenskiObjekatNaziv leksema = new DomenskiObjekatNaziv();
            leksema.Id = id;
            leksema.Naziv = new Naziv(naziv);
            leksemi[id] = leksema;
        }
        public static DomenskiObjekatNaziv GetLeksemu(long id)
        {
            if (!leksemi.ContainsKey(id))
                UbaciLeksemu(id, id.ToString());
            return (DomenskiObjekatNaziv)leksemi[id];
        }
    }
}
