using System.Data;
using Albeno.Kontroleri;
using Albeno.SistemskeOperacije;
using Albeno.Systems.ErrorHandling;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// Logging who approved a protected right for whom.
    /// </summary>
    [Collection("Baza")]
    public class OdobrenjeTests
    {
        [Fact]
        public void OdobrenjePravaSeBeleziSamoZaOdobravaocaKojiImaPravo()
        {
            Baza.Prijavi("prodavac", "prodavac");

            Assert.Equal((int)BrojeviGresaka.UspesnoIzvrsenaOperacija, LogujOdobrenjeKorisnik.Izvrsi(1, 2, 2, "KASA-7"));
            DataRow red = BrokerPomocnaSO.IzvrsiOpstiUpit("SELECT TOP 1 fk_KorisnikOdobrio, fk_pravo, NazivRacunara, fk_KorisnikApl " +
                "FROM Galromex.dbo.s_KorisnikOdobravanje ORDER BY pk_id DESC").Tables[0].Rows[0];
            Assert.Equal(new object[] { 1, 2, "KASA-7", 2 }, red.ItemArray);
            // The sales user does not hold right 3, so cannot approve it.
            Assert.Equal((int)BrojeviGresaka.NeuspesnoIzvrsenaOperacija, LogujOdobrenjeKorisnik.Izvrsi(2, 3));
        }
    }
}
