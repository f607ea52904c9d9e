using System;
using BrideVan;
using Tests.Zajednicko;
using Xunit;

public class BrideVanTests
{
    // The request 003 sends for an article's stock at a linked remote unit (WebSelectSectorParameterStockItem).
    static WebSelectRequest Zahtev(int orgJed)
    {
        int port = PokretanjeBaze.Pokreni();
        var zahtev = new WebSelectRequest
        {
            AddressIp = "127.0.0.1:" + PokretanjeBaze.Podesavanje("Services", "HttpPort"),
            Host = "127.0.0.1," + port, Catalog = "Galromex", HostUser = "albeno", HostPassword = "albeno",
            StoredProcedure = "sp_GetStanjeArtikalProdajnaOperativa_WMS"
        };
        foreach (var (naziv, vrednost) in new (string, object)[] { ("@Sifra_preduzeca", 1), ("@fk_OrgJed", orgJed),
            ("@Fk_PoslovnaGodina", 1), ("@Fk_Artikal", 1), ("@datumDanas", "2026-02-05T00:00:00"), ("@Fk_VrstaDokument", 0) })
            zahtev.Parameters.Add(new WebSelectRequest.ParameterRequest { Name = naziv, Value = vrednost });
        return zahtev;
    }

    // A procedure of a remote database through the web-select service; its error comes back in Error.
    [Fact]
    public void ProceduraKrozWebSelect()
    {
        var result = new Result("127.0.0.1", 20);
        DataSetErrorInfo stanje = result.Get(Zahtev(2));
        Assert.Equal("", stanje.Error);
        Assert.Equal(37.5m, Convert.ToDecimal(stanje.DataSet.Tables[0].Rows[0][0]));

        DataSetErrorInfo greska = result.Get(Zahtev(99));
        Assert.Null(greska.DataSet);
        Assert.Contains("Nepoznata organizaciona jedinica", greska.Error);
    }
}
