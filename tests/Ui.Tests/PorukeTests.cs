using System;
using System.Windows.Forms;
using Albeno.Windows.Controls.GalromexDialogs;
using BazneKlase;
using Xunit;

namespace Ui.Tests
{
    public class PorukeTests
    {
        [Fact]
        public void EpMessageBox_shows_caption_and_text_and_returns_the_choice()
        {
            string naslov = null, tekst = null;
            // Show returns the choice only once the dialog has closed, so the answer has to be set
            // up before the call.
            Dijalozi.Odgovori<EpMessage>(f =>
            {
                naslov = f.Caption;
                tekst = f.Message;
                ((Button)f.CancelButton).PerformClick();
            });

            DialogResult rez = EpUtil.EpMessageBox.Show("Naslov", "Obrisati dokument?", true, EpUtil.EpMessageBoxType.DaNe);

            Assert.Equal(DialogResult.No, rez);
            Assert.Equal("Naslov", naslov);
            Assert.Equal("Obrisati dokument?", tekst);
        }

        [Fact]
        public void PorukaDlg_asks_with_the_callers_captions_and_shows_an_exception_with_its_causes()
        {
            string da = null, ne = null;
            Dijalozi.Odgovori<PorukaDlg>(f =>
            {
                da = ((Button)f.AcceptButton).Text;
                ne = ((Button)f.CancelButton).Text;
                ((Button)f.AcceptButton).PerformClick();
            });
            Assert.Equal(DialogResult.Yes, PorukaDlg.PrikaziDialogPitanjeDaNe("Sačuvati dokument?", "Sačuvaj", "Odustani"));
            Assert.Equal("Sačuvaj", da);
            Assert.Equal("Odustani", ne);

            string poruka = null;
            Dijalozi.Odgovori<PorukaDlg>(f => { poruka = f.Poruka; f.Close(); });
            PorukaDlg.PrikaziDialog(new Exception("Snimanje nije uspelo", new InvalidOperationException("Veza je prekinuta")));
            // The message and the inner exception's message are joined with "\n".
            Assert.Equal("Snimanje nije uspelo\nVeza je prekinuta", poruka);
        }
    }
}
