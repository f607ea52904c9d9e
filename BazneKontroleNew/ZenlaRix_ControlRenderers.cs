/*
 * Paints a custom button control in one of several colour styles picked by the global
 * EpAplUtilities.ASP_STYLE setting, then draws its image and caption on top. OnRenderButton
 * chooses a background painter: OnRenderButton03 draws a two-colour gradient, OnRenderButton07 a
 * four-stop gradient with a hard edge, and OnRenderButton10 a flat fill with state-dependent
 * gradients and a glow. Next, OnRenderButtonImage places the image and may change the text
 * rectangle and text flags, which OnRenderButtonText then uses. The global style is shared state
 * that OnRenderButton overwrites for custom-painted buttons and restores at its end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BibliotekaKlasa;
using BibliotekaKlasa.AlbevikUtil;
using Albeno.Windows.Controls;
using Albeno.Systems.Enums;
using Albeno.Systems;

namespace BazneKontroleNew {
    #region class ZenlaRix_ControlRenderers ................................
    ///<summary>This class holds specially rendered controls.</summary>
    public class ZenlaRix_ControlRenderers : ZenlaRix_RendererBase {
        

        #region construction and destruction.................................

		public ZenlaRix_ControlRenderers() { }

        #endregion

        #region Rendering button control ...............................
        /// <summary>
        /// Draws the whole button in a fixed order: background, then image, then text, so later
        /// layers paint over earlier ones. Enabled buttons use XButtonImage and disabled ones use
        /// XLockedImage.
        /// </summary>
        public override void OnRenderButton(Graphics g, IZenlaRix_ControlRenderer rnd) {
            #region DECLARATION
            BaznoDugmeNew button = rnd.XRendererOwner as BaznoDugmeNew;
            Rectangle boundsRC = button.ClientRectangle;
            TextFormatFlags fFlags = 0;
            Image image = button.Enabled ? button.XButtonImage : button.XLockedImage;
            // The global style is saved because the custom-paint branch overwrites it. Setting it
            // to Custom also makes the Default check before the text step pass, so custom-painted
            // buttons get their caption even when the global style is Default.
            EpColorStyle PmAplStyle = EpAplUtilities.ASP_STYLE;
            #endregion DECLARATION
            if(button.XCustomPaint) {
                EpAplUtilities.ASP_STYLE = EpColorStyle.Custom;
                OnRenderButton10(g, rnd);
            } else {
                // A style not named in any case, such as Default, paints no background here.
                switch(EpAplUtilities.ASP_STYLE) {
                case EpColorStyle.Winforms8:
                case EpColorStyle.Vista:
                case EpColorStyle.Vista2:
                OnRenderButton03(g, rnd);
                break;

                case EpColorStyle.Office12Blue:
                case EpColorStyle.Office12Black:
                case EpColorStyle.Office12Silver:
                OnRenderButton07(g, rnd);
                break;

                case EpColorStyle.Galromex:
                case EpColorStyle.Office15Blue:
                case EpColorStyle.Office15Black:
                case EpColorStyle.Office15Silver:
                OnRenderButton10(g, rnd);
                break;
                }
            }

            #region IMAGE RENDER
            // A disabled button with no locked image falls back to its normal image.
            if(image == null) {
                if(!button.Enabled) {
                    image = button.XButtonImage;
                }
            }
            // With an image, the caption sits at the bottom unless OnRenderButtonImage replaces
            // these flags. Without one, it is centred in the full client rectangle.
            fFlags = image != null ? TextFormatFlags.Bottom : TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
            if(image != null) {
                OnRenderButtonImage(g, rnd, image, ref fFlags, ref boundsRC);
            }
            #endregion
            #region TEXT RENDER
            //DrawText
            if(EpAplUtilities.ASP_STYLE != EpColorStyle.Default) {
                // The button itself is passed as the renderer argument, so the text step reads its
                // owner and options through that interface.
                OnRenderButtonText(g, button, fFlags, boundsRC);
            }
            #endregion
            // Restores the style saved at the start, so the temporary Custom value does not reach
            // other controls.
            EpAplUtilities.ASP_STYLE = PmAplStyle;
        }
        /// <summary>
        /// Picks the caption colour from the colour table unless the button's XCustomPaintForeColor
        /// differs from it. A disabled button uses a much lighter shade of that colour. XSingleLine
        /// chooses single-line or word-wrapped text, and EndEllipsis trims overflow with an
        /// ellipsis.
        /// </summary>
        private void OnRenderButtonText(Graphics g, IZenlaRix_ControlRenderer rnd, TextFormatFlags fFlags, Rectangle boundsRC) {
            BaznoDugmeNew btn = rnd.XRendererOwner as BaznoDugmeNew;
            Color foreColor = EpAplUtilities.ASP_COLORTABLE.Text;
            if(btn.XCustomPaintForeColor.Equals(EpAplUtilities.ASP_COLORTABLE.Text) == false) {
                foreColor = btn.XCustomPaintForeColor;
            }
            ZenlaRix_GraphicsExtension.ZenlaRix_DrawText(
                g, rnd.XRendererOwner.Text, rnd.XRendererOwner.Font,
                boundsRC, rnd.XRendererOwner.Enabled ? foreColor : ControlPaint.LightLight(foreColor),
                (btn.XSingleLine ? TextFormatFlags.SingleLine : TextFormatFlags.WordBreak) | fFlags | TextFormatFlags.EndEllipsis
            );
        }
        /// <summary>
        /// Lays out the image by XZenlaRix_LocationOfImage. Only the Left mode moves the text
        /// rectangle. Any other location value draws nothing, and the caller's Bottom flag stays in
        /// force.
        /// </summary>
        private void OnRenderButtonImage(Graphics g, IZenlaRix_ControlRenderer rnd, Image image, ref TextFormatFlags fFlags, ref Rectangle boundsRC) {
            if(image != null) {
                if(rnd.XZenlaRix_LocationOfImage == ZenlaRix_LocationOfImage.Center) {
                    //1) za dugme u centru
                    Int32 imageWidth = rnd.XRendererOwner.ClientRectangle.Width - 8;
                    // Integer division rounds down first. For a height of 61: 61/3 = 20, times 2
                    // is 40, minus 4 gives 36, so the image fills about the top two-thirds. The
                    // caption is then centred over the whole button.
                    Int32 imageHeight =(rnd.XRendererOwner.Height /3) * 2 - 4;
                    Rectangle imageRect =new Rectangle(4, 4, imageWidth, imageHeight);
                    ZenlaRix_GraphicsUtil.ZenlaRix_ImageRenderer(g, imageRect, image);
                    fFlags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                } else if(rnd.XZenlaRix_LocationOfImage == ZenlaRix_LocationOfImage.Left) {
                    //2) za dugme sa slikom lijevo
                    Int32 imageWidth = rnd.XRendererOwner.Height - 4;
                    // The image is a square whose side is the control height minus 4, placed at
                    // (2,2). For a height of 30 it is 26x26, and the text rectangle then starts at
                    // x = 30.
                    Int32 imageHeight = rnd.XRendererOwner.Height - 4;
                    Rectangle imageRect =new Rectangle(2, 2, imageWidth, imageHeight);
                    ZenlaRix_GraphicsUtil.ZenlaRix_ImageRenderer(g, imageRect, image);
                    boundsRC =new Rectangle(imageWidth +4, rnd.XRendererOwner.ClientRectangle.Y, rnd.XRendererOwner.ClientRectangle.Width -imageWidth, rnd.XRendererOwner.ClientRectangle.Height);
                    fFlags = TextFormatFlags.VerticalCenter;
                } else if(rnd.XZenlaRix_LocationOfImage == ZenlaRix_LocationOfImage.CenterOverlayAndInflated) {
                    //3) za dugme sa slikom u centru i preklapajucem
                    Rectangle imageRect =rnd.XRendererOwner.ClientRectangle;
                    // Inflate grows the rectangle by 20 pixels above and below, making it 40
                    // pixels taller than the control. The image overflows vertically and the
                    // caption keeps the bottom alignment over it.
                    imageRect.Inflate(0, 20);
                    imageRect.Offset(0, 0);
                    ZenlaRix_GraphicsUtil.ZenlaRix_ImageRenderer(g, imageRect, image);
                }
            }
        }
        /// <summary>
        /// Fills the button with one flat colour, draws a one-pixel inner border, then adds
        /// state-specific layers. Focused-normal and hovered states get a border, a vertical
        /// gradient and a radial glow. The selected state gets a border and a darker gradient.
        /// Other states keep only the fill and inner border.
        /// </summary>
        private void OnRenderButton10(Graphics g, IZenlaRix_ControlRenderer rnd) {
            Rectangle boundsRC = rnd.XRendererOwner.ClientRectangle;
            Color[] colors = new Color[4];
            BaznoDugmeNew btn = rnd.XRendererOwner as BaznoDugmeNew;

            Color normal1 = EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor1;
            Color normal2 = EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor1,
                clicked1 = EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor2,
                clicked2 = EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor3,
                hovered2 = EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor4;
            Color active1 = EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor1,
                active2 = EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor2,
                active3 = EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor3;
            #region Set Color
            if(btn != null) {
                // Color.Equals also compares how a colour was named, not only its ARGB value. When
                // the button's custom back colour differs from the table's normal colour, the
                // palette is derived from it by changing lightness.
                if(btn.XCustomPaintBackColor.Equals(EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor1) == false) {
                    // If any lightness call throws, the colours set before it keep their custom
                    // values and the rest keep their table values.
                    try {
                        normal1 = btn.XCustomPaintBackColor;
                        normal2 = btn.XCustomPaintBackColor.ZenlaRix_ChangeLightness(0.2f);
                        clicked1 = btn.XCustomPaintBackColor.ZenlaRix_ChangeLightness(0);
                        clicked2 = btn.XCustomPaintBackColor.ZenlaRix_ChangeLightness(0.4f);
                        hovered2 = EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor4.ZenlaRix_ChangeLightness(0.2f);
                        active1 = btn.XCustomPaintBackColor.ZenlaRix_ChangeLightness(-0.2f);
                        active2 = btn.XCustomPaintBackColor.ZenlaRix_ChangeLightness(-0.1f);
                        active3 = btn.XCustomPaintBackColor.ZenlaRix_ChangeLightness(-0.1f);
                    } catch { }
                }
            }
            #endregion
            // A disabled button is filled with a much lighter version of the normal colour.
            Brush backFillBrsh = new SolidBrush(rnd.XRendererOwner.Enabled ? normal1 : ControlPaint.LightLight(normal1));
            try {
                g.FillRectangle(backFillBrsh, boundsRC);
            } finally { if(backFillBrsh!=null)backFillBrsh.Dispose(); }

            //inner rectangle
            boundsRC.Width -= 1;
            // DrawRectangle paints the right and bottom edges one pixel beyond width and height.
            // Shrinking both by one keeps the outline inside the client area.
            boundsRC.Height -= 1;
            Pen p = new Pen(EpAplUtilities.ASP_COLORTABLE.BorderInner);
            try { g.DrawRectangle(p, boundsRC); } finally { p.Dispose(); }

            Single[] relativeIntensities;
            #region border paint
            // Hovered applies whether or not the control is focused. Focused counts here only when
            // the input state is Normal.
            if((rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.Focused && rnd.XZenlaRix_InputState == ZenlaRix_InputState.Normal) || rnd.XZenlaRix_InputState == ZenlaRix_InputState.Hovered) {
                boundsRC.Inflate(new Size(-1, -1));
                p = new Pen(EpAplUtilities.ASP_COLORTABLE.Border);
                try { g.DrawRectangle(p, boundsRC); } finally { p.Dispose(); }
                // The second inset leaves the gradient inside the border just drawn. For a 100x30
                // client area the bounds become (2,2,95,25).
                boundsRC.Inflate(new Size(-1, -1));
                if(rnd.XZenlaRix_InputState == ZenlaRix_InputState.Hovered) {
                    colors = new Color[] { normal2, clicked1, clicked2 };
                } else { colors = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor1, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor2, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor3 }; }

                // Three stops place the middle colour at 40% of the height.
                relativeIntensities = new Single[] { 0f, 0.4f, 1f };
                ZenlaRix_GraphicsExtension.ZenlaRix_FillRectangleVerticalGradient(g, boundsRC, colors, relativeIntensities);
                if(rnd.XZenlaRix_InputState == ZenlaRix_InputState.Hovered) {
                    colors = new Color[] { Color.FromArgb(1, hovered2) };
                } else { colors = new Color[] { Color.FromArgb(1, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor4) }; }

                // The glow fades from alpha 150 at its start colour to alpha 1 in the single
                // surround colour, giving a soft highlight.
                Color startCol = rnd.XZenlaRix_InputState == ZenlaRix_InputState.Hovered ? Color.FromArgb(150, hovered2) : Color.FromArgb(150, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor4);
                System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
                // The ellipse starts at half the height and is as tall as the bounds, so only its
                // upper half lies inside them. With bounds (2,2,95,25) it is (0,12,95,25), and x
                // is 0 rather than the bounds' left edge.
                gp.AddEllipse(0, boundsRC.Height /2, boundsRC.Width, boundsRC.Height);
                ZenlaRix_GraphicsExtension.ZenlaRix_FillRectangleRadialGradient(g, gp, boundsRC, startCol, colors);
                if(rnd.XZenlaRix_InputState == ZenlaRix_InputState.Hovered) {
                    // Hover adds one more inner border over the glow.
                    p = new Pen(EpAplUtilities.ASP_COLORTABLE.BorderInner);
                    try { g.DrawRectangle(p, boundsRC); } finally { p.Dispose(); }
                }
            } else if(rnd.XZenlaRix_InputState == ZenlaRix_InputState.Selected) {
                // The pressed look uses the darker active colours, running from active3 at the top
                // to active1 at the bottom, with the middle stop at 80%.
                boundsRC.Inflate(new Size(-1, -1));
                p = new Pen(EpAplUtilities.ASP_COLORTABLE.Border);
                try { g.DrawRectangle(p, boundsRC); } finally { p.Dispose(); }
                colors = new Color[] { active3, active2, active1 };
                relativeIntensities = new Single[] { 0f, 0.8f, 1f };
                ZenlaRix_GraphicsExtension.ZenlaRix_FillRectangleVerticalGradient(g, boundsRC, colors, relativeIntensities);
            }
            #endregion
        }
        /// <summary>
        /// Chooses four table colours by the combination of focus and input state. Focused plus
        /// hovered is drawn like clicked. If no branch matches, the array keeps its four default
        /// Color values.
        /// </summary>
        private void OnRenderButton07(Graphics g, IZenlaRix_ControlRenderer rnd) {
            Rectangle boundsRC = rnd.XRendererOwner.ClientRectangle;
            Color[] colors = new Color[4];
            #region Set Color
            #region Normal state
            if(rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.UnFocused && rnd.XZenlaRix_InputState == ZenlaRix_InputState.Normal) {
                colors = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor1, EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor2, EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor3, EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor4 };
            }
            #endregion
            #region Hovered state
            else if(rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.UnFocused && rnd.XZenlaRix_InputState == ZenlaRix_InputState.Hovered) {
                colors = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor1, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor2, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor3, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor4 };
            }
            #endregion
            #region Active state
            else if(rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.Focused && rnd.XZenlaRix_InputState == ZenlaRix_InputState.Normal) {
                colors = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor1, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor2, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor3, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor4 };
            }
            #endregion
            #region Clicked State
            else if(rnd.XZenlaRix_InputState == ZenlaRix_InputState.Selected || (rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.Focused && rnd.XZenlaRix_InputState == ZenlaRix_InputState.Hovered)) {
                colors = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor1, EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor2, EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor3, EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor4 };
            }
            #endregion

            #endregion
            // Two stops at the same position, 0.62, make a sharp colour change at 62% of the
            // height instead of a blend.
            Single[] relativeIntensities = new Single[] { 0f, 0.62f, 0.62f, 1f };
            ZenlaRix_GraphicsExtension.ZenlaRix_FillRectangleVerticalGradient(g, boundsRC, colors, relativeIntensities);
            Pen p = new Pen(EpAplUtilities.ASP_COLORTABLE.Border);
            // A client rectangle starts at (0,0), so Right-1 and Bottom-1 equal Width-1 and
            // Height-1 and keep the outline inside the control.
            try { g.DrawRectangle(p, boundsRC.Left, boundsRC.Top, boundsRC.Right - 1, boundsRC.Bottom - 1); } finally { p.Dispose(); }
        }
        /// <summary>
        /// Same state selection as OnRenderButton07, but with a two-colour gradient. For normal,
        /// hovered and focused states, colour 2 is at the top and colour 1 at the bottom. The
        /// clicked state reverses the active pair, so the gradient flips.
        /// </summary>
        private void OnRenderButton03(Graphics g, IZenlaRix_ControlRenderer rnd) {
            Rectangle boundsRC = rnd.XRendererOwner.ClientRectangle;
            Color[] colors = new Color[4];
            #region Set Color
            #region Normal state
            if(rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.UnFocused && rnd.XZenlaRix_InputState == ZenlaRix_InputState.Normal) {
                colors = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor2, EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor1 };
            }
            #endregion
            #region Hovered state
            else if(rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.UnFocused && rnd.XZenlaRix_InputState == ZenlaRix_InputState.Hovered) {
                colors = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor2, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor1 };
            }
            #endregion
            #region Active state
            else if(rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.Focused && rnd.XZenlaRix_InputState == ZenlaRix_InputState.Normal) {
                colors = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor2, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor1 };
            }
            #endregion
            #region Clicked State
            else if(rnd.XZenlaRix_InputState == ZenlaRix_InputState.Selected || (rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.Focused && rnd.XZenlaRix_InputState == ZenlaRix_InputState.Hovered)) {
                colors = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor1, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor2 };
            }
            #endregion

            #endregion
            // The gradient runs from the first colour at the top edge to the second at the bottom
            // edge.
            Single[] relativeIntensities = new Single[] { 0f, 1f };
            ZenlaRix_GraphicsExtension.ZenlaRix_FillRectangleVerticalGradient(g, boundsRC, colors, relativeIntensities);
            Pen p = new Pen(EpAplUtilities.ASP_COLORTABLE.Border);
            try { g.DrawRectangle(p, boundsRC.Left, boundsRC.Top, boundsRC.Right - 1, boundsRC.Bottom - 1); } finally { p.Dispose(); }
        }
        #endregion


    }
#endregion class ZenlaRix_ControlRenderers ................................
}
