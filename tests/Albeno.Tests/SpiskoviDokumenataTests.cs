using System.Data;
using System.Windows.Forms;
using Albeno.Kontroleri;
using Albeno.Kontroleri.KontrolerKI;
using Albeno.PoslovneKlase;
using Xunit;

namespace Albeno.Tests
{
    /// <summary>
    /// The user's documents of today and a document's lines for the grids, with the documents'
    /// table style.
    /// </summary>
    [Collection("Baza")]
    public class SpiskoviDokumenataTests
    {
        [Fact]
        public void DanasnjiDokumentiKorisnikaIStavkeDokumentaZaTabelu()
        {
            Baza.Prijavi("admin", "admin");
            // A freshly saved invoice, so today's list of the logged-in user must contain it.
            IzlaznaFaktura faktura = IzlaznaFakturaTests.SnimljenaFaktura();
            DokumentKontroler k = new DokumentKontroler();

            DataTable dokumenti = k.GetSpisakDokumenataZaKorisnikaNaDanasnjiDan();
            DataRow red = dokumenti.Select("id = " + faktura.Id)[0];
            Assert.Equal(faktura.Sifra, (long)red["broj_dokumenta"]);
            Assert.Equal("Kupac Prvi d.o.o.", red["Naziv_fk_id_fk_st_28_2"]);
            // The list reaches the grids read-only.
            Assert.False(dokumenti.DefaultView.AllowEdit);

            // Lines are looked up by both the document id and its number.
            DataTable stavke = k.UcitajStavkeDokumenta((int)faktura.Id, faktura.Sifra);
            Assert.Single(stavke.Rows);
            Assert.Equal(101, stavke.Rows[0]["Sifra_Artikal"]);
            Assert.Equal(6m, stavke.Rows[0]["Kolicina_Izlaz"]);
            Assert.Equal(IzlaznaFakturaTests.EanCokolade, stavke.Rows[0]["Ean_Kod"]);

            using (Form forma = new Form())
            {
                // g aliases the same grid because the style method takes its grid by ref; grid
                // keeps pointing at the control on the form.
                DataGrid grid = new DataGrid { Width = 600 }, g = grid;
                forma.Controls.Add(grid);
                // The grid sits on a shown form before DataSource is set, so it has a binding
                // context to bind through.
                forma.Show();
                grid.DataSource = dokumenti;
                new RtPageDokumentTableStyle().IspuniDataGridPageRtDokument(ref g, null);
                // The style maps five columns, with the document number first.
                Assert.Equal(5, grid.TableStyles[0].GridColumnStyles.Count);
                Assert.Equal("broj_dokumenta", grid.TableStyles[0].GridColumnStyles[0].MappingName);
            }
        }
    }
}
