using System;

namespace AltaZo.Misc
{
	/// <summary>
	/// Collection of AtcArtikal
	/// </summary>
	public class AtcCollection : AltaZo.Base.Kolekcije.EpBaseCollection
	{
		/// <summary>
		/// Adds an AtcArtikal to the collection
		/// </summary>
		/// <param name="value">AtcArtikal to be added</param>
		public AtcArtikal Add(AtcArtikal value)
		{
			// SelektovanaStavka is set to the position the item will take, since it is appended at
			// index Count. Later removals or inserts do not renumber the other items.
			value.SelektovanaStavka = this.Count;
			this.List.Add(value);
			return value;
		}
		
		/// <summary>
		/// Adds a range of AtcArtikal items to the collection
		/// </summary>
		/// <param name="values">An array of AtcArtikal items</param>
		public void AddRange(AtcArtikal[] values)
		{
			foreach(AtcArtikal item in values)
			{
				// Add sets SelektovanaStavka again to the same value, so this assignment has no
				// further effect.
				item.SelektovanaStavka = this.Count;
				this.Add(item);
			}
		}
		
		/// <summary>
		/// Removes an AtcArtikal from the collection
		/// </summary>
		/// <param name="value">AtcArtikal to be removed</param>
		public void Remove(AtcArtikal value)
		{
			// Items after the removed one keep their old SelektovanaStavka, which then runs one
			// higher than their real index.
			this.List.Remove(value);
		}

		/// <summary>
		/// Inserts an AtcArtikal into the collection at a specified index
		/// </summary>
		/// <param name="index">index to insert the AtcArtikal into</param>
		/// <param name="value">AtcArtikal to insert</param>
		public void Insert(int index, AtcArtikal value)
		{
			// Only the inserted item gets its index. Items after it shift by one in the list but
			// keep their old SelektovanaStavka.
			value.SelektovanaStavka = index;
			this.List.Insert(index, value);
		}
		
		/// <summary>
		/// Determines if an AtcArtikal is in the collection
		/// </summary>
		/// <param name="value">AtcArtikal to check for</param>
		public bool Contains(AtcArtikal value)
		{
			return List.Contains(value);
		}

		/// <summary>
		/// Retrieves an AtcArtikal at a given index
		/// </summary>
		public AtcArtikal this[int index]
		{
			get
			{
				// Using "as" returns null if the stored object is not an AtcArtikal. An index out
				// of range still throws.
				return this.List[index] as AtcArtikal;
			}
		}
		
		/// <summary>
		/// Returns the index for an AtcArtikal in the collection
		/// </summary>
		/// <param name="value">Item to search for</param>
		public int IndexOf(AtcArtikal value) 
		{
			return List.IndexOf(value);
		}

	}
}
