using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Albeno.Factory;
using Albeno.Windows.Controls.GalromexDialogs;
using AltaZo.Misc.EpBrziMeni;
using AltaZo.Misc.EpBrziMeni.Util;
using BazneKlase;
using BibliotekaKlasa.StandardComponentsSupport;
using Tests.Zajednicko;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace Ui.Tests
{
    /// <summary>The task list of a worker (sp_VratiTaskoveRadnika) with the Word documents of a task (Galromex_MM).</summary>
    public class TaskoviTests
    {
        /// <summary>
        /// All of the document queries filter on this Fk_Task, and its rows are deleted first so
        /// that the counts start at zero.
        /// </summary>
        const int Task = 17002;

        /// <summary>
        /// Returns the first column of the first row, or null if there is none.
        /// </summary>
        static object Upit(string sql)
        {
            using (SqlConnection c = new SqlConnection(Setuj.pConnectionString))
            using (SqlCommand k = new SqlCommand(sql, c))
            {
                c.Open();
                return k.ExecuteScalar();
            }
        }

        /// <summary>The document open in the Word stand-in; closing it is what the user does in Word.</summary>
        static Word.Document Otvoren(ListViewDodatniTaskovi taskovi)
        {
            // Reads the private field vordTaskDok by name, so renaming that field breaks this
            // helper.
            return (Word.Document)typeof(ListViewDodatniTaskovi).GetField("vordTaskDok", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(taskovi);
        }

        /// <summary>Closes the document in Word and answers the date/description dialog (null: cancel).</summary>
        static void ZatvoriUWordu(Word.Document dok, string opis)
        {
            // The answer is set up before the close that leads to the dialog.
            Dijalozi.Odgovori<ListViewDodatniTaskovi.EpPrijavaTask_Dodatak>(d =>
            {
                if (opis == null) { ((Button)d.CancelButton).PerformClick(); return; }
                d.Controls.Find("tbTextOpisDodatak", true)[0].Text = opis;
                ((Button)d.Controls.Find("butOk", true)[0]).PerformClick();
            });
            // Word's Close takes its optional arguments by ref. wdDoNotSaveChanges keeps Word from
            // saving, so the only save checked is the program's own.
            object ne = Word.WdSaveOptions.wdDoNotSaveChanges, m = Missing.Value;
            dok.Close(ref ne, ref m, ref m);
        }

        [Fact]
        public void Task_list_attaches_a_Word_document_saves_it_when_Word_closes_it_and_reads_it_back()
        {
            PokretanjeBaze.Pokreni();
            Assert.True(InitFactory.KreirajKontroler().UcitajInicijalnePodatkeAplikacije("admin", "admin"));
            Upit("DELETE FROM Galromex_MM.dbo.PrijavaTaskDokument WHERE Fk_Task = " + Task);
            // the document icons are the installation's ..\Bmp pictures
            string koren = Path.Combine(Path.GetTempPath(), "albeno-taskovi");
            Directory.CreateDirectory(Path.Combine(koren, "Bmp"));
            Directory.CreateDirectory(Path.Combine(koren, "Rad"));
            // A blank 32×32 picture is enough; the icon file only has to exist.
            using (Bitmap slika = new Bitmap(32, 32)) slika.Save(Path.Combine(koren, "Bmp", "EpWord.png"), ImageFormat.Png);
            string folder = Environment.CurrentDirectory;
            // With Rad as the current folder, the relative ..\Bmp path resolves to the Bmp folder
            // created beside it. The finally block restores the previous folder.
            Environment.CurrentDirectory = Path.Combine(koren, "Rad");
            BaznaForma forma = new BaznaForma { Width = 700, Height = 400 };
            try
            {
                ListView lista = new ListView { View = View.Details, Dock = DockStyle.Left, Width = 400, HideSelection = false };
                EpBMeni panel = new EpBMeni { Dock = DockStyle.Fill };
                forma.Controls.Add(panel);
                forma.Controls.Add(lista);
                forma.Show();

                // worker 1's tasks of tab 1
                ListViewDodatniTaskovi.PodaciTaskovipoRadniku podaci = new ListViewDodatniTaskovi.PodaciTaskovipoRadniku();
                podaci.nadjiPodatke(1, Setuj.pGlavniJezik, 0, "", 1);
                // Worker 1 has tasks 1520 and 1521; item 1 below is 1521.
                Assert.Equal(new[] { 1520, 1521 }, podaci.getBroj().Cast<int>());
                Assert.Equal("Izveštaji", podaci.getModul()[1]);
                for (int i = 0; i < podaci.getBroj().Count; i++)
                    lista.Items.Add(new ListViewItem(new[] { "", podaci.getBroj()[i].ToString(), podaci.getOpis()[i].ToString() }));
                ListViewDodatniTaskovi taskovi = new ListViewDodatniTaskovi(forma, lista, panel, podaci, Setuj.pGlavniJezik,
                    Setuj.pSifraUsera, Setuj.pAktivnoPreduzece, 1, "Petar Petrović");
                lista.Items[1].Selected = true;
                taskovi.GetObjectsTask();
                // The documents were deleted at the start, so the selected task shows no icons.
                Assert.Empty(panel.Controls);

                // a new document from the task template, filled from the task; saved when Word closes it
                typeof(ListViewDodatniTaskovi).GetMethod("podigniDokTaska", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(taskovi, new object[] { true, podaci.getModul()[1] });
                Word.Document dok = Otvoren(taskovi);
                Assert.Equal("1521", dok.Fields[1].Result.Text);
                Assert.Equal("[1002] Galromex Export d.o.o. Beograd", dok.Fields[3].Result.Text);
                Assert.Equal("Izveštaji", dok.Fields[4].Result.Text);
                Assert.Equal("[1] Petar Petrović", dok.Fields[8].Result.Text);
                ZatvoriUWordu(dok, "Specifikacija");
                EpBMItem ikona = Assert.Single(panel.Controls.OfType<EpBMItem>());
                // The label is the task number followed by the document's sequence number.
                Assert.Equal("1521_1", ikona.EpLabelText);
                Assert.Equal("Specifikacija", Upit("SELECT opis FROM Galromex_MM.dbo.PrijavaTaskDokument WHERE Fk_Task = " + Task));

                // opened from the database by a double click, edited in Word and saved over it
                taskovi.radSaDodacimaTaska(new EpBMItemClickEventArgs(ikona, MouseButtons.Left, true, 2, -1));
                dok = Otvoren(taskovi);
                Assert.Equal("[1002] Galromex Export d.o.o. Beograd", dok.Fields[3].Result.Text);
                dok.Fields[5].Result.Text = "Izveštaj po satima i kasama";
                ZatvoriUWordu(dok, "Specifikacija, dopuna");
                ikona = Assert.Single(panel.Controls.OfType<EpBMItem>());
                Assert.Equal("Specifikacija, dopuna", Upit("SELECT opis FROM Galromex_MM.dbo.PrijavaTaskDokument WHERE Fk_Task = " + Task));
                taskovi.radSaDodacimaTaska(new EpBMItemClickEventArgs(ikona, MouseButtons.Left, true, 2, -1));
                dok = Otvoren(taskovi);
                Assert.Equal("Izveštaj po satima i kasama", dok.Fields[5].Result.Text);
                ZatvoriUWordu(dok, null);

                // deleting with no task selected: nothing is asked, nothing deleted
                lista.SelectedItems.Clear();
                bool pitano = false;
                // The timer is stopped afterwards so that this handler cannot answer a dialog from
                // a later step; pitano staying false shows that no question was asked.
                Timer tajmer = Dijalozi.Odgovori<PorukaDlg>(p => { pitano = true; p.Close(); });
                taskovi.radSaDodacimaTaska(new EpBMItemClickEventArgs(ikona, MouseButtons.Right, true, 1, 0));
                Dijalozi.Obradi();
                tajmer.Stop();
                Assert.False(pitano);
                Assert.Equal(1L, Convert.ToInt64(Upit("SELECT COUNT(*) FROM Galromex_MM.dbo.PrijavaTaskDokument WHERE Fk_Task = " + Task)));

                // with the task selected, after Yes the document is deleted
                lista.Items[1].Selected = true;
                string pitanje = null;
                Dijalozi.Odgovori<PorukaDlg>(p => { pitanje = p.Poruka; ((Button)p.AcceptButton).PerformClick(); });
                taskovi.radSaDodacimaTaska(new EpBMItemClickEventArgs(ikona, MouseButtons.Right, true, 1, 0));
                // The question names the document label and its task.
                Assert.StartsWith("Obrisati dokument \n1521_1 Izveštaj o prodaji po satima\ntaska 1521 od", pitanje);
                Assert.Empty(panel.Controls);
                Assert.Equal(0L, Convert.ToInt64(Upit("SELECT COUNT(*) FROM Galromex_MM.dbo.PrijavaTaskDokument WHERE Fk_Task = " + Task)));
            }
            finally
            {
                // The current folder is restored before the form closes.
                Environment.CurrentDirectory = folder;
                forma.Close();
            }
        }
    }
}
