using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Albeno.Controls;
using BazneKlase;
using BazneKontroleNew;
using BibliotekaKlasa;
using BibliotekaKlasa.EpColorStyleEntity;
using Xunit;

namespace Ui.Tests
{
    public class KontroleTests
    {
        /// <summary>
        /// Locking page 1 must pull the selection to it, since the default selection is page 0 and
        /// the assert after re-selecting page 0 expects 1.
        /// </summary>
        [Fact]
        public void Locked_tab_page_keeps_the_selection_in_the_theme()
        {
            BaznaForma forma = new BaznaForma();
            Albeno.Controls.EpTabControl tab = new Albeno.Controls.EpTabControl { Dock = DockStyle.Fill };
            tab.TabPages.Add("Zaglavlje");
            tab.TabPages.Add("Stavke");
            tab.TabPages.Add("Napomena");
            forma.Controls.Add(tab);
            forma.Show();
            Dijalozi.Obradi();

            tab.EpLockTab(1);
            tab.SelectedIndex = 0;

            Assert.Equal(1, tab.SelectedIndex);
            Assert.False(tab.TabPages[0].Enabled);
            Assert.IsAssignableFrom<AltaZoColorTableBase>(EpAplUtilities.ASP_COLORTABLE);
            tab.EpLockCancel();
            tab.SelectedIndex = 2;
            // After EpLockCancel the selection is free again, and EpLockTag follows the newly
            // selected index.
            Assert.Equal(2, tab.EpLockTag);
            forma.Close();
        }

        [Fact]
        public void Edit_box_and_check_box_write_the_form_commands()
        {
            DataSet ds = new DataSet();
            DataTable dt = ds.Tables.Add("Artikal");
            dt.Columns.Add("Naziv", typeof(string));
            dt.Columns.Add("Aktivan", typeof(int));
            dt.Rows.Add("Brasno", 0);
            SqlCommand ins = new SqlCommand("sp_InsertArtikal");
            SqlCommand upd = new SqlCommand("sp_UpdateArtikal");
            foreach (SqlCommand k in new[] { ins, upd })
            {
                // Parameter order matters: pKojiSamRedniBrojIUParametra indexes this collection,
                // and @RETURN_VALUE takes index 0, so @Naziv is 1 and @Aktivan is 2.
                k.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                k.Parameters.Add("@Naziv", SqlDbType.NVarChar, 50);
                k.Parameters.Add("@Aktivan", SqlDbType.Int);
            }

            BaznaForma forma = new BaznaForma { pKojaSpSelect = "Artikal" };
            BazniEditBoxNew naziv = new BazniEditBoxNew { Multiline = false, pKojaMiJeSelect = "Artikal", pKojiSamRedniBrojIUParametra = 1, pKojaInsKomanda = ins, pKojaUpdKomanda = upd };
            naziv.DataBindings.Add("Text", ds, "Artikal.Naziv");
            // Index 2 sends the check box's value to @Aktivan in both commands.
            BazniCheckNew aktivan = new BazniCheckNew { Location = new Point(0, 40), pKojiSamRedniBrojIUParametra = 2, pKojaInsKomanda = ins, pKojaUpdKomanda = upd };
            aktivan.pKojiDataSet = ds;
            aktivan.pKojaSP = dt.Columns["Aktivan"];
            aktivan.zpIdLexeme = 1310;
            forma.Controls.Add(naziv);
            forma.Controls.Add(aktivan);
            forma.Show();
            Dijalozi.Obradi();

            naziv.Text = "Brasno T-500";
            aktivan.CheckState = CheckState.Checked;

            Assert.Equal("Brasno T-500", ins.Parameters[1].Value);
            Assert.Equal("Brasno T-500", upd.Parameters[1].Value);
            // A checked box writes 1, because the bound Aktivan column is an int.
            Assert.Equal(1, upd.Parameters[2].Value);
            forma.Close();
        }

        [Fact]
        public void Serial_lot_is_filled_from_its_row()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Id", typeof(int));
            dt.Columns.Add("Sifra", typeof(string));
            dt.Columns.Add("Naziv", typeof(string));
            dt.Columns.Add("Aktivan", typeof(bool));
            dt.Columns.Add("Sifra_Externa", typeof(string));
            // Sifra_Externa is null here and comes back as an empty string, not null.
            dt.Rows.Add(7, "LOT-7", "Serija jul", true, null);

            Current_SN_LOT lot = new Current_SN_LOT(dt.Rows[0]);

            Assert.Equal(7, lot.Id);
            Assert.Equal("LOT-7", lot.Sifra);
            Assert.Equal("Serija jul", lot.Naziv);
            Assert.True(lot.Aktivan);
            Assert.Equal("", lot.Sifra_Externa);
        }
    }
}
