using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Albeno.Factory;
using Albeno.Windows.Controls.GalromexDialogs;
using AltaZo.Base;
using AltaZo.Controls;
using AltaZo.Racun;
using AltaZo.Reports;
using AltaZo.Util.ObdaNia;
using BazneKlase;
using BibliotekaKlasa.Types;
using Tests.Zajednicko;
using Xunit;

namespace Ui.Tests
{
    /// <summary>AltaZo's buttons, authorization dialog, invoice-lines panel, report and mail.</summary>
    public class AltaZoKontroleTests
    {
        /// <summary>A line whose click and keys the test gives (they are protected in EpStavka).</summary>
        class Red : EpStavka
        {
            public void Klik() { OnClick(EventArgs.Empty); }
            public void Taster(Keys k) { OnKeyDown(new KeyEventArgs(k)); }
        }

        static void Sesija()
        {
            PokretanjeBaze.Pokreni();
            Assert.True(InitFactory.KreirajKontroler().UcitajInicijalnePodatkeAplikacije("admin", "admin"));
        }

        [Fact]
        public void Buttons_refuse_edit_on_a_restricted_form_and_the_scroll_button_paints_its_arrow()
        {
            Sesija();
            BaznaForma forma = new BaznaForma { Text = "Cenovnik", DaLiUserImaRWOgranicenje = true };
            EpDugmeBase izmena = new EpDugmeBase { pIdLexeme = 18 };
            EpDugmeBase zatvori = new EpDugmeBase { Location = new Point(0, 30) };
            EpButtonScrollBar dole = new EpButtonScrollBar { pImageIndex = 4, Size = new Size(24, 24), Location = new Point(0, 60) };
            forma.Controls.AddRange(new Control[] { izmena, zatvori, dole });
            forma.Show();
            Dijalozi.Obradi();
            int klikova = 0;
            izmena.Click += (s, e) => klikova++;
            zatvori.Click += (s, e) => klikova += 10;

            string naslov = null, tekst = null;
            Dijalozi.Odgovori<EpMessage>(f => { naslov = f.Caption; tekst = f.Message; f.Close(); });
            izmena.PerformClick();
            zatvori.PerformClick();

            Assert.Equal("Poruka", naslov);
            Assert.Equal("Korisnik : admin\nNemate pravo izmene podataka na ovoj formi\nForma : Cenovnik", tekst);
            Assert.Equal(10, klikova);
            using (Bitmap b = new Bitmap(24, 24))
            {
                dole.DrawToBitmap(b, new Rectangle(0, 0, 24, 24));
                // index 4 is the down arrow, drawn at (8, 10): its widest row is the cell's row 3
                Assert.Equal(Color.Black.ToArgb(), b.GetPixel(8 + 4, 10 + 3).ToArgb());
            }
            forma.Close();
        }

        [Fact]
        public void Authorization_gives_the_approver_for_the_right_and_refuses_a_wrong_password()
        {
            Sesija();
            string poruka = null;
            EpAuthorization dlg = new EpAuthorization(1101);
            Dijalozi.Odgovori<EpAuthorization>(f =>
            {
                TextBox login = (TextBox)f.Controls.Find("tbLogin", true)[0];
                TextBox lozinka = (TextBox)f.Controls.Find("tbPassword", true)[0];
                Button nastavi = (Button)f.Controls.Find("button3", true)[0];
                login.Focus(); login.Text = "admin";
                lozinka.Focus(); lozinka.Text = "admin";
                nastavi.Focus();
                // admin lacks the right: the boxes are cleared and Continue refuses
                Assert.Equal("", login.Text);
                Dijalozi.Odgovori<PorukaDlg>(p => { poruka = p.Poruka; p.Close(); });
                nastavi.PerformClick();
                login.Text = "prodavac";
                lozinka.Focus(); lozinka.Text = "prodavac";
                nastavi.Focus();
                nastavi.PerformClick();
            });
            dlg.ShowDialog();

            Assert.Equal("Odobrenje prekoračenja kreditnog limita", dlg.Controls.Find("labTextPrava", true)[0].Text);
            Assert.Equal("Opcija nije dostupna. nije izvršena autentifikacija...", poruka);
            Assert.False(dlg.JE_ODUSTANI);
            Assert.Equal(2, dlg.PARAMETAR_KOR_ID);
            Assert.Equal(2, dlg.PARAMETAR_FK_RADNIk);
            Assert.Equal("prodavac", dlg.PARAMETAR_USERNAME);
            Assert.Equal("Marković", dlg.PARAMETAR_PREZIME);
        }

        [Fact]
        public void Panel_adds_lines_moves_the_selection_and_deletes_only_a_deletable_line()
        {
            BaznaForma forma = new BaznaForma();
            EpPanelStavke panel = new EpPanelStavke();
            forma.Controls.Add(panel);
            forma.Show();
            List<int> izbori = new List<int>();
            panel.EpPanelStavkiCurrentStavkaChange += (s, e) => izbori.Add(e.index);
            Red[] redovi = { new Red(), new Red(), new Red { MozeBrisanje = false } };
            foreach (Red r in redovi) panel.StavkeRacuna.Add(r);
            Dijalozi.Obradi();

            Assert.Equal(new[] { 0, 1, 2 }, izbori);
            Assert.Equal(new[] { 26, 52, 78 }, redovi.Select(r => r.Top));
            ((Button)panel.Controls.Find("EpGore", false)[0]).PerformClick();
            Assert.Equal(1, panel.SelektovanaStavka);
            redovi[0].Klik();
            redovi[0].Taster(Keys.Down);
            Assert.Equal(1, panel.SelektovanaStavka);

            redovi[2].Taster(Keys.Delete);
            Assert.Equal(3, panel.StavkeRacuna.Count);
            redovi[1].Taster(Keys.Delete);
            Assert.Equal(2, panel.StavkeRacuna.Count);
            Assert.Equal(52, redovi[2].Top);
            Assert.Equal(1, panel.SelektovanaStavka);
            Assert.True(redovi[2].EpSelected);
            forma.Close();
        }

        [Fact]
        public void Report_prints_title_header_rows_sums_and_pages()
        {
            EpPrintDocReport rpt = new EpPrintDocReport { Title = "Spisak gresaka uvoza", NazivFirme = "Galromex", AdresaFirme = "Glavna 1", MestoFirme = "Beograd" };
            EpRedZaglavlja zaglavlje = new EpRedZaglavlja(Color.LightSteelBlue);
            zaglavlje.ColumnHeaders.AddColumn("Red", 20, Poravnanje.Left);
            zaglavlje.ColumnHeaders.AddColumn("Iznos", 15, Poravnanje.Right);
            rpt.ZaglavljeDetaljnogReda.Add(zaglavlje);
            for (int i = 1; i <= 150; i++)
            {
                EpDetaljniRed red = new EpDetaljniRed();
                red.Kolone.AddColumn("Stavka " + i, 20);
                red.Kolone.AddColumn(1.5m, 15, Poravnanje.Right, Color.Black, FontStyle.Regular, true);
                rpt.DetaljniRedovi.Add(red);
            }

            PrintDocument dokument = null;
            Dijalozi.Odgovori<PrintPreviewDialog>(f => { dokument = f.Document; f.Close(); });
            rpt.ReportExecute(PrintPreview.Preview, PrintOrientation.Portrait);
            // Mono prints and previews only on an installed printer (else InvalidPrinterException): the test
            // runs the document's page loop itself on A4 bitmaps (1/100 inch).
            MethodInfo stampaj = typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance);
            List<Bitmap> strane = new List<Bitmap>();
            PrintPageEventArgs strana;
            do
            {
                Bitmap b = new Bitmap(827, 1169);
                strane.Add(b);
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(Color.White);
                    strana = new PrintPageEventArgs(g, new Rectangle(50, 50, 727, 1069), new Rectangle(0, 0, 827, 1169), dokument.DefaultPageSettings);
                    stampaj.Invoke(dokument, new object[] { strana });
                }
            } while (strana.HasMorePages && strane.Count < 10);

            Assert.True(strane.Count >= 2);
            Assert.Equal(225m, (decimal)rpt.ReportFooter.Kolone[1].Value);
            Assert.True(strane.All(s => Enumerable.Range(0, s.Height / 4).Any(y => s.GetPixel(s.Width / 2, y).ToArgb() != Color.White.ToArgb())));

            bool odbijen = false;
            Dijalozi.Odgovori<Form>(f => { odbijen = true; f.Close(); }, f => f.GetType().Name == "MessageBoxForm");
            new EpPrintDocReport().ReportExecute(PrintPreview.Preview);
            Assert.True(odbijen);
        }

        [Fact]
        public void Mail_with_attachment_reaches_the_server_without_exposing_bcc()
        {
            PokretanjeBaze.Pokreni();
            string prilog = Path.Combine(Path.GetTempPath(), "racun-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(prilog, "Racun 17/2026, iznos 1.200,00");
            EmailInfo mail = new EmailInfo { From = "prodaja@galromex.rs", FromName = "Prodaja", To = "kupac@primer.rs", ToName = "Kupac", BCC = "arhiva@galromex.rs", Subject = "Racun 17", Body = "U prilogu je racun." };
            mail.Attachments.Add(prilog);
            string folder = PostaPrijema();
            DateTime od = DateTime.Now.AddSeconds(-1);
            EmailSender slanje = new EmailSender(EmailSender.SendClassType.SocketSend) { Server = "127.0.0.1", UserId = "prodaja", PassWord = "lozinka", Port = 1 };

            Assert.False(slanje.SendEmail(mail, 0));
            // Through System.Web.Mail too, a server that cannot be reached (nothing listens on port 25) is reported.
            Assert.False(new EmailSender { Server = "127.0.0.1" }.SendEmail(mail, 0));
            slanje.Port = PokretanjeBaze.Podesavanje("Services", "SmtpPort");
            Assert.True(slanje.SendEmail(mail, 0));

            // The sender waits for the server to accept each message, so both are stored when SendEmail returns.
            string[] poruke = Directory.GetFiles(folder, "*.eml").Where(f => File.GetLastWriteTime(f) >= od)
                .Select(File.ReadAllText).Where(t => t.Contains("Subject: Racun 17")).ToArray();
            Assert.Equal(2, poruke.Length);
            string kupcu = poruke.Single(t => t.Contains("Delivered-To: kupac@primer.rs"));
            Assert.DoesNotContain("arhiva@galromex.rs", kupcu);
            Assert.Equal("U prilogu je racun.", MimeKit.MimeMessage.Load(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(kupcu))).TextBody.Trim());
            string[] linije = kupcu.Split(new[] { "\r\n" }, StringSplitOptions.None);
            int i = Array.FindIndex(linije, l => l.StartsWith("Content-Disposition:attachment;name=\"" + Path.GetFileName(prilog)));
            Assert.Equal("Racun 17/2026, iznos 1.200,00", System.Text.Encoding.Default.GetString(Convert.FromBase64String(linije[i + 2])));
        }

        /// <summary>
        /// The receiver's folder (.run/mail of the checkout that started the stand-ins: this one, or the main
        /// checkout of this worktree).
        /// </summary>
        static string PostaPrijema()
        {
            string koren = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(koren, "Albeno.slnx"))) koren = Path.GetDirectoryName(koren);
            string gitdir = Path.Combine(koren, ".git");
            if (!Directory.Exists(Path.Combine(koren, ".run")) && File.Exists(gitdir))
                koren = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(File.ReadAllText(gitdir).Substring(7).Trim().TrimEnd('/'))));
            return Path.Combine(koren, ".run", "mail");
        }
    }
}
