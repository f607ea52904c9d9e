namespace Albeno.Systems.Constants
{
	/// <summary>
	/// Provides names of static elements.
	/// </summary>
	
    public sealed class StaticneStavkeNaziv
    {
        /// <summary>
        /// Podrazumevajuci dokumenti - VP Kasa
        /// </summary>
        public const string PodrazumevajuciDokumentZaVPKasu = "Podrazumevajući dokument VP Kase";

        /// <summary>
        /// The private constructor prevents instances; the class only holds constants.
        /// </summary>
        private StaticneStavkeNaziv()
        {
        }
	}
}
