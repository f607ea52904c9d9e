using System.Collections;

namespace AltaZo.Base.Kolekcije
{
    /// <summary>
    /// Promena kolekcije: pozicija i objekat koji se dodaje ili uklanja.
    /// </summary>
    public delegate void CollectionChange(int index, object value);

    /// <summary>
    /// Osnova tipiziranih kolekcija: javlja dodavanje i uklanjanje stavke pre i posle promene.
    /// </summary>
    public abstract class EpBaseCollection : CollectionBase
    {
        public event CollectionChange Inserting;
        public event CollectionChange Inserted;
        public event CollectionChange Removing;
        public event CollectionChange Removed;

        public object this[int index]
        {
            get { return List[index]; }
        }

        protected override void OnInsert(int index, object value)
        {
            if (Inserting != null) Inserting(index, value);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            if (Inserted != null) Inserted(index, value);
        }

        protected override void OnRemove(int index, object value)
        {
            if (Removing != null) Removing(index, value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            if (Removed != null) Removed(index, value);
        }
    }
}
