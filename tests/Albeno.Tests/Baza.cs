using Albeno.Factory;
using Tests.Zajednicko;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// The database the jobs run against (stubs/SqlServer over MariaDB with database/*.sql), started once.
    /// </summary>
    public sealed class Baza
    {
        public Baza()
        {
            PokretanjeBaze.Pokreni();
        }

        /// <summary>
        /// Starts the session of a seed user as the program does after the logon form.
        /// </summary>
        public static void Prijavi(string korisnickoIme, string korisnickaSifra)
        {
            Assert.True(InitFactory.KreirajKontroler().UcitajInicijalnePodatkeAplikacije(korisnickoIme, korisnickaSifra));
        }
    }

    [CollectionDefinition("Baza")]
    public class BazaKolekcija : ICollectionFixture<Baza>
    {
    }
}
