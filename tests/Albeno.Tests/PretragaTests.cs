using System;
using System.Collections;
using System.Data.SqlClient;
using Albeno.Brokeri;
using Albeno.Init;
using Albeno.Kontroleri;
using Albeno.PoslovneKlase;
using Albeno.SistemskeOperacije;
using Albeno.Systems.Configurations;
using Albeno.Systems.Constants;
using Albeno.Systems.ErrorHandling;
using Albeno.Systems.Exceptions;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// Lookups: partner by id, tax number, name, card and code; account; worker; attendance card;
    /// message text; static items; the user's org units; printers.
    /// </summary>
    [Collection("Baza")]
    public class PretragaTests
    {
        [Fact]
        public void PretrageMaticnihPodataka()
        {
            Baza.Prijavi("admin", "admin");

            Assert.Equal("Kupac Prvi d.o.o.", PartnerPretraga.NadjiPoID(2).Naziv.Originalni);
            Assert.Equal(Albeno.Systems.Enums.VrstaPartnera.Domaci, PartnerPretraga.NadjiPoID(2).VrstaPartnera);
            Assert.Equal(2001, PartnerPretraga.NadjiPoPIB("102345678").Sifra);
            Assert.Null(PartnerPretraga.NadjiPoPIB("999999999"));
            Assert.Equal(2002, PartnerPretraga.NadjiPoNazivu("Kupac Drugi").Sifra);
            PoslovniPartner poKartici = PartnerPretraga.NadjiPoslovnogPartneraPoInternojKartici("1001");
            Assert.Equal(2, poKartici.Id);
            Assert.Equal("Jovanović Jovan", poKartici.NosiocKartice.Ime);
            // The card procedure's return value tells an unknown card.
            GalromexException nemaKartice = Assert.Throws<GalromexException>(() => PartnerPretraga.NadjiPoslovnogPartneraPoInternojKartici("9999"));
            Assert.Equal(LastError.GetOpisGreske(BrojeviGresaka.PRAZNA_TABELA), nemaKartice.Message);
            Assert.Equal(2, KontrolerNadji.NadjiPartneraPoSifri("2001").Id);
            Assert.Equal("Kupac Prvi", NadjiSO.NadjiPoslovnoPartnerPoSifri(2001).Naziv.Skraceni);

            Assert.Equal(VrsteAnalitikeStaticnaStavka.Partner, KontrolerNadji.NadjiKontoPoBroju("2020").VrstaAnalitike);
            Assert.Equal("Marko", KontrolerNadji.NadjiPoSifriRadnika(2).Ime);
            // A user changed after it was written keeps its insert date apart from its update date.
            using (SqlConnection veza = new SqlConnection(AppSettingsHelper.FormirajKonekcioniStringZaBazu("Galromex")))
            {
                veza.Open();
                new SqlCommand("UPDATE s_KorisnikApl SET D_Ins = '2026-01-05', D_Upd = '2026-02-03' WHERE pk_id = 2", veza).ExecuteNonQuery();
            }
            KorisnikAplikacije prodavac = (KorisnikAplikacije)KorisnikAplikacijeBroker.Instance().NadjiPoID(2);
            Assert.Equal(new[] { new DateTime(2026, 1, 5), new DateTime(2026, 2, 3) }, new[] { prodavac.DatumInsert, prodavac.DatumUpdate });
            Assert.Equal("Marko Marković", KontrolerNadji.NadjiKarticuPoRegBroj("K-0002", new DateTime(2026, 3, 1)).ImeIPrezime);
            Assert.Equal("Obavezno polje nije uneto", KontrolerNadji.NadjiPorukuPoID(14).Naziv.Originalni);
            Assert.Equal(7, StaticnaStavkaPretraga.GetStaticneStavke(43).Count);
            ArrayList orgJedinice = KontrolerHelper.GetListuOrganizacionihJedinicaZaKorisnika(AktivanKorisnik.ID);
            Assert.Equal(2, orgJedinice.Count);
            Assert.Equal("Centrala", ((OrganizacionaJedinica)orgJedinice[0]).Naziv.Originalni);
            Assert.Equal(4, KontrolerHelper.GetSveStampaceNaSvimLokacijama().Count);
        }
    }
}
