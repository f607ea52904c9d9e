using System.Drawing;
using System.Windows.Forms;

namespace BibliotekaKlasa
{
    /// <summary>
    /// Prikaz formi: zajednicki font aplikacije.
    /// </summary>
    public class EpDisplayProperties
    {
        public static Font pFontAplikacije = new Font("Microsoft Sans Serif", 8.25F);

        /// <summary>
        /// Postavlja font aplikacije na formu (kontrole ga nasledjuju).
        /// </summary>
        public static void mePromeniFont(Form forma)
        {
            if (forma != null)
            {
                forma.Font = pFontAplikacije;
            }
        }
    }
}
