/*
 * Derives four-color tab gradients for each visual state from one base color, moving every RGB
 * channel a fraction toward 255 or toward 0 while keeping alpha. GetColors picks the builder for
 * the state; Clicked reuses the Selected gradient passed through ControlPaint.LightLight. The
 * foreground color returned with it is white or black, chosen from the luminance of the gradient's
 * first color. RGB and HSL conversion helpers sit alongside, with their own rounding clamp.
 */
using BibliotekaKlasa;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Albeno.Controls
{
    // ================================================================
    // ZenlaRix_TabColorHelper
    // Derives tab gradient colors and foreground colors for the visual
    // states (normal, hovered, selected, clicked) from a base color.
    // ================================================================
    public static class ZenlaRix_TabColorHelper
    {
        // ------------------------------------------------------------
        // VisualState
        // ------------------------------------------------------------
        public enum VisualState
        {
            Normal,
            Hovered,
            Selected,
            Clicked
        }

        // ------------------------------------------------------------
        // Provides a 4-color gradient and calculated foreground color for the
        // specified base hue and visual state.
        // ------------------------------------------------------------
        public static Color[] GetColors(
            Color baseColor,
            VisualState state,
            out Color foreColor)
        {
            Color[] colors;

            switch (state)
            {
                case VisualState.Selected:
                    colors = BuildSelected(baseColor); // dark gradient [0] → light variant
                    break;
                case VisualState.Hovered:
                    colors = BuildHovered(baseColor);
                    break;
                case VisualState.Clicked:
                    colors = BuildClicked(baseColor);
                    break;
                // Normal and any value outside the enum both fall here.
                default:
                    colors = BuildNormal(baseColor);
                    break;
            }

            // Automatic ForeColor: White/Black selection based on luminance of first color
            foreColor = GetAutoForeColor(colors[0]);

            return colors;
        }
        

        /// <summary>
        /// The same as the first step of GetNormalForeColor: each channel drops by 35%, so 200
        /// becomes 130.
        /// </summary>
        public static Color GetIdleForeColor(Color baseBackColor)
        {
            return Darken(baseBackColor, 0.35f);
        }

        // ------------------------------------------------------------
        // RGB ↔ HSL
        // ------------------------------------------------------------
        static void RgbToHsl(
            Color color,
            out float h,
            out float s,
            out float l)
        {
            // Channels are scaled to 0..1; h, s and l also come out in 0..1, with h as a fraction
            // of the full circle.
            float r = color.R / 255f;
            float g = color.G / 255f;
            float b = color.B / 255f;

            float max = Math.Max(r, Math.Max(g, b));
            float min = Math.Min(r, Math.Min(g, b));
            l = (max + min) / 2f;

            // When max and min match the color is grey, so hue and saturation are 0.
            if (Math.Abs(max - min) < 0.0001f)
            {
                h = 0f;
                s = 0f;
                return;
            }

            float d = max - min;

            // The saturation formula depends on which half lightness falls in. For pure red, l =
            // 0.5 is not above 0.5, so s = 1 / (1 + 0) = 1, and h = 0.
            s = l > 0.5f
                ? d / (2f - max - min)
                : d / (max + min);

            // Adding 6 when g < b keeps hues in the red sector positive before the division by 6.
            if (max == r) h = (g - b) / d + (g < b ? 6f : 0f);
            else if (max == g) h = (b - r) / d + 2f;
            else h = (r - g) / d + 4f;

            h /= 6f;
        }

        static Color HslToRgb(float h, float s, float l)
        {
            float r, g, b;

            // Zero saturation gives grey, with every channel equal to l.
            if (s == 0f)
            {
                r = g = b = l;
            }
            else
            {
                float q = l < 0.5f
                    ? l * (1f + s)
                    : l + s - l * s;

                float p = 2f * l - q;

                // Red and blue sample the hue a third of a turn on either side of green.
                r = HueToRgb(p, q, h + 1f / 3f);
                g = HueToRgb(p, q, h);
                b = HueToRgb(p, q, h - 1f / 3f);
            }

            return Color.FromArgb(
                ClampToByte(r * 255f),
                ClampToByte(g * 255f),
                ClampToByte(b * 255f));
        }

        static float HueToRgb(float p, float q, float t)
        {
            // For h in 0..1, h ± 1/3 lies at most one turn out of range, so a single wrap is
            // enough.
            if (t < 0) t += 1;
            if (t > 1) t -= 1;

            if (t < 1f / 6f) return p + (q - p) * 6f * t;
            if (t < 1f / 2f) return q;
            if (t < 2f / 3f) return p + (q - p) * (2f / 3f - t) * 6f;
            return p;
        }

        static int ClampToByte(float value)
        {
            if (value < 0f) return 0;
            if (value > 255f) return 255;
            // Rounds half up, whereas Clamp only bounds an int.
            return (int)(value + 0.5f);
        }

        // ------------------------------------------------------------
        // Normal
        // First color: base lightened by 25%
        // ------------------------------------------------------------
        public static Color GetNormalForeColor(Color baseColor)
        {
            // Darkens twice, by 35% and then 10%: a channel of 200 becomes 130, then 130 - 13 =
            // 117.
            Color c = Darken(baseColor, 0.35f);
            return Darken(c, 0.10f);
        }

        static Color[] BuildNormal(Color baseColor)
        {
            return new Color[]
            {
                Lighten(baseColor, 0.25f),  // gradient[0] – base
                Lighten(baseColor, 0.10f),  // gradient[1]
                Lighten(baseColor, 0.18f),  // gradient[2]
                Lighten(baseColor, 0.35f)   // gradient[3]
            };
        }

        // ------------------------------------------------------------
        // Selected
        // First color: dark — base darkened by 35%.
        // ------------------------------------------------------------
        static Color[] BuildSelected(Color baseColor)
        {
            // Dark first color: base darkened ~35%
            Color dark = Darken(baseColor, 0.35f);

            return new Color[]
            {
                dark,                       // gradient[0] – dark
                Darken(dark, 0.05f),        // gradient[1]
                Darken(dark, 0.10f),        // gradient[2]
                Lighten(baseColor, 0.45f)   // gradient[3] – relatively light
            };
        }

        // ------------------------------------------------------------
        // Hovered
        // First color: silvery — strongly lightened base.
        // ------------------------------------------------------------
        static Color[] BuildHovered(Color baseColor)
        {
            // Ends at pure White whatever the base color is.
            return new Color[]
            {
                Lighten(baseColor, 0.45f),  // gradient[0] – silvery
                Lighten(baseColor, 0.35f),  // gradient[1]
                Lighten(baseColor, 0.45f),  // gradient[2]
                Color.White                 // gradient[3]
            };
        }

        // ------------------------------------------------------------
        // Clicked
        // The Selected gradient with every color strongly lightened.
        // ------------------------------------------------------------
        static Color[] BuildClicked(Color baseColor)
        {
            // Built from the Selected gradient, with each of its colors lightened by
            // ControlPaint.LightLight.
            Color[] sel = BuildSelected(baseColor);

            return new Color[]
            {
                ControlPaint.LightLight(sel[0]),
                ControlPaint.LightLight(sel[1]),
                ControlPaint.LightLight(sel[2]),
                ControlPaint.LightLight(sel[3])
            };
        }

        // ------------------------------------------------------------
        // Auxiliary: Lighten, Darken, Clamp, GetAutoForeColor
        // ------------------------------------------------------------
        static Color Lighten(Color c, float amount)
        {
            // Moves each channel toward 255 by the given fraction and truncates: 100 lightened by
            // 0.25 becomes 100 + (int)38.75 = 138.
            return Color.FromArgb(
                c.A,
                Clamp(c.R + (int)((255 - c.R) * amount)),
                Clamp(c.G + (int)((255 - c.G) * amount)),
                Clamp(c.B + (int)((255 - c.B) * amount)));
        }

        static Color Darken(Color c, float amount)
        {
            // Moves each channel toward 0 and truncates the loss: 215 darkened by 0.35 becomes 215
            // - (int)75.25 = 140.
            return Color.FromArgb(
                c.A,
                Clamp(c.R - (int)(c.R * amount)),
                Clamp(c.G - (int)(c.G * amount)),
                Clamp(c.B - (int)(c.B * amount)));
        }

        /// <summary>
        /// Bounds an int to 0..255 without rounding.
        /// </summary>
        static int Clamp(int value)
        {
            if (value < 0) return 0;
            if (value > 255) return 255;
            return value;
        }

        // Calculates luminance with ITU-R BT.601 weights.
        // Selects White below a threshold of 140 (out of 255), otherwise Black.
        static Color GetAutoForeColor(Color backColor)
        {
            double luminance =
                0.299 * backColor.R +
                0.587 * backColor.G +
                0.114 * backColor.B;

            return luminance < 140
                ? Color.White
                : Color.Black;
        }
    }
}
