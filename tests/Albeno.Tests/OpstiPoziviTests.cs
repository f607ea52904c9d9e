using System;
using System.Data;
using Albeno.Init;
using Albeno.Kontroleri;
using Albeno.SistemskeOperacije;
using Albeno.Systems.Enums;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// Any procedure, function or SQL text run through the generic system operation.
    /// </summary>
    [Collection("Baza")]
    public class OpstiPoziviTests
    {
        [Fact]
        public void ProcedureFunkcijeIUpitKrozSistemskuOperaciju()
        {
            Baza.Prijavi("admin", "admin");

            // The database name is given as GALROMEX here and as Galromex below, and both calls
            // work. The parameters go in the procedure's order.
            DataSet ds = BrokerPomocnaSO.IzvrsiStoredProceduruQuery("GALROMEX", "sp_GetKorisnikDefOrgJed",
                AktivnoPreduzece.Sifra, AktivanJezik.ID, AktivanKorisnik.ID);
            Assert.Equal("Centrala", ds.Tables[0].Rows[0]["nazivOJ"]);
            // Same call as an instance method, returning a DataSet in the same way.
            ds = new BrokerPomocnaSO().IzvrsiStoredProceduru("Galromex", "sp_GetKorisnikDefPartnerFakturisanje",
                AktivnoPreduzece.Sifra, AktivanJezik.ID, AktivanKorisnik.ID);
            Assert.Equal("Kupac Prvi d.o.o.", ds.Tables[0].Rows[0]["nazivPart"]);

            // Returns the new row's id. Reading the newest row then shows the written computer
            // name.
            object id = BrokerPomocnaSO.UpisiPodatakUBazu("GALROMEX", "sp_InsertKorisnikOdoboravanje", 1L, 3L, "KASA-1", 2L);
            Assert.True(Convert.ToInt64(id) > 0);
            ds = BrokerPomocnaSO.IzvrsiOpstiUpit("SELECT TOP 1 NazivRacunara FROM Galromex.dbo.s_KorisnikOdobravanje ORDER BY pk_id DESC");
            Assert.Equal("KASA-1", ds.Tables[0].Rows[0][0]);

            // The helper and the broker give the same value for the same function and arguments.
            Assert.Equal(1, KontrolerHelper.IzvrsiSqlFunkciju("GALROMEX", "fn_GetKonfiguracijaDokumentaInt",
                new object[] { 2572, 1 }, TipPovratneVrednostiFunkcije.Int));
            Assert.Equal(1, BrokerPomocnaSO.IzvrsiSqlFunkcijuEx("GALROMEX", "fn_GetKonfiguracijaDokumentaInt",
                new object[] { 2572, 1 }, TipPovratneVrednostiFunkcije.Int));
        }

        [Fact]
        public void SkalarnaFunkcijaVracaVrednostATabelarnaDataSet()
        {
            Baza.Prijavi("admin", "admin");
            BrokerPomocnaSO so = new BrokerPomocnaSO();

            // The callers (003) cast what Skalarno gives straight to the value.
            Assert.Equal(1, (int)so.IzvrsiSqlFunkciju("GALROMEX", "fn_GetKonfiguracijaDokumentaInt", new object[] { 2572, 1 }, TipPovratneVrednostiFunkcije.Skalarno));
            // The Dataset kind gives a table-valued function's rows as a DataSet.
            DataSet prava = (DataSet)so.IzvrsiSqlFunkciju("GALROMEX", "fn_aspGetRights", new object[] { 1 }, TipPovratneVrednostiFunkcije.Dataset);
            Assert.Equal(3, prava.Tables[0].Rows.Count);
        }
    }
}
