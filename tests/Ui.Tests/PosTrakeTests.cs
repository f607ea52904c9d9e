using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AltaZo.AlbevikControls.PosToolBar;
using AltaZo.AlbevikControls.PosToolBar.PosBarControls;
using BazneKlase;
using BibliotekaKlasa;
using BibliotekaKlasa.StandardComponentsSupport;
using Xunit;

namespace Ui.Tests
{
    /// <summary>POS bars (layer paging, radio actions) and rearranging buttons; the search dialog, list sorting, dates.</summary>
    public class PosTrakeTests
    {
        static EpPosToolBarButton Dugme(string tekst, int sloj, int kolona)
        {
            return new EpPosToolBarButton { Text = tekst, Name = tekst, TB_LayerIndex = sloj, TB_Column = kolona, TB_Row = 0, EpDaLiJeRadioButton = true, TB_DataObject = tekst };
        }

        static void Spusti(Control cilj, object sta)
        {
            DragEventArgs e = new DragEventArgs(new DataObject(sta), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move);
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cilj, new object[] { e });
        }

        [Fact]
        public void Pos_bar_pages_its_layers_checks_one_action_and_buttons_go_to_the_trash_bag_and_back()
        {
            BaznaForma forma = new BaznaForma { Width = 700, Height = 500 };
            ZenlaRix_KasaPosActionsBar traka = new ZenlaRix_KasaPosActionsBar { Dock = DockStyle.Top };
            EpPosToolBarButton gotovina = Dugme("Gotovina", 0, 0), kartica = Dugme("Kartica", 0, 1), cek = Dugme("Cek", 1, 0);
            traka.EpBarItems.AddRange(new IEpPosToolBarItem[] { gotovina, kartica, cek });
            forma.Controls.Add(traka);
            forma.Show();
            traka.EpFillLayer(0);
            Assert.Equal(new[] { "Gotovina", "Kartica" }, traka.TOOL_BAR.Controls.Cast<Control>().Select(c => c.Text).ToArray());

            Button sledeci = (Button)traka.Controls.Find("butNextLayer", true)[0], prethodni = (Button)traka.Controls.Find("butPreviousLayer", true)[0];
            sledeci.PerformClick();
            Assert.Equal(1, traka.TOOL_BAR.EpLayerIndex);
            Assert.Equal(new[] { "Cek" }, traka.TOOL_BAR.Controls.Cast<Control>().Select(c => c.Text).ToArray());
            sledeci.PerformClick();
            Assert.Equal(1, traka.TOOL_BAR.EpLayerIndex);
            prethodni.PerformClick();
            Assert.Equal(0, traka.TOOL_BAR.EpLayerIndex);

            // radio actions: the checked one is released when another passes validation
            traka.TOOL_BAR.EpAkcijaChecked += (s, e) => e.ValidacijaProsla = true;
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gotovina, new object[] { EventArgs.Empty });
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(kartica, new object[] { EventArgs.Empty });
            Assert.False(gotovina.EpChecked);
            Assert.True(kartica.EpChecked);

            // rearranging: a button dropped in the trash bag is unassigned; dropped on the bar it gets a cell again
            EpPosToolBar bar = new EpPosToolBar { Dock = DockStyle.Bottom, ColumnCount = 2, RowCount = 1, Height = 60, EpLayerIndex = 0 };
            EpToolBarRepositionListBox kesa = new EpToolBarRepositionListBox { Dock = DockStyle.Right, TOOL_BAR_CONTROL = bar, EpAlloweExpand = true };
            bar.EpToolBarDragDrop += (s, e) => kesa.OnDrop(s);
            forma.Controls.Add(bar);
            forma.Controls.Add(kesa);
            EpPosToolBarButton racun = Dugme("Racun", 0, 0);
            bar.EpOnFillToolBarLayer(0, new System.Collections.Generic.List<IEpPosToolBarItem> { racun });
            kesa.EpExpandTrashBag();
            Assert.Equal(kesa.EpMaxHeight, kesa.Height);
            Spusti(kesa.Controls.Find("lbTrashBag", true)[0], racun);
            Assert.Equal(1, kesa.EpTrashItemsCount);
            Assert.True(racun.TB_Unassigned);
            Assert.Equal(-1, racun.TB_LayerIndex);
            Assert.True(kesa.EpCheckIfExists(racun));

            Spusti(bar, racun);
            Assert.Equal(0, kesa.EpTrashItemsCount);
            Assert.False(racun.TB_Unassigned);
            Assert.Equal(0, racun.TB_LayerIndex);
            Assert.Same(bar, racun.Parent);
            forma.Close();
        }

        [Fact]
        public void Search_dialog_sorts_a_list_and_formats_dates_by_language()
        {
            frmDijalogPretrage dlg = new frmDijalogPretrage("Pretraga", "Tekst", "", "OK", "Otkazi");
            dlg.Show();
            TextBox txt = (TextBox)dlg.Controls.Find("txtPretraga", true)[0];
            Button ok = (Button)dlg.Controls.Find("btnOK", true)[0];
            Assert.False(ok.Enabled);
            txt.Text = "kasa";
            Assert.True(ok.Enabled);
            ok.PerformClick();
            Assert.True(dlg.getIzlazOK());
            Assert.Equal("kasa", dlg.getVrednost());

            ArrayList nazivi = new ArrayList { "Beta", "Alfa", "Gama" }, brojevi = new ArrayList { 2, 1, 3 };
            ListView lv = new ListView { View = View.Details };
            lv.Columns.Add("Naziv", "  Naziv");
            lv.Columns.Add("Broj", "  Broj");
            ListViewSortiranje.PopuniGrid popuni = () =>
            {
                lv.Items.Clear();
                for (int i = 0; i < nazivi.Count; i++) lv.Items.Add(new ListViewItem(new[] { (string)nazivi[i], brojevi[i].ToString() }));
            };
            popuni();
            ListViewSortiranje sort = new ListViewSortiranje(lv, new ListViewSortiranje.IdentifikacijaReda(null, typeof(int), brojevi),
                k => k == 0 ? nazivi : brojevi,
                (a, b) => { object n = nazivi[a]; nazivi[a] = nazivi[b]; nazivi[b] = n; object x = brojevi[a]; brojevi[a] = brojevi[b]; brojevi[b] = x; },
                popuni, new ArrayList(), new ArrayList { 0 }, new ArrayList { 1 }, new ArrayList(), new ArrayList());
            Assert.True(sort.postaviSortiranje(0, ListViewSortiranje.VrstaSortiranja.UZLAZNO));
            Assert.Equal(new[] { "Alfa", "Beta", "Gama" }, nazivi.Cast<string>().ToArray());
            Assert.True(sort.postaviSortiranje(1, ListViewSortiranje.VrstaSortiranja.SILAZNO));
            Assert.Equal(new[] { 3, 2, 1 }, brojevi.Cast<int>().ToArray());
            // A header too short for an arrow keeps its text.
            lv.Columns[1].Text = "#";
            Assert.True(sort.postaviSortiranje(1, ListViewSortiranje.VrstaSortiranja.UZLAZNO));
            Assert.Equal("#", lv.Columns[1].Text);

            PriborDatumVreme pdv = PriborDatumVreme.getPriborDatumVreme();
            DateTime d = new DateTime(2024, 7, 5, 0, 30, 0);
            Assert.Equal("07/05/2024", pdv.parsirajDatumVreme(d, PriborDatumVreme.Nacin.DATUM, 2));
            Assert.Equal("05/07/2024", pdv.parsirajDatumVreme(d, PriborDatumVreme.Nacin.DATUM, 1));
            Assert.Equal("05.07.2024", pdv.parsirajDatumVreme(d, PriborDatumVreme.Nacin.DATUM, 4));
            Assert.Equal("12:30:00 AM", pdv.parsirajDatumVreme(d, PriborDatumVreme.Nacin.VREME, 2));
            dlg.Close();
        }
    }
}
