/*
 * Turns integer result codes into a user-facing message and a success flag. Both static methods
 * switch over the same constants, but they differ on unknown input: GetOpisGreske returns a
 * default text, while JeUspesno throws. A new code therefore needs a case in both switches to get
 * its own message and to avoid the exception.
 */
using System;
namespace Albeno.Systems.ErrorsHandling
{
	/// <summary>
	/// Result codes. 0 means success. Both switches below use these constants.
	/// </summary>
	public sealed class BrojGreske1
	{
		/// <summary>
		/// Values must stay distinct, because a duplicate would make two identical case labels in
		/// each switch and the class would not compile.
		/// </summary>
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
		/// Never throws: any integer without a case, for example 100 or -1, falls through to the
		/// default text below.
		/// </summary>
		public static string GetOpisGreske(int errorNum)
		{
			string result;
			switch (errorNum)
			{
			case S_USPESNO_IZVRSENA_OPERACIJA:
				result = "Podaci uspesno snimljeni u bazu podataka";
				break;
			case KOLICINA_NIJE_U_KOMERCIJALNOM_PAKOVANJU:
				result = "Količina ne odgovara komercijalnom pakovanju";
				break;
			case S_PODATAK_POSTOJI:
				result = "Podatak postoji u bazi.";
				break;
			case ER_DB_SNIMANJE_NIJE_USPESNO:
				result = "Snimanje nije uspesno izvrseno.";
				break;
			case ER_CONN_STRING_NOT_FOUND:
				result = "Putanja za konekciju nije nadjena";
				break;
			case ER_KORISNIK_ODUSTAO_OD_SNIMANJA:
				result = "Korisnik odustao od snimanja podatka";
				break;
			case ER_NOVA_FIRMA:
				// The embedded newline splits this message over two lines wherever it is
				// displayed.
				result = "Operacija nije moguce izvristi.\nKreirajte prvo novu firmu.";
				break;
			case ER_DB_UCITAVANJE_PRM:
				result = "Pogresno ucitavanje parametera stored procedure";
				break;
			case ERR_KNJIZENJE_KOMPENZACIJA_STAVKE:
				result = "Kompenzaciju je moguce izvrsiti samo za iste vrednosti robe";
				break;
			case ERR_KNJIZENJE_NALOG_NIJE_U_RAVNOTEZI:
				result = "Nalog nije u ravnotezi ";
				break;
			case ERR_PP_NIJE_NADJEN:
				result = "Poslovni partner nije pronadjen";
				break;
			case ERR_RATE_NIJE_USPESNO_SNILJENO:
				result = "Rate nisu uspesno snimljene";
				break;
			default:
				result = "Greska nema opis";
				break;
			}
			return result;
		}

		/// <summary>
		/// Returns true only for 0 and false for the twelve failure constants listed below. Unlike
		/// GetOpisGreske, it has a case for ER_DB_CONNECTION_FAILED (100), which returns false.
		/// Checking a code here before reading its message tells the caller whether the operation
		/// succeeded.
		/// </summary>
		public static bool JeUspesno(int rez)
		{
			bool result;
			switch (rez)
			{
			case S_USPESNO_IZVRSENA_OPERACIJA:
				result = true;
				break;
			case KOLICINA_NIJE_U_KOMERCIJALNOM_PAKOVANJU:
			case ER_DB_CONNECTION_FAILED:
			case S_PODATAK_POSTOJI:
			case ER_DB_SNIMANJE_NIJE_USPESNO:
			case ER_CONN_STRING_NOT_FOUND:
			case ER_KORISNIK_ODUSTAO_OD_SNIMANJA:
			case ER_NOVA_FIRMA:
			case ER_DB_UCITAVANJE_PRM:
			case ERR_KNJIZENJE_KOMPENZACIJA_STAVKE:
			case ERR_KNJIZENJE_NALOG_NIJE_U_RAVNOTEZI:
			case ERR_PP_NIJE_NADJEN:
			case ERR_RATE_NIJE_USPESNO_SNILJENO:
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
