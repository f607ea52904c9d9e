/*
 * Paints custom buttons and split buttons. Each public entry point picks a background routine from
 * the application-wide colour style, then lays out the button image, the text and, for split
 * buttons, the drop-down arrow. All colours come from the shared static
 * EpAplUtilities.ASP_COLORTABLE. The style in EpAplUtilities.ASP_STYLE is read and may be
 * overwritten for one paint pass, so each entry point saves it first and restores it as its last
 * step. The three background routines differ by gradient: two stops, four stops with a hard edge,
 * or a flat fill with hover and click overlays. The text rectangle and text flags are passed by
 * reference through the image routine, which may move or realign the text.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using BibliotekaKlasa;
using BibliotekaKlasa.AlbevikUtil;
using Albeno.Systems.Enums;
using AltaZo.Base;
using AltaZo.Kontrole;
using AltaZo.Util;

namespace AltaZo.AlbevikControls
{
    /// <summary>
    /// Renderer za unifikaciju control-a.
    /// Inicijalna ideja
    ///		1. Unifikacija Button bkg
    ///		2. Unifikacija Border-a i ivice
    /// </summary>
    public partial class ZenlaRix_ControlRenderers : ZenlaRix_RendererBase
    {
        public ZenlaRix_ControlRenderers()
        {
        }


        /// <summary>
        /// Iscrtava dugme prema aktivnom stilu boja, zatim sliku i tekst dugmeta.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rnd"></param>
        public override void OnRenderButton(Graphics g, IZenlaRix_ControlRenderer rnd)
        {
            // The owner is cast with as and then dereferenced, so this renderer expects to be
            // attached to an EpDugmeBase. The current style is kept in stl and put back at the end
            // of the method.
            EpDugmeBase b = rnd.XRendererOwner as EpDugmeBase;
            EpColorStyle stl = EpAplUtilities.ASP_STYLE;
            // With XCustomPaint the global style is switched to Modern for the whole pass, so
            // OnRenderButton10 draws the background and the None check before the text sees
            // Modern, which means the text is drawn.
            if (b.XCustomPaint)
            {
                EpAplUtilities.ASP_STYLE = EpColorStyle.Modern;
                OnRenderButton10(g, rnd);
            }
            else
            {
                // Styles are grouped onto three background routines. A style not listed here, such
                // as None, paints no background at all.
                switch (EpAplUtilities.ASP_STYLE)
                {
                    case EpColorStyle.Standard:
                    case EpColorStyle.Bzzz:
                    case EpColorStyle.Sumadija:
                        OnRenderButton03(g, rnd);
                        break;
                    case EpColorStyle.Jahorina:
                    case EpColorStyle.Bosna:
                    case EpColorStyle.Ruzicasta:
                        OnRenderButton07(g, rnd);
                        break;
                    case EpColorStyle.Galromex:
                    case EpColorStyle.Modern:
                    case EpColorStyle.Bjelasica:
                    case EpColorStyle.Toplica:
                        OnRenderButton10(g, rnd);
                        break;
                }
            }

            // ---------
            // Layouting
            Rectangle boundsRC = b.ClientRectangle;

            // A disabled button uses XLockedImage and falls back to XButtonImage when no locked
            // image is set. An enabled button never uses the locked image.
            Image bImage = b.Enabled ? b.XButtonImage : b.XLockedImage;
            if (!b.Enabled) { if (bImage == null) { bImage = b.XButtonImage; } }
            // The default text alignment is Bottom, with the default left horizontal alignment,
            // when there is an image, and centred both ways otherwise. OnRenderButtonImage may
            // replace both these flags and boundsRC.
            TextFormatFlags fFlags = ((bImage != null) ? TextFormatFlags.Bottom : (TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter));
            if (bImage != null)
            {
                OnRenderButtonImage(g, rnd, bImage, ref fFlags, ref boundsRC);
            }
            // ---------

            if (EpAplUtilities.ASP_STYLE != EpColorStyle.None)
            {
                // Text is skipped when the effective style is None; the same check is repeated
                // inside OnRenderButtonText.
                OnRenderButtonText(g, b, fFlags, boundsRC);
            }

            // Restores the style saved at the start, undoing the Modern override used for
            // XCustomPaint. It must stay after all drawing that reads ASP_STYLE.
            EpAplUtilities.ASP_STYLE = stl;
        }


        /// <summary>
        /// Draws the owner's text on one line, with an ellipsis when it is cut off, in the table's
        /// Text colour. The colour is lightened with ControlPaint.LightLight when the owner is
        /// disabled, and fFlags adds the alignment chosen by the layout step.
        /// </summary>
        private void OnRenderButtonText(Graphics g, IZenlaRix_ControlRenderer rnd, TextFormatFlags fFlags, Rectangle boundsRC)
        {
            if (EpAplUtilities.ASP_STYLE != EpColorStyle.None)
            {
                g.ZenlaRix_DrawText(rnd.XRendererOwner.Text, rnd.XRendererOwner.Font, boundsRC,
                    rnd.XRendererOwner.Enabled ? EpAplUtilities.ASP_COLORTABLE.Text : ControlPaint.LightLight(EpAplUtilities.ASP_COLORTABLE.Text),
                    TextFormatFlags.SingleLine | fFlags | TextFormatFlags.EndEllipsis);
            }
        }

        /// <summary>
        /// Prosledjivanje reference na <c>Rectangle</c> zbog njegove injektovane koordinate.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rnd"></param>
        /// <param name="image">slika dugmeta</param>
        /// <param name="fFlags"></param>
        /// <param name="boundsRC"></param>
        private void OnRenderButtonImage(Graphics g, IZenlaRix_ControlRenderer rnd, Image image, ref TextFormatFlags fFlags, ref Rectangle boundsRC)
        {
            if (image != null)
            {
                int iW, iH;
                Rectangle buttonImageRC;
                // Above: the image fills the upper two thirds of the button inside a 4-pixel
                // margin. For a 100x60 button, iW = 100 - 8 = 92 and iH = (60 / 3) * 2 - 4 = 36,
                // with the image at (4,4), size 92x36. Integer division truncates, so a height of
                // 50 gives 16 * 2 - 4 = 28.
                if (rnd.XZenlaRix_LocationOfImage == ZenlaRix_LocationOfImage.Above)
                {
                    iW = rnd.XRendererOwner.ClientRectangle.Width - 8;
                    iH = ((rnd.XRendererOwner.Height / 3) * 2) - 4;
                    buttonImageRC = new Rectangle(new Point(4, 4), new Size(iW, iH));
                    ZenlaRix_GraphicsUtil.ZenlaRix_ImageRenderer(g, buttonImageRC, image);
                    // The text keeps the full client rectangle and is centred in it, replacing the
                    // caller's Bottom default.
                    fFlags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                }
                else if (rnd.XZenlaRix_LocationOfImage == ZenlaRix_LocationOfImage.LefSide)
                {
                    // LefSide: a square image, as tall as the button minus 4, is placed at (2,2),
                    // and the text rectangle starts 4 pixels past the image width. For a height of
                    // 30, iW = iH = 26, and the text starts at x = 30 and is Width - 26 wide.
                    iW = rnd.XRendererOwner.Height - 4;
                    iH = rnd.XRendererOwner.Height - 4;
                    buttonImageRC = new Rectangle(new Point(2, 2), new Size(iW, iH));
                    ZenlaRix_GraphicsUtil.ZenlaRix_ImageRenderer(g, buttonImageRC, image);
                    boundsRC = new Rectangle(
                        new Point(4 + iW, rnd.XRendererOwner.ClientRectangle.Y),
                        new Size(rnd.XRendererOwner.ClientRectangle.Width - iW, rnd.XRendererOwner.ClientRectangle.Height));

                    // Only vertical centring is set, so the text is left-aligned within the
                    // shifted rectangle.
                    fFlags = TextFormatFlags.VerticalCenter;
                }
                else if (rnd.XZenlaRix_LocationOfImage == ZenlaRix_LocationOfImage.BackgroundImage)
                {
                    // BackgroundImage: the image is drawn over the client rectangle grown by 20
                    // pixels above and below, so 100x30 becomes (0,-20,100,70). fFlags and
                    // boundsRC are untouched, so the caller's Bottom alignment stays.
                    Rectangle rr = rnd.XRendererOwner.ClientRectangle;
                    rr.Inflate(0, 20);
                    rr.Offset(0, 0);
                    ZenlaRix_GraphicsUtil.ZenlaRix_ImageRenderer(g, rr, image);
                }
            }
        }


        /// <summary>
        /// <see cref="OnRenderButton07"/>
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rnd"></param>
        private void OnRenderButton10(Graphics g, IZenlaRix_ControlRenderer rnd)
        {
            // Modern-style background: a flat fill with ButtonNormalColor1, lightened when
            // disabled, then a BorderInner frame. Hover, disabled-idle and click states add
            // overlays inside it; an enabled, idle button stops after the frame.
            Rectangle rc = rnd.XRendererOwner.ClientRectangle;
            Color[] clrs = new Color[1];
            using (Brush bgBrush = new SolidBrush(rnd.XRendererOwner.Enabled ? EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor1 : ControlPaint.LightLight(EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor1)))
            {
                g.FillRectangle(bgBrush, rc);
            }

            // ----------------------------
            rc.Width -= 1; rc.Height -= 1;
            // Width and Height were reduced by 1 first because DrawRectangle with a 1-pixel pen
            // covers Width + 1 pixels. For a 100x30 client area the frame then spans pixels 0..99
            // by 0..29.
            using (Pen p = new Pen(EpAplUtilities.ASP_COLORTABLE.BorderInner))
            {
                g.DrawRectangle(p, rc);
            }

            // ----------
            // Border-s-ovi za _hover_ i za pritisnuto dugme
            //
            float[] position;
            GraphicsPath path;
            // && binds tighter than ||, so this branch runs for a disabled idle button or for any
            // hover, enabled or not.
            if (rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.Disabled && rnd.XZenlaRix_InputState == ZenlaRix_InputState.Idle || rnd.XZenlaRix_InputState == ZenlaRix_InputState.HoverIn)
            {
                #region _hover_
                // The rectangle shrinks by 1 on each side for the Border frame and once more for
                // the overlays: (0,0,99,29) becomes (1,1,97,27) and then (2,2,95,25).
                rc.Inflate(new Size(-1, -1));
                using (Pen p = new Pen(EpAplUtilities.ASP_COLORTABLE.Border))
                {
                    g.DrawRectangle(p, rc);
                }
                rc.Inflate(new Size(-1, -1));
                #endregion

                // ------------------------------------
                // Overlay brush
                Color[] clrsBG;
                // Hover uses the hovered colours, and the disabled idle case uses the active
                // colours. Stops at 0, 0.4 and 1 place the middle colour 40% of the way down.
                if (rnd.XZenlaRix_InputState == ZenlaRix_InputState.HoverIn)
                {
                    clrsBG = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor1, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor2, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor3 };
                }
                else
                {
                    clrsBG = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor1, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor2, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor3 };
                }
                position = new float[] { .0f, .4f, 1f };
                g.ZenlaRix_FillRectangleVerticalGradient(rc, clrsBG, position);


                // ------------------------------------
                // Radial pri _hover_-u i kada button nije Clicked
                if (rnd.XZenlaRix_InputState == ZenlaRix_InputState.HoverIn)
                {
                    // The outer colour of the radial fill has alpha 1 and the centre colour alpha
                    // 150, so the glow fades from partly opaque to almost transparent.
                    clrsBG = new Color[] { Color.FromArgb(1, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor4) };
                }
                else
                {
                    clrsBG = new Color[] { Color.FromArgb(1, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor4) };
                }
                Color pulsColor;
                if (rnd.XZenlaRix_InputState == ZenlaRix_InputState.HoverIn)
                    pulsColor = Color.FromArgb(150, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor4);
                else
                    pulsColor = Color.FromArgb(150, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor4);

                path = new GraphicsPath();
                // The ellipse starts at half the rectangle's height and is as tall as the
                // rectangle, so only its upper half falls inside rc and the glow rises from the
                // bottom edge.
                path.AddEllipse(0, rc.Height / 2, rc.Width, rc.Height);
                g.ZenlaRix_FillRectangleRadialGradient(path, rc, pulsColor, clrsBG);


                // ------------------------
                // _border-haj_ za _hover_
                if (rnd.XZenlaRix_InputState == ZenlaRix_InputState.HoverIn)
                {
                    // On hover, a BorderInner frame is drawn last on the twice-shrunk rectangle,
                    // over both gradients.
                    using (Pen p = new Pen(EpAplUtilities.ASP_COLORTABLE.BorderInner))
                    {
                        g.DrawRectangle(p, rc);
                    }
                }
            }
            else if (rnd.XZenlaRix_InputState == ZenlaRix_InputState.Click)
            {
                // Click draws one Border frame, then the clicked colours in reverse order (3, 2,
                // 1) with stops at 0, 0.8 and 1, so most of the face blends from colour 3 toward
                // colour 2.
                rc.Inflate(new Size(-1, -1));
                using (Pen p = new Pen(EpAplUtilities.ASP_COLORTABLE.Border))
                {
                    g.DrawRectangle(p, rc);
                }

                clrs = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor3, EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor2, EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor1 };
                position = new float[] { 0f, .8f, 1f };
                g.ZenlaRix_FillRectangleVerticalGradient(rc, clrs, position);
            }

        }


        /// <summary>
        /// <see cref="OnRenderButton03"/>
        /// <see cref="OnRenderButton10"/>
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rnd"></param>
        private void OnRenderButton07(Graphics g, IZenlaRix_ControlRenderer rnd)
        {
            // Four-stop gradient for the Jahorina, Bosna and Ruzicasta styles, with the colour set
            // picked from the control state and the input state.
            Rectangle rc = rnd.XRendererOwner.ClientRectangle;

            Color[] clrs = new Color[1];
            float[] position;
            #region GradientBrush
            // Enabled idle uses the normal colours and enabled hover the hovered ones. Disabled
            // idle uses the active ones, and any click, or hover on a disabled button, uses the
            // clicked ones.
            if (rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.Enabled && rnd.XZenlaRix_InputState == ZenlaRix_InputState.Idle)
            {
                clrs = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor1, EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor2, EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor3, EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor4 };
            }
            else if (rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.Enabled && rnd.XZenlaRix_InputState == ZenlaRix_InputState.HoverIn)
            {
                clrs = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor1, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor2, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor3, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor4 };
            }
            else if (rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.Disabled && rnd.XZenlaRix_InputState == ZenlaRix_InputState.Idle)
            {
                clrs = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor1, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor2, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor3, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor4 };
            }
            else if (rnd.XZenlaRix_InputState == ZenlaRix_InputState.Click || (rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.Disabled && rnd.XZenlaRix_InputState == ZenlaRix_InputState.HoverIn))
            {
                clrs = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor1, EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor2, EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor3, EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor4 };
            }

            // Two stops share 0.62, giving a hard edge: colours 1 to 2 blend over the top 62%,
            // then colour 3 starts abruptly and blends to colour 4 at the bottom.
            position = new float[] { 0f, 0.62f, 0.62f, 1f };
            #endregion


            g.ZenlaRix_FillRectangleVerticalGradient(rc, clrs, position);

            using (Pen outerLine = new Pen(EpAplUtilities.ASP_COLORTABLE.Border))
            {
                // Width and height are passed as Right - 1 and Bottom - 1, which equal Width - 1
                // and Height - 1 because a client rectangle starts at (0,0). A 100x30 button gets
                // its outline on pixels 0..99 by 0..29.
                g.DrawRectangle(outerLine, rc.Left, rc.Top, rc.Right - 1, rc.Bottom - 1);
            }
        }


        /// <summary>
        /// Renderer dugmeta sa dvobojnim vertikalnim gradijentom.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rnd"></param>
        private void OnRenderButton03(Graphics g, IZenlaRix_ControlRenderer rnd)
        {
            // Two-colour vertical gradient for the Standard, Bzzz and Sumadija styles, chosen by
            // the same state rules as OnRenderButton07.
            Rectangle rc = rnd.XRendererOwner.ClientRectangle;

            Color[] clrs = new Color[1];
            float[] position;

            #region GradientBrush
            if (rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.Enabled && rnd.XZenlaRix_InputState == ZenlaRix_InputState.Idle)
            {
                // Each pair lists colour 2 first, so the face fades from colour 2 at the top to
                // colour 1 at the bottom.
                clrs = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor2, EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor1 };
            }
            else if (rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.Enabled && rnd.XZenlaRix_InputState == ZenlaRix_InputState.HoverIn)
            {
                clrs = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor2, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor1 };
            }
            else if (rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.Disabled && rnd.XZenlaRix_InputState == ZenlaRix_InputState.Idle)
            {
                clrs = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor2, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor1 };
            }
            else if (rnd.XZenlaRix_InputState == ZenlaRix_InputState.Click || (rnd.XZenlaRix_ControlState == ZenlaRix_ControlState.Disabled && rnd.XZenlaRix_InputState == ZenlaRix_InputState.HoverIn))
            {
                // Click reverses the active pair, putting Active1 at the top, so a pressed button
                // shows the disabled-idle gradient upside down.
                clrs = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor1, EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor2 };
            }

            position = new float[] { 0f, 1f };
            #endregion


            g.ZenlaRix_FillRectangleVerticalGradient(rc, clrs, position);

            using (Pen outerLine = new Pen(EpAplUtilities.ASP_COLORTABLE.Border))
            {
                // osiguravamo siguran prikaz donje ivice koji ponekad zna da ne bude "uokviren"
                g.DrawRectangle(outerLine, rc.Left, rc.Top, rc.Right - 1, rc.Bottom - 1);
            }
        }

        /// <summary>
        /// Custom ASP_SPLIT_DUGME renderer.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rnd"></param>
        public override void OnRenderSplitButton(Graphics g, IZenlaRix_ControlRenderer rnd)
        {
            // Same flow as OnRenderButton, with an arrow area carved out of the text rectangle;
            // the owner is expected to be an EpSplitButton.
            EpSplitButton b = rnd.XRendererOwner as EpSplitButton;
            EpColorStyle stl = EpAplUtilities.ASP_STYLE;
            if (b.XCustomPaint)
            {
                EpAplUtilities.ASP_STYLE = EpColorStyle.Modern;
                OnRenderButton10(g, rnd);
            }
            else
            {
                switch (EpAplUtilities.ASP_STYLE)
                {
                    case EpColorStyle.Standard:
                    case EpColorStyle.Bzzz:
                    case EpColorStyle.Sumadija:
                        // Ribbon elements get no background here unless XCustomPaint is set.
                        // Styles not listed also draw none.
                        if (!b.XRibbonElement) { OnRenderButton03(g, rnd); }
                        break;
                    case EpColorStyle.Jahorina:
                    case EpColorStyle.Bosna:
                    case EpColorStyle.Ruzicasta:
                        if (!b.XRibbonElement) { OnRenderButton07(g, rnd); }
                        break;
                    case EpColorStyle.Modern:
                    case EpColorStyle.Bjelasica:
                    case EpColorStyle.Toplica:
                        if (!b.XRibbonElement) { OnRenderButton10(g, rnd); }
                        break;
                }
            }

            // ---------
            // Layouting
            Rectangle boundsRC = b.ClientRectangle;
            Rectangle arrowRC = Rectangle.Empty;

            if (b.XSplitArrowLocation == EpSplitButtonArrowLocation.Right)
            {
                // Right: the text loses 20 pixels of width, and the arrow takes a 20-pixel strip
                // inset 4 pixels top and bottom. For 120x30, the text is (0,0,100,30) and the
                // arrow (100,4,20,22).
                boundsRC = new Rectangle(boundsRC.X, boundsRC.Y, boundsRC.Width - 20, boundsRC.Height);
                arrowRC = new Rectangle(b.ClientRectangle.Right - 20, b.ClientRectangle.Top + 4, 20, b.ClientRectangle.Height - 8); // je ispod border-a za ivicu
            }
            else if (b.XSplitArrowLocation == EpSplitButtonArrowLocation.Down)
            {
                // Down: the text loses 20 pixels of height, and the arrow takes the bottom 20
                // pixels, inset 4 on the left and 5 on the right. For 80x60, the text is
                // (0,0,80,40) and the arrow (4,40,71,20). Any other location leaves arrowRC empty,
                // so no arrow is drawn.
                boundsRC = new Rectangle(boundsRC.X, boundsRC.Y, boundsRC.Width, boundsRC.Height - 20);
                arrowRC = new Rectangle(b.ClientRectangle.X + 4, b.ClientRectangle.Bottom - 20, b.ClientRectangle.Width - 9, 20);
            }


            Image bImage = b.Enabled ? b.XButtonImage : b.XLockedImage;
            if (!b.Enabled) { if (bImage == null) { bImage = b.XButtonImage; } }
            TextFormatFlags fFlags = ((bImage != null) ? TextFormatFlags.Bottom : (TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter));
            if (bImage != null)
            {
                // For LefSide images, OnRenderButtonImage rebuilds boundsRC from the full client
                // rectangle, so the 20-pixel arrow reservation above does not carry into that
                // layout.
                OnRenderButtonImage(g, rnd, bImage, ref fFlags, ref boundsRC);
            }
            // ---------

            if (EpAplUtilities.ASP_STYLE != EpColorStyle.None)
            {
                // XSingleLine uses the shared single-line routine. Otherwise WordBreak lets the
                // text wrap inside boundsRC, still cut with an ellipsis.
                if (b.XSingleLine)
                {
                    OnRenderButtonText(g, b, fFlags, boundsRC);
                }
                else
                {
                    g.ZenlaRix_DrawText(rnd.XRendererOwner.Text, rnd.XRendererOwner.Font, boundsRC,
                        rnd.XRendererOwner.Enabled ? EpAplUtilities.ASP_COLORTABLE.Text : ControlPaint.LightLight(EpAplUtilities.ASP_COLORTABLE.Text),
                        TextFormatFlags.WordBreak | fFlags | TextFormatFlags.EndEllipsis);
                }
            }

            // The arrow and its divider are drawn after the background and the text, so they stay
            // on top of both.
            OnRenderSplitArrow(g, arrowRC, b.XSplitArrowLocation);

            EpAplUtilities.ASP_STYLE = stl;
        }

        /// <summary>
        /// Draws a triangle pointing in the arrow direction, then a two-pixel divider on the arrow
        /// area's inner edge: a Border line and a BorderInner line one pixel further in. Nothing is
        /// drawn when arrowRC is Rectangle.Empty.
        /// </summary>
        private void OnRenderSplitArrow(Graphics g, Rectangle arrowRC, EpSplitButtonArrowLocation splitButtonArrowLocation)
        {
            if (arrowRC != Rectangle.Empty)
            {
                if (splitButtonArrowLocation == EpSplitButtonArrowLocation.Right)
                {
                    g.ZenlaRix_DrawTriangle(arrowRC, ArrowDirection.Right, false);
                    g.DrawLine(EpAplUtilities.ASP_COLORTABLE.Border.ZenlaRix_PenFromColor(), arrowRC.X, arrowRC.Y, arrowRC.X, arrowRC.Bottom);
                    g.DrawLine(EpAplUtilities.ASP_COLORTABLE.BorderInner.ZenlaRix_PenFromColor(), arrowRC.X + 1, arrowRC.Y, arrowRC.X + 1, arrowRC.Bottom);
                }
                else if (splitButtonArrowLocation == EpSplitButtonArrowLocation.Down)
                {
                    g.ZenlaRix_DrawTriangle(arrowRC, ArrowDirection.Down, false);
                    // For Down, the divider runs horizontally along the top of the arrow area
                    // instead.
                    g.DrawLine(EpAplUtilities.ASP_COLORTABLE.Border.ZenlaRix_PenFromColor(), arrowRC.X, arrowRC.Y, arrowRC.Right, arrowRC.Y);
                    g.DrawLine(EpAplUtilities.ASP_COLORTABLE.BorderInner.ZenlaRix_PenFromColor(), arrowRC.X, arrowRC.Y + 1, arrowRC.Right, arrowRC.Y + 1);
                }
            }
        }
    }
}
