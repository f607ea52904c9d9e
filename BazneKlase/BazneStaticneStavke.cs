namespace BazneKlase
{
    /// <summary>
    /// Sifre staticnih stavki konfiguracije (s_StaticneStavkeKonfiguracija) koje kod cita po imenu.
    /// </summary>
    public static class BazneStaticneStavke
    {
        /// <summary>Podrazumevana vrsta trazenja (stavka 864).</summary>
        public const int StKonf864DefaultFkStaTrazim = 864;
    }
}
