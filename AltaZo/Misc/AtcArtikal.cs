/*
 * Plain data holder whose properties each read and write their own backing field, with integers
 * starting at 0 and strings at empty and no checks on assigned values.
 */
using System.Windows.Forms;
using AltaZo.Data;
using Albeno.Windows.Controls.GalromexDialogs;

namespace AltaZo.Misc
{
	public class AtcArtikal
	{
		public AtcArtikal()
		{
		}
		private int xFkPodatak = 0;
		public int FkPodatak 
		{
			get{ return xFkPodatak; }
			set{ xFkPodatak = value; }
		}
		/// <summary>
		/// AtcCollection writes the item's list position here in Add and Insert. Later removals or
		/// inserts do not renumber the other items, so the value can drift from the real index.
		/// </summary>
		private int selektovanaStavka = 0;
		public int SelektovanaStavka
		{
			get{ return selektovanaStavka; }
			set{ selektovanaStavka = value; }
		}
		private int xPodatakSifra = 0;
		public int PodatakSifra 
		{
			get{ return xPodatakSifra; }
			set{ xPodatakSifra = value; }
		}
		private string xPodatakNaziv = string.Empty;
		public string PodatakNaziv 
		{
			get{ return xPodatakNaziv; }
			set{ xPodatakNaziv = value; }
		}
		private string xPodatakPodatak = string.Empty;
		public string PodatakPodatak 
		{
			get{ return xPodatakPodatak; }
			set{ xPodatakPodatak = value; }
		}
		private string xNekaVrednost = string.Empty;
		public string NekaVrednost
		{
			get{ return xNekaVrednost; }
			set{ xNekaVrednost = value; }
		}

	}

}
