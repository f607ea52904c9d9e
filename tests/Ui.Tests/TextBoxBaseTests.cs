using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Albeno.Factory;
using Albeno.Windows.Controls.GalromexDialogs;
using AltaZo.Base;
using AltaZo.Kontrole;
using AltaZo.Util;
using BazneKlase;
using Tests.Zajednicko;
using Xunit;

namespace Ui.Tests
{
    public class TextBoxBaseTests
    {
        /// <summary>Kucanje u polje: taster koji polje ne odbije upisuje se kao u pravom TextBox-u.</summary>
        class Polje : EpTextBoxBase
        {
            public void Kucaj(string tasteri)
            {
                foreach (char c in tasteri)
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(c);
                    OnKeyPress(e);
                    if (!e.Handled) SelectedText = c.ToString();
                }
            }

            /// <summary>Provera pri izlasku iz polja; true kada polje zadrzava fokus.</summary>
            public bool Proveri()
            {
                System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
                OnValidating(e);
                return e.Cancel;
            }
        }

        [Fact]
        public void Masked_text_box_takes_keys_by_its_mask_writes_the_insert_command_and_checks_required_and_date()
        {
            // The database must answer and the initial data must load before any control that
            // reads them is created.
            PokretanjeBaze.Pokreni();
            Assert.True(InitFactory.KreirajKontroler().UcitajInicijalnePodatkeAplikacije("admin", "admin"));
            DataSet ds = new DataSet();
            ds.Tables.Add("Cena").Columns.Add("Iznos", typeof(string));
            ds.Tables[0].Rows.Add("");
            SqlCommand ins = new SqlCommand("sp_InsertCena"), upd = new SqlCommand("sp_UpdateCena");
            foreach (SqlCommand k in new[] { ins, upd })
            {
                k.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                k.Parameters.Add("@Iznos", SqlDbType.Decimal);
            }
            BaznaForma forma = new BaznaForma { pKojaSpSelect = "Cena" };
            // Parameter index 1 is @Iznos, because index 0 is @RETURN_VALUE, so a typed amount
            // lands in both the insert and the update command.
            Polje iznos = new Polje { zMask = TbMask.Decimal, DecimalPlaces = 2, pKojaMiJeSelect = "Cena", pKojiSamRedniBrojIUParametra = 1, pKojaInsKomanda = ins, pKojaUpdKomanda = upd };
            iznos.DataBindings.Add("Text", ds, "Cena.Iznos");
            Polje naziv = new Polje { Location = new Point(0, 30), pUnosObavezan = true };
            Polje datum = new Polje { Location = new Point(0, 60), zMask = TbMask.Datum, Text = "45.45.2026" };
            forma.Controls.AddRange(new Control[] { iznos, naziv, datum });
            forma.Show();
            Dijalozi.Obradi();

            // The separator comes from the current culture so the typed text and the expected text
            // agree in any culture.
            string zarez = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            // The letter and the minus are refused, and so is the digit past two decimal places:
            // "12a,345-" becomes "12,34", which is 12.34m.
            iznos.Kucaj("12a" + zarez + "345-");
            Assert.Equal("12" + zarez + "34", iznos.Text);
            Assert.Equal(12.34m, ins.Parameters[1].Value);
            Assert.Equal(12.34m, upd.Parameters[1].Value);

            string poruka = null;
            // The answer is registered before Proveri because the message dialog opens inside
            // validation.
            Dijalozi.Odgovori<PorukaDlg>(f => { poruka = f.Poruka; f.Close(); });
            Assert.True(naziv.Proveri());
            Assert.Equal(BazneFunkcije.dajTextPoruke("14"), poruka);
            Assert.True(datum.Proveri());
            // The invalid date is not kept; the field is reset to today's day and month in the
            // active year.
            Assert.Equal(new DateTime(Albeno.Init.AktivnaGodina.BrojGodine, DateTime.Now.Month, DateTime.Now.Day).ToShortDateString(), datum.Text);
            // A valid amount lets focus leave.
            Assert.False(iznos.Proveri());
            naziv.Text = "Cena";
            Assert.False(naziv.Proveri());
            forma.Close();
        }

        [Fact]
        public void EpComboStSt_lists_the_items_of_its_static_table_from_the_database()
        {
            PokretanjeBaze.Pokreni();
            Assert.True(InitFactory.KreirajKontroler().UcitajInicijalnePodatkeAplikacije("admin", "admin"));
            BaznaForma forma = new BaznaForma();
            EpComboStSt cbo = new EpComboStSt { DropDownStyle = ComboBoxStyle.DropDownList };
            forma.Controls.Add(cbo);
            forma.Show();

            cbo.IdStaticneTabele = 195;
            cbo.SetSelectedItem(1062);

            Assert.Equal(new object[] { "Artikal", "PoslovniPartner", "RobnaGrupa" }, cbo.Items.Cast<object>());
            Assert.Equal(1062, cbo.SelektovanaStavkaPodaci.Fk_stat_Stavke);
            Assert.Equal("PoslovniPartner", cbo.Text);
            forma.Close();
        }
    }
}
