using System;
using Albeno.DomenskiModel.Interfejsi;

namespace Albeno.DomenskiModel
{
    /// <summary>
    /// Base of the domain objects. A new object has Id -1 until it is stored; the changed mark
    /// tells the brokers which objects must be written again.
    /// </summary>
    public abstract class DomenskiObjekat : IDomenskiObjekat
    {
        private long id = -1;
        /// <summary>
        /// Sifra starts at -1 like Id, and only its setter changes it.
        /// </summary>
        private long sifra = -1;
        private bool jeMaterijalizovan;
        private short neaktivan;
        private DateTime datumInsert;
        private DateTime datumUpdate;
        private IOsoba korisnikInsert;
        private IOsoba korisnikUpdate;
        private bool jeIzmenjen;

        public virtual long Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual long Sifra
        {
            get { return sifra; }
            set { sifra = value; }
        }
        public bool JeMaterijalizovan
        {
            get { return jeMaterijalizovan; }
            set { jeMaterijalizovan = value; }
        }
        public short Neaktivan
        {
            get { return neaktivan; }
            set { neaktivan = value; }
        }
        public DateTime DatumInsert
        {
            get { return datumInsert; }
            set { datumInsert = value; }
        }
        public DateTime DatumUpdate
        {
            get { return datumUpdate; }
            set { datumUpdate = value; }
        }
        public IOsoba KorisnikInsert
        {
            get { return korisnikInsert; }
            set { korisnikInsert = value; }
        }
        public IOsoba KorisnikUpdate
        {
            get { return korisnikUpdate; }
            set { korisnikUpdate = value; }
        }
        /// <summary>
        /// Callers cannot set this; the property setters never touch it, so code that changes a
        /// value must call OznaciMenjan itself, and OznaciCist clears it again.
        /// </summary>
        public bool JeIzmenjen
        {
            get { return jeIzmenjen; }
        }
        public void OznaciMenjan()
        {
            jeIzmenjen = true;
        }
        public void OznaciCist()
        {
            jeIzmenjen = false;
        }
    }
}
