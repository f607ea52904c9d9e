using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BibliotekaKlasa
{
    /// <summary>
    /// Crtanje teksta i gradijenata za kontrole sa temom.
    /// </summary>
    public static class ZenlaRix_GraphicsExtension
    {
        public static void ZenlaRix_DrawText(this Graphics g, string text, Font font, Rectangle rect, Color color, TextFormatFlags flags)
        {
            TextRenderer.DrawText(g, text, font, rect, color, flags);
        }

        /// <summary>
        /// Vertikalni gradijent: colors[i] na relativnoj visini relativeIntensities[i] (0..1).
        /// </summary>
        public static void ZenlaRix_FillRectangleVerticalGradient(this Graphics g, Rectangle rect, Color[] colors, float[] relativeIntensities)
        {
            // Zero-sized areas are skipped, because a gradient brush cannot be built over an empty
            // rectangle.
            if (rect.Width <= 0 || rect.Height <= 0) return;
            using (LinearGradientBrush lgb = ZenlaRix_GraphicsUtil.ZenlaRix_GetLGB(rect, colors, relativeIntensities))
            {
                g.FillRectangle(lgb, rect);
            }
        }

        public static void ZenlaRix_FillPathVerticalGradient(this Graphics g, GraphicsPath path, RectangleF rect, Color[] colors, float[] relativeIntensities)
        {
            if (rect.Width <= 0 || rect.Height <= 0) return;
            using (LinearGradientBrush lgb = ZenlaRix_GraphicsUtil.ZenlaRix_GetLGB(Rectangle.Round(rect), colors, relativeIntensities))
            {
                g.FillPath(lgb, path);
            }
        }

        /// <summary>
        /// Radijalni gradijent po putanji: centerColor u sredini, surroundColors na ivici, samo unutar rect.
        /// </summary>
        public static void ZenlaRix_FillRectangleRadialGradient(this Graphics g, GraphicsPath path, Rectangle rect, Color centerColor, Color[] surroundColors)
        {
            if (rect.Width <= 0 || rect.Height <= 0) return;
            using (PathGradientBrush pgb = new PathGradientBrush(path))
            {
                pgb.CenterColor = centerColor;
                pgb.SurroundColors = surroundColors;
                // g.Clip returns a copy, and it is restored after filling so the caller's clipping
                // is unchanged.
                Region staraRegija = g.Clip;
                // Intersect keeps the fill inside both rect and the clip that was already set.
                g.SetClip(rect, CombineMode.Intersect);
                g.FillPath(pgb, path);
                g.Clip = staraRegija;
            }
        }

        /// <summary>
        /// Trougao (strelica) u pravougaoniku, okrenut na datu stranu; puni se bojom teksta teme,
        /// a sivom kada je iskljucen.
        /// </summary>
        public static void ZenlaRix_DrawTriangle(this Graphics g, Rectangle rect, ArrowDirection direction)
        {
            g.ZenlaRix_DrawTriangle(rect, direction, false);
        }

        public static void ZenlaRix_DrawTriangle(this Graphics g, Rectangle rect, ArrowDirection direction, bool disabled)
        {
            // d is half the shorter side, at least 1. For 16x10: d = 5, and a Down arrow is 10
            // wide and 4 tall, since d / 2 = 2.
            int cx = rect.X + rect.Width / 2, cy = rect.Y + rect.Height / 2, d = Math.Max(1, Math.Min(rect.Width, rect.Height) / 2);
            Point[] t;
            switch (direction)
            {
                case ArrowDirection.Up: t = new[] { new Point(cx - d, cy + d / 2), new Point(cx + d, cy + d / 2), new Point(cx, cy - d / 2) }; break;
                case ArrowDirection.Left: t = new[] { new Point(cx + d / 2, cy - d), new Point(cx + d / 2, cy + d), new Point(cx - d / 2, cy) }; break;
                case ArrowDirection.Right: t = new[] { new Point(cx - d / 2, cy - d), new Point(cx - d / 2, cy + d), new Point(cx + d / 2, cy) }; break;
                // Down and any other value fall here.
                default: t = new[] { new Point(cx - d, cy - d / 2), new Point(cx + d, cy - d / 2), new Point(cx, cy + d / 2) }; break;
            }
            // The brush is created and disposed on every call.
            using (Brush b = new SolidBrush(disabled ? SystemColors.GrayText : EpAplUtilities.ASP_COLORTABLE.Text))
                g.FillPolygon(b, t);
        }
    }

    public static class ZenlaRix_GraphicsUtil
    {
        /// <summary>
        /// Slika razvucena preko pravougaonika uz ocuvanje odnosa stranica, centrirana.
        /// </summary>
        public static void ZenlaRix_ImageRenderer(Graphics g, Rectangle rect, Image image)
        {
            if (image == null || rect.Width <= 0 || rect.Height <= 0) return;
            // The smaller ratio fits the whole image and may enlarge it. A 50x50 image in 200x100
            // gets ratio 2, becomes 100x100 and is offset 50 from the left.
            float odnos = Math.Min((float)rect.Width / image.Width, (float)rect.Height / image.Height);
            int w = (int)(image.Width * odnos), h = (int)(image.Height * odnos);
            g.DrawImage(image, new Rectangle(rect.X + (rect.Width - w) / 2, rect.Y + (rect.Height - h) / 2, w, h));
        }

        /// <summary>
        /// Boja izmedju c1 i c2: 0 daje c1, 1 daje c2.
        /// </summary>
        public static Color ZenlaRix_InterpolateColors(Color c1, Color c2, float amount)
        {
            // amount is not clamped. Outside 0..1 a channel can leave 0..255, and Color.FromArgb
            // then throws. With R from 100 to 200 and amount 0.25, R is 125.
            return Color.FromArgb(
                (int)(c1.A + (c2.A - c1.A) * amount),
                (int)(c1.R + (c2.R - c1.R) * amount),
                (int)(c1.G + (c2.G - c1.G) * amount),
                (int)(c1.B + (c2.B - c1.B) * amount));
        }

        public static LinearGradientBrush ZenlaRix_GetLGB(Rectangle rect, Color[] colors, float[] relativeIntensities)
        {
            // Width and height are raised to at least 1, because the brush constructor rejects a
            // zero size.
            Rectangle r = new Rectangle(rect.X, rect.Y, Math.Max(rect.Width, 1), Math.Max(rect.Height, 1));
            LinearGradientBrush lgb = new LinearGradientBrush(r, colors[0], colors[colors.Length - 1], LinearGradientMode.Vertical);
            // The blend is used only with matching lengths. Otherwise the brush is a plain
            // two-colour gradient from the first colour to the last. GDI+ requires the first
            // position to be 0 and the last to be 1.
            if (colors.Length > 1 && colors.Length == relativeIntensities.Length)
            {
                ColorBlend cb = new ColorBlend(colors.Length);
                cb.Colors = colors;
                cb.Positions = relativeIntensities;
                lgb.InterpolationColors = cb;
            }
            return lgb;
        }
    }

    public static class ZenlaRix_ColorExtensions
    {
        public static Pen ZenlaRix_PenFromColor(this Color color)
        {
            // The caller owns the returned Pen and must dispose it.
            return new Pen(color);
        }

        public static SolidBrush ZenlaRix_BrushFromColor(this Color color)
        {
            return new SolidBrush(color);
        }

        /// <summary>
        /// Pozitivna vrednost posvetljuje ka beloj, negativna potamnjuje ka crnoj (-1..1).
        /// </summary>
        public static Color ZenlaRix_ChangeLightness(this Color color, float amount)
        {
            // Alpha is kept. 0.5 on (100,0,0) gives (177,127,127), because fractions are
            // truncated.
            return amount >= 0
                ? ZenlaRix_GraphicsUtil.ZenlaRix_InterpolateColors(color, Color.FromArgb(color.A, Color.White), amount)
                : ZenlaRix_GraphicsUtil.ZenlaRix_InterpolateColors(color, Color.FromArgb(color.A, Color.Black), -amount);
        }
    }

    public static class ZenlaRix_RectangleExtensions
    {
        /// <summary>
        /// Putanja pravougaonika sa zaobljenim uglovima (gore levo, gore desno, dole desno, dole levo).
        /// </summary>
        public static GraphicsPath ZenlaRix_GetRoundedGraphicsPath(this Rectangle r, float topLeft, float topRight, float bottomRight, float bottomLeft)
        {
            GraphicsPath gp = new GraphicsPath();
            // The arc size is the width and height of the corner's bounding box. A zero corner
            // adds a single point, so CloseFigure still connects through a sharp corner.
            if (topLeft > 0) gp.AddArc(r.Left, r.Top, topLeft, topLeft, 180, 90); else gp.AddLine(r.Left, r.Top, r.Left, r.Top);
            if (topRight > 0) gp.AddArc(r.Right - topRight, r.Top, topRight, topRight, 270, 90); else gp.AddLine(r.Right, r.Top, r.Right, r.Top);
            if (bottomRight > 0) gp.AddArc(r.Right - bottomRight, r.Bottom - bottomRight, bottomRight, bottomRight, 0, 90); else gp.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);
            if (bottomLeft > 0) gp.AddArc(r.Left, r.Bottom - bottomLeft, bottomLeft, bottomLeft, 90, 90); else gp.AddLine(r.Left, r.Bottom, r.Left, r.Bottom);
            gp.CloseFigure();
            return gp;
        }

        /// <summary>
        /// Tacke taba sa kosim ivicama, otvoren prema strani na kojoj je sadrzaj.
        /// </summary>
        public static Point[] ZenlaRix_GetRectanglePoints(this Rectangle r, TabAlignment alignment)
        {
            // The slant is a third of the height, at most 6: height 24 gives 6, height 12 gives 4.
            int k = Math.Min(6, r.Height / 3);
            switch (alignment)
            {
                case TabAlignment.Bottom:
                    return new Point[] { new Point(r.Left, r.Top), new Point(r.Left + k, r.Bottom), new Point(r.Right - k, r.Bottom), new Point(r.Right, r.Top) };
                case TabAlignment.Left:
                    return new Point[] { new Point(r.Right, r.Top), new Point(r.Left, r.Top + k), new Point(r.Left, r.Bottom - k), new Point(r.Right, r.Bottom) };
                case TabAlignment.Right:
                    return new Point[] { new Point(r.Left, r.Top), new Point(r.Right, r.Top + k), new Point(r.Right, r.Bottom - k), new Point(r.Left, r.Bottom) };
                default:
                    // Top and any other alignment: wide at the bottom edge, narrowing upward.
                    return new Point[] { new Point(r.Left, r.Bottom), new Point(r.Left + k, r.Top), new Point(r.Right - k, r.Top), new Point(r.Right, r.Bottom) };
            }
        }
    }
}
