// Example: a BaznaForma screen with the UI libraries' controls: a locked tab control, a grid with the context
// menu (copy, export, column layout) and the column filter (right click on a header), and the data-entry
// controls writing into the form's insert command; the tab "AltaZo" holds AltaZo's label, buttons and invoice-lines
// panel (argument "altazo" opens it; its button asks for right 1101, held by prodavac, in the authorization dialog).
// Captions and messages are lexemes from the database: start it first (bash stubs/SqlServer/start.sh); the
// example signs in as the seed user admin.
// MONO_IOMAP=all mono UiControls.Example.exe
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Albeno.Controls;
using Albeno.Factory;
using BazneKlase;
using BazneKontroleNew;
using BibliotekaKlasa;

class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        InitFactory.KreirajKontroler().UcitajInicijalnePodatkeAplikacije("admin", "admin");
        DataSet ds = new DataSet();
        DataTable dt = ds.Tables.Add("Artikal");
        dt.Columns.Add("Naziv", typeof(string));
        dt.Columns.Add("Cena", typeof(decimal));
        dt.Rows.Add("Brasno", 80m);
        dt.Rows.Add("Secer", 120m);
        dt.Rows.Add("So", 40m);
        SqlCommand ins = new SqlCommand("sp_InsertArtikal");
        ins.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
        ins.Parameters.Add("@Naziv", SqlDbType.NVarChar, 50);

        BaznaForma forma = new BaznaForma { Text = "Artikli", Size = new Size(640, 420), pKojaSpSelect = "Artikal", KoristimLayoutDGV_Helper = true };
        Albeno.Controls.EpTabControl tabovi = new Albeno.Controls.EpTabControl { Dock = DockStyle.Fill };
        TabPage lista = new TabPage("Lista"), unos = new TabPage("Unos");
        tabovi.TabPages.AddRange(new[] { lista, unos });

        DataGridView dgv = new DataGridView { Name = "dgvArtikli", Dock = DockStyle.Fill, DataSource = dt, AllowUserToAddRows = false };
        lista.Controls.Add(dgv);
        ZenlaRix_DGV_ContextMenu meni = new ZenlaRix_DGV_ContextMenu();
        meni.BeginInit();
        meni.XOwnerForm = forma;
        meni.EndInit();
        new ZenlaRix_DGV_Sort_Filter_Component().SetXEnableDGVFilter(dgv, true);

        BazniEditBoxNew naziv = new BazniEditBoxNew { Multiline = false, Location = new Point(10, 10), Width = 200, pKojaMiJeSelect = "Artikal",
            pKojiSamRedniBrojIUParametra = 1, pKojaInsKomanda = ins, pKojaUpdKomanda = ins };
        naziv.DataBindings.Add("Text", ds, "Artikal.Naziv");
        Label parametar = new Label { Location = new Point(10, 40), Width = 400 };
        naziv.TextChanged += delegate { parametar.Text = "@Naziv = " + ins.Parameters[1].Value; };
        Button zakljucaj = new Button { Text = "Zaključaj unos", Location = new Point(10, 70), Width = 150 };
        zakljucaj.Click += delegate { if (tabovi.EpIsLocked) tabovi.EpLockCancel(); else tabovi.EpLockTab(1); };
        unos.Controls.AddRange(new Control[] { naziv, parametar, zakljucaj });

        TabPage altazo = new TabPage("AltaZo");
        tabovi.TabPages.Add(altazo);
        AltaZo.Racun.EpPanelStavke stavke = new AltaZo.Racun.EpPanelStavke { Location = new Point(10, 40) };
        foreach (string s in new[] { "101   Brasno T-500              2", "102   Secer kristal               1", "103   So morska                    4" })
        {
            AltaZo.Racun.EpStavka red = new AltaZo.Racun.EpStavka();
            red.Controls.Add(new Label { Text = s, Dock = DockStyle.Fill, BackColor = Color.Transparent, TextAlign = ContentAlignment.MiddleLeft });
            stavke.StavkeRacuna.Add(red);
        }
        AltaZo.Base.EpDugmeBase odobri = new AltaZo.Base.EpDugmeBase { Text = "Odobrenje", Location = new Point(470, 40), Width = 120 };
        odobri.Click += delegate
        {
            AltaZo.Controls.EpAuthorization dlg = new AltaZo.Controls.EpAuthorization(1101);
            dlg.ShowDialog();
            forma.Text = dlg.JE_ODUSTANI ? "Artikli" : "Artikli - odobrio: " + dlg.PARAMETAR_IME + " " + dlg.PARAMETAR_PREZIME;
        };
        altazo.Controls.AddRange(new Control[] { new AltaZo.Base.EpLabelaBase { pIdLexeme = 1017, Location = new Point(10, 10) }, stavke, odobri,
            new AltaZo.Base.EpDugmeBase { pIdLexeme = 1085, Location = new Point(470, 75), Width = 120 } });
        if (args.Length > 0 && args[0] == "altazo") tabovi.SelectedTab = altazo;

        forma.Controls.Add(tabovi);
        Application.Run(forma);
    }
}
