using System;
namespace Albeno.Systems.ErrorsHandling
{
	/// <summary>
	/// Result codes. 0 means success. Each constant's value is repeated as a literal in both
	/// switches below, so changing a value means editing all three places.
	/// </summary>
	public sealed class BrojGreske1
	{
		public const int KOLICINA_NIJE_U_KOMERCIJALNOM_PAKOVANJU = 22;

		public const int ER_DB_CONNECTION_FAILED = 100;

		public const int S_USPESNO_IZVRSENA_OPERACIJA = 0;

		public const int S_PODATAK_POSTOJI = 111;

		public const int ER_DB_SNIMANJE_NIJE_USPESNO = 112;

		public const int ER_CONN_STRING_NOT_FOUND = 113;

		public const int ER_DB_UCITAVANJE_PRM = 121;

		public const int ER_KORISNIK_ODUSTAO_OD_SNIMANJA = 114;

		public const int ER_NOVA_FIRMA = 120;

		public const int ERR_KNJIZENJE_KOMPENZACIJA_STAVKE = 200;

		public const int ERR_KNJIZENJE_NALOG_NIJE_U_RAVNOTEZI = 201;

		public const int ERR_PP_NIJE_NADJEN = 202;

		public const int ERR_RATE_NIJE_USPESNO_SNILJENO = 203;

		/// <summary>
		/// Returns the Serbian message for a code. Unknown codes get a generic "no description"
		/// text instead of an exception, so 100 also ends up there.
		/// </summary>
		public static string GetOpisGreske(int errorNum)
		{
			string result;
			switch (errorNum)
			{
			case 0:
				result = "Podaci uspesno snimljeni u bazu podataka";
				break;
			case 22:
				result = "Količina ne odgovara komercijalnom pakovanju";
				break;
			case 111:
				result = "Podatak postoji u bazi.";
				break;
			case 112:
				result = "Snimanje nije uspesno izvrseno.";
				break;
			case 113:
				result = "Putanja za konekciju nije nadjena";
				break;
			case 114:
				result = "Korisnik odustao od snimanja podatka";
				break;
			case 120:
				result = "Operacija nije moguce izvristi.\nKreirajte prvo novu firmu.";
				break;
			case 121:
				result = "Pogresno ucitavanje parametera stored procedure";
				break;
			case 200:
				result = "Kompenzaciju je moguce izvrsiti samo za iste vrednosti robe";
				break;
			case 201:
				result = "Nalog nije u ravnotezi ";
				break;
			case 202:
				result = "Poslovni partner nije pronadjen";
				break;
			case 203:
				result = "Rate nisu uspesno snimljene";
				break;
			default:
				result = "Greska nema opis";
				break;
			}
			return result;
		}

		/// <summary>
		/// Only 0 returns true. Every other listed code returns false.
		/// </summary>
		public static bool JeUspesno(int rez)
		{
			bool result;
			switch (rez)
			{
			case 0:
				result = true;
				break;
			case 22:
			case 100:
			case 111:
			case 112:
			case 113:
			case 114:
			case 120:
			case 121:
			case 200:
			case 201:
			case 202:
			case 203:
				result = false;
				break;
			// Any code not listed above throws ArgumentException, so callers should
			// pass only the codes in these cases.
			default:
				throw new ArgumentException("Vrednost ne postoji.");
			}
			return result;
		}
	}
}
