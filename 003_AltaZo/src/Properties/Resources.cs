using System.Drawing;

namespace AltaZo.Properties
{
    /// <summary>
    /// Slike biblioteke. Prvi commit nema fajlove slika, pa se crtaju u kodu.
    /// </summary>
    internal class Resources
    {
        private static Bitmap logo;

        /// <summary>Znak programa (64x64) na dijalogu za odobrenje prava.</summary>
        internal static Bitmap albenologo11
        {
            get
            {
                if (logo == null)
                {
                    Bitmap bmp = new Bitmap(64, 64);
                    using (Graphics g = Graphics.FromImage(bmp))
                    using (Font f = new Font(FontFamily.GenericSansSerif, 28, FontStyle.Bold, GraphicsUnit.Pixel))
                    {
                        g.Clear(Color.SteelBlue);
                        System.Windows.Forms.TextRenderer.DrawText(g, "A", f, new Rectangle(0, 0, 64, 64), Color.White);
                    }
                    logo = bmp;
                }
                return logo;
            }
        }
    }
}
