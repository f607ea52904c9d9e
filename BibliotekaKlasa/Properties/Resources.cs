using System.Drawing;

namespace BibliotekaKlasa.Properties
{
    /// <summary>
    /// Slike biblioteke. Prvi commit nema fajlove slika, pa se ikone crtaju u kodu.
    /// </summary>
    internal class Resources
    {
        private static Bitmap aspFilterWhite;

        /// <summary>
        /// Bela ikona levka (16x16) za zaglavlje filtrirane kolone.
        /// </summary>
        internal static Bitmap AspFilterWhite
        {
            get
            {
                if (aspFilterWhite == null)
                {
                    Bitmap bmp = new Bitmap(16, 16);
                    using (Graphics g = Graphics.FromImage(bmp))
                    using (Pen okvir = new Pen(Color.DimGray))
                    {
                        Point[] levak = { new Point(1, 2), new Point(14, 2), new Point(9, 8), new Point(9, 14), new Point(6, 12), new Point(6, 8) };
                        g.FillPolygon(Brushes.White, levak);
                        g.DrawPolygon(okvir, levak);
                    }
                    aspFilterWhite = bmp;
                }
                return aspFilterWhite;
            }
        }
    }
}
