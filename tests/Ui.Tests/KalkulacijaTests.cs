using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Albeno.Factory;
using Albeno.Windows.Controls.GalromexDialogs;
using AltaZo.Kalkulacija;
using AltaZo.Kalkulacija.Events;
using BazneKlase;
using Tests.Zajednicko;
using Xunit;

namespace Ui.Tests
{
    /// <summary>Price calculation entry on a BaznaForma, fed by sp_VratiKalkulativneElemente (kind 1200).</summary>
    public class KalkulacijaTests
    {
        const int Artikal = 1;

        static UnosKalkulacije Kalkulacija(BaznaForma forma)
        {
            UnosKalkulacije k = new UnosKalkulacije
            {
                EpProperties = new EpKalkProperties
                {
                    EpKojaStorProcedura = "sp_VratiKalkulativneElemente", EpKolicinaArtikla = 2, EpDatumDokumenta = DateTime.Now
                },
                dc = new DataClient(Setuj.pConnectionString)
            };
            // The handler must be attached before meStartujKalkulaciju, which loads the elements
            // through these parameters.
            k.EpKalkulacijaDeriveParameters += (s, e) =>
            {
                e.EpDataClient.Parameters.Clear();
                e.EpDataClient.Parameters.Add("@sifra_preduzeca", SqlDbType.Int).Value = Setuj.pAktivnoPreduzece;
                e.EpDataClient.Parameters.Add("@jezik_id", SqlDbType.Int).Value = Setuj.pGlavniJezik;
                e.EpDataClient.Parameters.Add("@fk_VrstaDokument", SqlDbType.Int).Value = 1200;
                e.EpDataClient.Parameters.Add("@fk_artikal", SqlDbType.Int).Value = Artikal;
            };
            // The control joins the form before it starts, as the start builds its field controls.
            forma.Controls.Add(k);
            k.meStartujKalkulaciju();
            return k;
        }

        static void Unesi(KalElementObject polje, string kutija, string tekst)
        {
            TextBox tb = (TextBox)polje.Controls.Find(kutija, true)[0];
            tb.Text = tekst;
            // Validating is raised by hand so the field takes the text as it would when focus
            // leaves the box.
            typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tb, new object[] { new CancelEventArgs() });
        }

        static KalElementObject Polje(UnosKalkulacije k, string naziv)
        {
            return k.EpPoljaKalkulacije.Cast<KalElementObject>().Single(p => p.Name == naziv);
        }

        [Fact]
        public void Calculation_computes_from_entered_values_refuses_an_empty_required_field_and_is_saved()
        {
            PokretanjeBaze.Pokreni();
            Assert.True(InitFactory.KreirajKontroler().UcitajInicijalnePodatkeAplikacije("admin", "admin"));
            BaznaForma forma = new BaznaForma { Width = 820, Height = 600 };
            forma.Show();
            UnosKalkulacije k = Kalkulacija(forma);
            Dijalozi.Obradi();
            // Kind 1200 gives eight elements. TB and KOR get their own field types.
            Assert.Equal(8, k.EpPoljaKalkulacije.Count);
            Assert.IsType<PoljeKonsult>(Polje(k, "TB"));
            Assert.IsType<PoljeKontraRacun>(Polje(k, "KOR"));

            int sacuvano = 0;
            k.EpSacuvajKalkulaciju += (s, e) =>
            {
                // When a required field is empty the handler returns, so sacuvano stays 0.
                if (!e.MozeSacuvaj) return;
                DataClient dc = new DataClient(Setuj.pConnectionString) { Type = CommandType.StoredProcedure, Text = "sp_SacuvajKalkulaciju" };
                dc.Parameters.Add("@sifra_preduzeca", SqlDbType.Int).Value = Setuj.pAktivnoPreduzece;
                dc.Parameters.Add("@fk_VrstaDokument", SqlDbType.Int).Value = 1200;
                dc.Parameters.Add("@fk_artikal", SqlDbType.Int).Value = Artikal;
                dc.Parameters.Add("@datum", SqlDbType.DateTime).Value = DateTime.Now;
                dc.Parameters.Add("@kor_id", SqlDbType.Int).Value = Setuj.pSifraUsera;
                // The new key comes back through the output parameter. Each element row is then
                // saved against it.
                SqlParameter id = dc.Parameters.Add("@Pk_Id", SqlDbType.Int);
                id.Direction = ParameterDirection.Output;
                Assert.False(dc.ExecuteQuery().IsError);
                sacuvano = (int)id.Value;
                foreach (KalElement el in k.EpKalkulativniElementi)
                {
                    DataClient st = new DataClient(Setuj.pConnectionString) { Type = CommandType.StoredProcedure, Text = "sp_SacuvajKalkulacijaStavka" };
                    st.Parameters.Add("@fk_Kalkulacija", SqlDbType.Int).Value = sacuvano;
                    st.Parameters.Add("@Redni_Broj_KalEle", SqlDbType.SmallInt).Value = el.Redni_Broj_KalEle;
                    st.Parameters.Add("@fk_st_43", SqlDbType.Int).Value = el.Fk_St_43;
                    st.Parameters.Add("@vrednost", SqlDbType.Decimal).Value = el.EpKalElNow.EpGlCena;
                    Assert.False(st.ExecuteQuery().IsError);
                }
            };
            Button sacuvaj = (Button)k.Controls.Find("epDugmeSacuvaj", true)[0];

            // a purchase price that is not a number counts as empty: the required field stops the save
            Unesi(Polje(k, "NC"), "tbCenaGval", "abc");
            string poruka = null;
            Dijalozi.Odgovori<PorukaDlg>(p => { poruka = p.Poruka; p.Close(); });
            sacuvaj.PerformClick();
            // The message lists every missing required field, each followed by "\n".
            Assert.Equal("Niste uneli obavezna polja : \nNabavna cena\n", poruka);
            Assert.Equal(0, sacuvano);

            // a price of 100 or more is kept; the margin, the tax rate of code 1 and the formulas give the prices
            Unesi(Polje(k, "NC"), "tbCenaGval", "150");
            Unesi(Polje(k, "RUC"), "tbProcenat", "20");
            Assert.Equal(150m, Polje(k, "NC").EpGlCena);
            // VPC 180 is NC 150 plus the 20% margin. MPC 216.5 fits 180 plus the 20% rate (216)
            // plus KOR's 0.5.
            Assert.Equal(180m, Polje(k, "VPC").EpGlCena);
            Assert.Equal(20m, Polje(k, "PS").EpGlCena);
            Assert.Equal(0.5m, Polje(k, "KOR").EpGlCena);
            Assert.Equal(216.5m, Polje(k, "MPC").EpGlCena);
            // Commas become dots so the text check holds under a culture with a decimal comma.
            Assert.Equal("216.50", ((TextBox)Polje(k, "MPC").Controls.Find("tbCenaGval", true)[0]).Text.Replace(',', '.'));

            sacuvaj.PerformClick();
            Assert.True(sacuvano > 0);

            // read back: a new entry of the same article starts from the saved calculation
            UnosKalkulacije ponovo = Kalkulacija(forma);
            // The new entry is tied to the saved row's key and starts from its values.
            Assert.Equal(sacuvano, ponovo.EpKalkulativniElementi.FkSlogaKalkulacije);
            Assert.Equal(150m, Polje(ponovo, "NC").EpGlCena);
            Assert.Equal(216.5m, Polje(ponovo, "MPC").EpGlCena);
            forma.Close();
        }
    }
}
