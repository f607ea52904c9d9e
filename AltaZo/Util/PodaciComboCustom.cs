/*
 * A typed list of ComboCustomPodatak items stored in EpBaseCollection's List, with a
 * ParametriZaVratiRSTabela object that the constructor creates. Items record their position
 * through SelektovaniCboCustomPodatak: Add, AddRange and AddSve write the current Count into each
 * item before appending it, and Insert writes the given index. AddSve turns each row of a
 * DataRowCollection into an item and then appends one empty item at the end. GetComboCustomPodatak
 * searches the list in order by Fk_Podatak.
 */
using System;
using Albeno.Windows.Controls;
using System.Data;
using AltaZo.Base.Kolekcije;




namespace AltaZo.Util
{
    public class PodaciComboCustom : EpBaseCollection
    {
        /// <summary>
        /// Ova promenljiva je objekat u koji treba da se prosledi sta treba da sadrbi upit
        /// </summary>
        public ParametriZaVratiRSTabela SetParametara
        {
        get
        {
        return xSetParametara;
        }
        }

        private ParametriZaVratiRSTabela xSetParametara = null;

        public PodaciComboCustom()
        {
            xSetParametara = new ParametriZaVratiRSTabela();
        }

        #region Add Metode

        public ComboCustomPodatak Add(ComboCustomPodatak value)
        {
            // Count before the append equals the new item's index; for example, adding to a list
            // of 3 gives position 3.
            value.SelektovaniCboCustomPodatak = Count;

            List.Add(value);

            return value;
        }

        public void AddSve(DataRowCollection drc)
        {
            if (drc != null)
            {
                try
                {
                    foreach (DataRow drr in drc)
                    {
                        ComboCustomPodatak ccp = new ComboCustomPodatak();
                        ccp.SetComboCustomPodatak(drr);
                        ccp.SelektovaniCboCustomPodatak = this.Count;
                        
                        this.Add(ccp);
                    }

                    // This extra item is built from a null row, so it has PK_ID zero and an empty
                    // Naziv and the list ends with a blank choice; for an empty row collection it
                    // is the only item added.
                    ComboCustomPodatak ccp1 = new ComboCustomPodatak();
                    ccp1.SetComboCustomPodatak(null);
                    ccp1.SelektovaniCboCustomPodatak = this.Count;
                    this.Add(ccp1);
                }
                catch
                {

                }
            }
        }


        public void AddRange(ComboCustomPodatak[] values)
        {
            foreach (ComboCustomPodatak tmp in values)
            {
                tmp.SelektovaniCboCustomPodatak = this.Count;

                this.Add(tmp);
            }
        }

        #endregion

        #region Remove, Insert, Contains, IndexOf

        public void Remove(ComboCustomPodatak value)
        {
            List.Remove(value);
        }

        /// <summary>
        /// Only the inserted item's position is written; items already at or after index keep their
        /// stored positions.
        /// </summary>
        public void Insert(int index, ComboCustomPodatak value)
        {
            value.SelektovaniCboCustomPodatak = index;
            List.Insert(index, value);
        }

        public Boolean Contains(ComboCustomPodatak value)
        {
            return (List.Contains(value));
        }

        #endregion

        #region Indexers

        public ComboCustomPodatak this[int index]
        {
            get
            {
                return List[index] as ComboCustomPodatak;
            }
        }

        public int IndexOf(ComboCustomPodatak value)
        {
            return (List.IndexOf(value));
        }

        #endregion

        #region Pretrage

        /// <summary>
        /// Returns the first item whose PK_ID matches, or null. The trailing blank item from AddSve
        /// has PK_ID zero, so a search for zero can return it unless a real row with that key comes
        /// before it.
        /// </summary>
        public ComboCustomPodatak GetComboCustomPodatak(int pkIdComboCustomPodatak)
        {
            foreach (ComboCustomPodatak tmp in this.List)
            {
                if (tmp.Fk_Podatak == pkIdComboCustomPodatak)
                {
                    return tmp;
                }
            }

            return null;
        }

        #endregion
    }
}
