using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Albeno.Factory;
using Albeno.Windows.Controls.GalromexDialogs;
using AltaZo.Misc.EpBrziMeni;
using BazneKlase;
using Tests.Zajednicko;
using Xunit;

namespace Ui.Tests
{
    /// <summary>003 Misc/EpBrziMeni: the user's quick menu, saved through SqlBulkCopy.</summary>
    public class BrziMeniTests
    {
        static object Skalar(string sql)
        {
            using (SqlConnection c = new SqlConnection(Setuj.pConnectionString))
            using (SqlCommand k = new SqlCommand(sql, c))
            {
                c.Open();
                return k.ExecuteScalar();
            }
        }

        static EpBMeni Meni(BaznaForma forma)
        {
            EpBMeni meni = new EpBMeni();
            forma.Controls.Add(meni);
            meni.LoadBrziMeniItemsPostavka();
            return meni;
        }

        static EpBMItem[] Ikone(EpBMeni meni)
        {
            return meni.Controls.OfType<EpBMItem>().ToArray();
        }

        /// <summary>Saves the menu as shown (bulk copy in one transaction); a failure would come as an error dialog.</summary>
        static void Sacuvaj(EpBMeni meni)
        {
            string greska = null;
            Timer t = Dijalozi.Odgovori<PorukaDlg>(f => { greska = f.Poruka; f.Close(); });
            meni.UnloadBrziMeniItemsPostavka();
            t.Stop();
            Assert.Null(greska);
        }

        const string StavkeAdmina = "FROM s_KorisnikAplBrziMeniStavka WHERE Fk_KorisnikApl = 1";

        [Fact]
        public void Quick_menu_loaded_an_item_added_and_deleted_saved_and_read_back()
        {
            PokretanjeBaze.Pokreni();
            Assert.True(InitFactory.KreirajKontroler().UcitajInicijalnePodatkeAplikacije("admin", "admin"));
            Skalar("DELETE " + StavkeAdmina + " AND Forma_ID = 2");
            BaznaForma forma = new BaznaForma { Size = new Size(700, 560) };
            forma.Show();

            // admin's seeded menu: the activity-log viewer at (0,0)
            EpBMeni meni = Meni(forma);
            Assert.Equal(new[] { "Pregled loga" }, Ikone(meni).Select(i => i.EpLabelText).ToArray());

            // add the grid filter: it takes the first free place under the first icon, and shows on reload
            meni.SacuvajBrziMeniItemUsera(new EpBMItem
            {
                Name = "bmiFilter", Forma_Id = 2, FormaNamespace = "epKontroleNew", Forma_Naziv = "ZenlaRix_DGV_Filter", EpLabelText = "Filter tabele"
            });
            meni.Controls.Clear();
            meni.LoadBrziMeniItemsPostavka();
            Sacuvaj(meni);
            Assert.Equal("bmiFilter 0 61 1", Skalar("SELECT CONCAT(ObjectName, ' ', Icon_location_X, ' ', Icon_location_Y, ' ', LENGTH(Icon_Image) > 0) " + StavkeAdmina + " AND Forma_ID = 2"));
            Assert.Equal(1L, System.Convert.ToInt64(Skalar("SELECT COUNT(*) FROM s_KorisnikAplBrziMeniDefault WHERE Fk_KorisnikApl = 1")));

            // a new menu reads it back with its icon; deleting it and saving leaves the seeded menu
            EpBMeni ucitan = Meni(forma);
            EpBMItem filter = Ikone(ucitan).Single(i => i.Forma_Id == 2);
            Assert.Equal(new Point(0, 61), filter.Location);
            Assert.NotNull(filter.EpBMItemImage);
            Assert.True(ucitan.BrziMeniItemRemove(filter));
            Sacuvaj(ucitan);
            Assert.Equal("Pregled loga", Skalar("SELECT GROUP_CONCAT(Icon_Text) " + StavkeAdmina));
            EpBMeni zasejan = Meni(forma);
            Assert.Equal(new[] { "Pregled loga" }, Ikone(zasejan).Select(i => i.EpLabelText).ToArray());

            // first start with no menu in the database: the menu is taken over there, and what is added then is saved there
            Skalar("DELETE " + StavkeAdmina);
            Skalar("DELETE FROM s_KorisnikAplBrziMeniDefault WHERE Fk_KorisnikApl = 1");
            EpBMeni prvi = Meni(forma);
            prvi.SacuvajBrziMeniItemUsera(new EpBMItem
            {
                Name = "bmiFilter", Forma_Id = 2, FormaNamespace = "epKontroleNew", Forma_Naziv = "ZenlaRix_DGV_Filter", EpLabelText = "Filter tabele"
            });
            prvi.Controls.Clear();
            prvi.LoadBrziMeniItemsPostavka();
            Sacuvaj(prvi);
            Assert.Equal("Filter tabele", Skalar("SELECT GROUP_CONCAT(Icon_Text) " + StavkeAdmina));
            Sacuvaj(zasejan);
            forma.Close();
        }
    }
}
