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

        private static Bitmap aspNext, aspNextLock, aspPrevious, aspPreviousLock, aspUp, aspUpLock;

        /// <summary>Strelice dugmadi za listanje slojeva POS traka (32x32); Lock je ista strelica, siva.</summary>
        internal static Bitmap AspNext { get { return aspNext ?? (aspNext = Strelica(90, Color.White)); } }
        internal static Bitmap AspNextLock { get { return aspNextLock ?? (aspNextLock = Strelica(90, Color.Gray)); } }
        internal static Bitmap AspPrevious { get { return aspPrevious ?? (aspPrevious = Strelica(270, Color.White)); } }
        internal static Bitmap AspPreviousLock { get { return aspPreviousLock ?? (aspPreviousLock = Strelica(270, Color.Gray)); } }
        internal static Bitmap AspUp { get { return aspUp ?? (aspUp = Strelica(0, Color.White)); } }
        internal static Bitmap AspUpLock { get { return aspUpLock ?? (aspUpLock = Strelica(0, Color.Gray)); } }

        /// <summary>Trougao okrenut na gore, zarotiran za ugao (stepeni, u smeru kazaljke).</summary>
        private static Bitmap Strelica(float ugao, Color boja)
        {
            Bitmap bmp = new Bitmap(32, 32);
            using (Graphics g = Graphics.FromImage(bmp))
            using (SolidBrush b = new SolidBrush(boja))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.TranslateTransform(16, 16);
                g.RotateTransform(ugao);
                g.FillPolygon(b, new[] { new PointF(0, -11), new PointF(11, 8), new PointF(-11, 8) });
            }
            return bmp;
        }
    }
}
