using System.Drawing;
using Albeno.Systems.Enums;

namespace BibliotekaKlasa.EpColorStyleEntity
{
    /// <summary>
    /// Boje teme kojima se crtaju kontrole (dugmad, labele, tabovi, gridovi).
    /// </summary>
    public class AltaZoColorTableBase
    {
        /// <summary>
        /// All fields are public and mutable. A bare base instance leaves every colour as
        /// Color.Empty and every array as null.
        /// </summary>
        public Color Text;
        public Color Background;
        public Color HeaderColor1;
        public Color BandCollapsedBgColor1;
        public Color BandCollapsedBgColor2;
        public Color Border;
        public Color BorderInner;
        public Color ButtonNormalColor1, ButtonNormalColor2, ButtonNormalColor3, ButtonNormalColor4;
        public Color ButtonHoveredColor1, ButtonHoveredColor2, ButtonHoveredColor3, ButtonHoveredColor4;
        public Color ButtonActiveColor1, ButtonActiveColor2, ButtonActiveColor3, ButtonActiveColor4;
        public Color ButtonClickedColor1, ButtonClickedColor2, ButtonClickedColor3, ButtonClickedColor4;
        public Color ComboBoxNormalForeColor;
        public Color CollapseButtonClickedColor2;
        public Color CollapseButtonHoveredColor1;
        public Color CollapseButtonHoveredColor2;
        public Color GroupColor1;
        public Color ZenlaRix_PanelBackColor;
        public Color ZenlaRix_DGV_AlternatingBackColor;
        public Color[] RequiredForeColor;
        public Color[] TabNormalColor;
        public Color[] TabActiveColor;
        public Color[] TabHoveredColor;
        public Color[] TabClickedColor;
        public Color[] ZenlaRix_DGV_HeaderBackColor;
    }

    /// <summary>
    /// Tabela boja za izabrani stil: sve boje se izvode iz osnovne boje stila
    /// (plava za Galromex/Blue/Office*Blue, siva za Silver, tamna za Black, zelena za Green).
    /// </summary>
    public class EpColorTablePicker : AltaZoColorTableBase
    {
        public EpColorTablePicker(EpColorStyle style)
        {
            // The style is matched by its enum name text, so any member whose name contains one of
            // the words below gets that base colour.
            string naziv = style.ToString();
            Color osnovna = Color.FromArgb(79, 129, 189);
            // The tests run in order, so a name containing both "Silver" and "Black" gets silver.
            // Classic, OFF and None use the system ControlDark. Everything else keeps the blue
            // (79, 129, 189).
            if (naziv.Contains("Silver")) osnovna = Color.FromArgb(150, 158, 170);
            else if (naziv.Contains("Black")) osnovna = Color.FromArgb(70, 70, 74);
            else if (naziv.Contains("Green")) osnovna = Color.FromArgb(107, 150, 80);
            else if (style == EpColorStyle.Classic || style == EpColorStyle.OFF || style == EpColorStyle.None) osnovna = SystemColors.ControlDark;

            // Only the Black styles get light text; all other styles use near-black.
            Text = naziv.Contains("Black") ? Color.WhiteSmoke : Color.FromArgb(30, 30, 30);
            // Background and ZenlaRix_DGV_AlternatingBackColor both use factor 0.8, so they always
            // come out equal.
            Background = osnovna.ZenlaRix_ChangeLightness(0.8f);
            HeaderColor1 = osnovna.ZenlaRix_ChangeLightness(0.3f);
            BandCollapsedBgColor1 = osnovna.ZenlaRix_ChangeLightness(0.7f);
            BandCollapsedBgColor2 = osnovna.ZenlaRix_ChangeLightness(0.5f);
            Border = osnovna.ZenlaRix_ChangeLightness(-0.3f);
            BorderInner = osnovna.ZenlaRix_ChangeLightness(0.6f);
            ButtonNormalColor1 = osnovna.ZenlaRix_ChangeLightness(0.75f);
            ButtonNormalColor2 = osnovna.ZenlaRix_ChangeLightness(0.65f);
            ButtonNormalColor3 = osnovna.ZenlaRix_ChangeLightness(0.55f);
            ButtonNormalColor4 = osnovna.ZenlaRix_ChangeLightness(0.7f);
            // The hover and clicked colours are fixed and do not depend on the style, so every
            // theme shares them.
            ButtonHoveredColor1 = Color.FromArgb(255, 244, 204);
            ButtonHoveredColor2 = Color.FromArgb(255, 231, 162);
            ButtonHoveredColor3 = Color.FromArgb(255, 215, 100);
            ButtonHoveredColor4 = Color.FromArgb(255, 230, 150);
            ButtonActiveColor1 = osnovna.ZenlaRix_ChangeLightness(0.5f);
            ButtonActiveColor2 = osnovna.ZenlaRix_ChangeLightness(0.35f);
            ButtonActiveColor3 = osnovna.ZenlaRix_ChangeLightness(0.2f);
            ButtonActiveColor4 = osnovna.ZenlaRix_ChangeLightness(0.45f);
            ButtonClickedColor1 = Color.FromArgb(251, 200, 110);
            ButtonClickedColor2 = Color.FromArgb(250, 180, 80);
            ButtonClickedColor3 = Color.FromArgb(245, 160, 60);
            ButtonClickedColor4 = Color.FromArgb(250, 190, 100);
            ComboBoxNormalForeColor = osnovna.ZenlaRix_ChangeLightness(-0.5f);
            CollapseButtonClickedColor2 = osnovna.ZenlaRix_ChangeLightness(0.4f);
            CollapseButtonHoveredColor1 = osnovna.ZenlaRix_ChangeLightness(0.6f);
            CollapseButtonHoveredColor2 = osnovna.ZenlaRix_ChangeLightness(0.5f);
            GroupColor1 = osnovna.ZenlaRix_ChangeLightness(0.85f);
            ZenlaRix_PanelBackColor = osnovna.ZenlaRix_ChangeLightness(0.9f);
            ZenlaRix_DGV_AlternatingBackColor = osnovna.ZenlaRix_ChangeLightness(0.8f);
            RequiredForeColor = new Color[] { Color.Maroon, Color.Red };
            // tabovi se crtaju u 4 tacke gradijenta (0, 0.62, 0.62, 1)
            TabNormalColor = new Color[] { ButtonNormalColor1, ButtonNormalColor2, ButtonNormalColor3, ButtonNormalColor4 };
            // The first two stops and the last two stops are equal, so the active tab shows two
            // flat bands that switch at 0.62 instead of a gradient.
            TabActiveColor = new Color[] { ZenlaRix_PanelBackColor, ZenlaRix_PanelBackColor, ButtonNormalColor1, ButtonNormalColor1 };
            TabHoveredColor = new Color[] { ButtonHoveredColor1, ButtonHoveredColor2, ButtonHoveredColor3, ButtonHoveredColor4 };
            TabClickedColor = new Color[] { ButtonClickedColor1, ButtonClickedColor2, ButtonClickedColor3, ButtonClickedColor4 };
            // The header gradient runs from the derived HeaderColor1 to the unchanged base colour.
            ZenlaRix_DGV_HeaderBackColor = new Color[] { HeaderColor1, osnovna };
        }
    }
}
