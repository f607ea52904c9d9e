using System.Collections;
using Albeno.DomenskiModel;

namespace Albeno.PoslovneKlase.Collections
{
    /// <summary>
    /// A collection of StavkaDokumenta objects.
    /// </summary>
    public class StavkaDokumentaCollection : CollectionBase
    {
        /// <summary>
        /// Only GetReadOnly sets this flag. Once it is set, adding, replacing, clearing and
        /// removing all throw NotSupportedException.
        /// </summary>
        private bool samoZaCitanje;

        public int Add(StavkaDokumenta item)
        {
            return List.Add(item);
        }
        public StavkaDokumenta this[int index]
        {
            get { return (StavkaDokumenta)List[index]; }
        }
        /// <summary>
        /// A copy of the collection that cannot be changed.
        /// </summary>
        public StavkaDokumentaCollection GetReadOnly()
        {
            StavkaDokumentaCollection kopija = new StavkaDokumentaCollection();
            foreach (StavkaDokumenta stavka in this)
                kopija.Add(stavka);
            // The flag is set after copying, because Add would otherwise be refused by OnValidate.
            // The copy holds the same line objects, so the lines themselves can still change.
            kopija.samoZaCitanje = true;
            return kopija;
        }
        /// <summary>
        /// The lines not reversed whose quantity is the given outgoing quantity.
        /// </summary>
        public StavkaDokumentaCollection GetIzlazneKolicine(decimal kolicinaIzlaz)
        {
            StavkaDokumentaCollection stavke = new StavkaDokumentaCollection();
            // Decimal equality is exact, and reversed lines are left out.
            foreach (StavkaDokumenta stavka in this)
                if (!stavka.JeStornirana && stavka.Kolicina == kolicinaIzlaz)
                    stavke.Add(stavka);
            return stavke;
        }
        protected override void OnValidate(object value)
        {
            // CollectionBase calls OnValidate on insert, set and remove, so this one check guards
            // all three.
            if (samoZaCitanje)
                throw new System.NotSupportedException("Kolekcija je samo za čitanje");
            base.OnValidate(value);
        }
        protected override void OnClear()
        {
            if (samoZaCitanje)
                throw new System.NotSupportedException("Kolekcija je samo za čitanje");
        }
        protected override void OnRemove(int index, object value)
        {
            if (samoZaCitanje)
                throw new System.NotSupportedException("Kolekcija je samo za čitanje");
        }
    }
}
