/*
 * Typed collection of EpStavka items over EpBaseCollection's List, with the same rules as
 * EpStStCollection. Add and AddRange stamp SelektovanaStavka with the item's zero-based position
 * at append time, and Insert stamps it with the given index.
 */
using System;
using System.Collections.Generic;
using AltaZo.Racun;

namespace AltaZo.Base.Kolekcije
{
    public class EpStavkeRacuna : EpBaseCollection
    {
        public new EpStavka Add(EpStavka value)
        {
            value.SelektovanaStavka = Count;
            List.Add(value);
            return value;
        }

        public new void AddRange(EpStavka[] values)
        {
            foreach (EpStavka value in values)
            {
                value.SelektovanaStavka = Count;
                Add(value);
            }
        }

        public void Remove(EpStavka value)
        {
            List.Remove(value);
        }

        public void Insert(int index, EpStavka value)
        {
            value.SelektovanaStavka = index;
            List.Insert(index, value);
        }

        public bool Contains(EpStavka value)
        {
            return (List.Contains(value));
        }

        /// <summary>
        /// The as cast returns null for an element that is not an EpStavka instead of throwing.
        /// </summary>
        public new EpStavka this[int index]
        {
            get { return List[index] as EpStavka; }
        }

        public int IndexOf(EpStavka value)
        {
            return (List.IndexOf(value));
        }
    }
}
