using System.Windows.Forms;
using BazneKlase;
using Xunit;

namespace Ui.Tests
{
    public class PorukeTests
    {
        [Fact]
        public void U1_EpMessageBox_shows_caption_and_text_and_returns_the_choice()
        {
            string naslov = null, tekst = null;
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
    }
}
