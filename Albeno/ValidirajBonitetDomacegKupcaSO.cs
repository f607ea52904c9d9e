using Albeno.Brokeri;
using Albeno.PoslovneKlase;
using Albeno.PoslovneKlase.Finansije;
using Albeno.Systems;
using Albeno.SistemskeOperacije.Finansije;

namespace Albeno.SistemskeOperacije. Validacija
{
	/// <summary>
	/// Validira da li domaci kupac zadovoljava uslov bonitetne ocene.
	/// </summary>
	public sealed class ValidirajBonitetDomacegKupcaSO : BrokerSO
	{
		private ValidirajBonitetDomacegKupcaSO()
		{
		}


		/// <summary>
		/// Validira da li domaci kupac zadovoljava uslov bonitetne ocene.
		/// </summary>
		public static bool Execute(PoslovniPartner domaciKupac)
		{
			try
			{
				// Loads the partner's current balance and stores it on the partner before the
				// limit check, because JePresaoKreditniLimit works on AnalitikaKupca. The partner
				// object passed in is modified as a side effect.
				Konto analitikaKupca = UpitUStanjePartneraSO.GetStanjeDomacegKupca(domaciKupac.Sifra);
				domaciKupac.AnalitikaKupca = analitikaKupca;
				// Returns true only when the customer has not exceeded the credit limit.
				return !domaciKupac.JePresaoKreditniLimit();
			}
			catch
			{
				throw;
			}

		}
	}
}
