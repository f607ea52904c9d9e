/*
 * Repaints tool strips, menu strips and context menus with the shared
 * EpAplUtilities.ASP_COLORTABLE colours through a ToolStripProfessionalRenderer subclass. A
 * matching ProfessionalColorTable falls back to the standard colours when no table is set. Small
 * disposable helpers change one Graphics setting and restore it on Dispose. WinForms calls the
 * renderer's overrides while painting a strip: the strip background comes first, and context menu
 * headers are drawn in that same pass, so the item-text override skips header items. Other
 * overrides replace or filter the base drawing of item backgrounds, check marks, separators and
 * images depending on the strip type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

using BibliotekaKlasa;
using BibliotekaKlasa.AlbevikUtil;
using AltaZo.Kontrole;
using AltaZo.Util;

namespace AltaZo.AlbevikControls
{
    /// <summary>
    /// Renderer-i i tabela boja za ToolStrip, MenuStrip i ContextStrip kontrole, uskladjeni sa aktivnim stilom boja.
    /// </summary>
    public partial class ZenlaRix_ControlRenderers
    {
        /// <summary>
        /// Most overrides draw a vertical gradient from the hovered colours over the item's content
        /// rectangle grown by 1 pixel, then a Border outline on the content rectangle itself.
        /// </summary>
        public class EpSideBarToolStripRenderer : ToolStripProfessionalRenderer
        {
            /// <summary>
            /// The colour table is handed to the base renderer, which uses it wherever an override
            /// defers to base.
            /// </summary>
            public EpSideBarToolStripRenderer(ProfessionalColorTable colorTable)
                : base(colorTable)
            {
            }

            /// <summary>
            /// Header moze da se pozove i prilikom refresh-a skina.
            /// </summary>
            /// <param name="e"></param>
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                // Four stops hold BandCollapsedBgColor2 solid over the top 22%, blend to
                // BandCollapsedBgColor1 by 82%, and keep that colour to the bottom. On a 100-pixel
                // strip, rows 0-22 are flat, rows 22-82 blend, and rows 82-100 are flat.
                float[] p = new float[4];
                p[0] = 0f;
                p[1] = 0.22f;
                p[2] = 0.82f;
                p[3] = 1f;

                // base.OnRenderToolStripBackground is not called, so the table's ToolStripGradient
                // colours play no part in this background.
                e.Graphics.ZenlaRix_FillRectangleVerticalGradient(e.ToolStrip.ClientRectangle,
                    new Color[] { EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor2, EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor2, EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor1, EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor1 }, p);

                // -----------------
                // context strip menu header
                OnRenderMenuHeader(e);
            }

            /// <summary>
            /// Draws each visible header item as a full-width band with its text, since
            /// OnRenderItemText leaves header text out. Any exception is caught and ignored, so a
            /// failure here leaves headers unpainted without stopping the strip from painting.
            /// </summary>
            private void OnRenderMenuHeader(ToolStripRenderEventArgs e)
            {
                try
                {
                    List<EpContextStripMenuHeader> headers = new List<EpContextStripMenuHeader>(); // moze da ima ih 1+
                    // Only headers whose Owner is the same kind of strip as the one being painted
                    // are collected. The EpContextStripMenu test comes first, so such a menu never
                    // reaches the drop-down branch.
                    if (e.ToolStrip is EpContextStripMenu)
                    {
                        // ZenlaRix_GetAllHeaderItems supplies the candidates; each is cast to
                        // EpContextStripMenuHeader and kept only while visible.
                        foreach (ToolStripItem it2 in e.ToolStrip.Items.ZenlaRix_GetAllHeaderItems())
                        {
                            EpContextStripMenuHeader header = it2 as EpContextStripMenuHeader;
                            if (header.Owner is EpContextStripMenu)
                            {
                                if (header.Visible)
                                {
                                    headers.Add(header);
                                }
                            }
                        }
                    }
                    else if (e.ToolStrip is ToolStripDropDownMenu)
                    {
                        foreach (ToolStripItem it2 in e.ToolStrip.Items.ZenlaRix_GetAllHeaderItems())
                        {
                            EpContextStripMenuHeader header = it2 as EpContextStripMenuHeader;
                            if (header.Owner is ToolStripDropDownMenu)
                            {
                                if (header.Visible)
                                {
                                    headers.Add(header);
                                }
                            }
                        }
                    }

                    if (headers.Count > 0)
                    {
                        foreach (EpContextStripMenuHeader header in headers)
                        {
                            // The band spans the strip's full width from x = 0 and is 6 pixels
                            // taller than the header item. A header at Y = 24 with height 20 in a
                            // 180-wide menu gets (0,24,180,26).
                            Rectangle headerRC = new Rectangle(0, header.Bounds.Y, e.ToolStrip.ClientRectangle.Width, header.Bounds.Height + 6);
                            Color[] clrs = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor1, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor2, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor3 };
                            float[] position = new float[] { 0f, 0.8f, 1f };

                            // nacrtavanje headera.
                            e.Graphics.ZenlaRix_FillRectangleVerticalGradient(headerRC, clrs, position);

                            // ----------------
                            // Rendering text
                            Rectangle r = new Rectangle(header.Bounds.X, header.Bounds.Y, e.ToolStrip.ClientRectangle.Width - header.Bounds.X, header.Bounds.Height + 6);
                            // The text rectangle starts at the header's own X and runs to the
                            // strip's right edge, at the band's height. The text is vertically
                            // centred, on one line, ellipsized, in the header's ForeColor.
                            TextFormatFlags fFlag = (TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
                            TextRenderer.DrawText(e.Graphics, header.Text, header.Font, r, header.ForeColor, fFlag);
                        }
                    }
                }
                catch
                {
                }
            }


            /// <summary>
            /// Only selected items are painted, and base is not called, so unselected items get no
            /// background from this override.
            /// </summary>
            protected override void OnRenderItemBackground(ToolStripItemRenderEventArgs e)
            {
                if (e.Item.Selected)
                {
                    // Growing the content rectangle by 1 on each side lets the gradient reach
                    // under the outline: content (2,2,40,18) becomes (1,1,42,20).
                    Rectangle segment = new Rectangle(e.Item.ContentRectangle.X - 1, e.Item.ContentRectangle.Y - 1 , e.Item.ContentRectangle.Width + 2, e.Item.ContentRectangle.Height + 2); // iz razloga sto je 'Selection' jedino vidljiva tada, na standardni border je ucinjena razlika
                    Color[] clrs = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor1, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor2, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor3 };
                    float[] position = new float[] { 0f, 0.8f, 1f };

                    e.Graphics.ZenlaRix_FillRectangleVerticalGradient(segment, clrs, position);
                    using (Pen p = new Pen(EpAplUtilities.ASP_COLORTABLE.Border)) { e.Graphics.DrawRectangle(p, e.Item.ContentRectangle); }


                    // Adjusted point for BackColor following the 'Scroll' on Item.
                    Point remove = new Point(e.ToolStrip.DisplayRectangle.X, segment.Y);

                    TextFormatFlags fFlag = TextFormatFlags.VerticalCenter;
                    // The item text is drawn here as well, vertically centred in the grown
                    // rectangle in the table's Text colour.
                    e.Graphics.ZenlaRix_DrawText(e.Item.Text, e.Item.Font, segment, EpAplUtilities.ASP_COLORTABLE.Text, TextFormatFlags.SingleLine | fFlag | TextFormatFlags.EndEllipsis);
                }
            }

            /// <summary>
            /// Menu-type strips paint only selected, enabled items. Any other strip type gets the
            /// hover highlight on every item, selected or not, and base is never called.
            /// </summary>
            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                // Item se "BARUJE" kada je Enabled
                if (e.ToolStrip is MenuStrip || e.ToolStrip is ContextMenuStrip || e.ToolStrip is ToolStripDropDownMenu || e.ToolStrip is BindingNavigator)
                {
                    // An item pressed on a MenuStrip is left unpainted.
                    if (e.Item.Pressed && e.ToolStrip is MenuStrip)
                    {
                        // tap on menu item should not effect
                    }
                    else
                    {
                        if (e.Item.Selected) // selectovao item i drvo u context-u
                        {
                            if (e.Item.Enabled)
                            {
                                if (e.ToolStrip is MenuStrip)
                                {
                                    #region MenuStrip
                                    Rectangle segment = new Rectangle(e.Item.ContentRectangle.X - 1, e.Item.ContentRectangle.Y - 1, e.Item.ContentRectangle.Width + 2, e.Item.ContentRectangle.Height + 2);
                                    Color[] clrs = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor1, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor2, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor3 };
                                    float[] position = new float[] { 0f, 0.8f, 1f };

                                    e.Graphics.ZenlaRix_FillRectangleVerticalGradient(segment, clrs, position);

                                    using (Pen p = new Pen(EpAplUtilities.ASP_COLORTABLE.Border)) { e.Graphics.DrawRectangle(p, e.Item.ContentRectangle); }
                                    #endregion
                                }
                                else
                                {
                                    #region ContextMenus
                                    Rectangle segment = new Rectangle(e.Item.ContentRectangle.X - 1, e.Item.ContentRectangle.Y - 1, e.Item.ContentRectangle.Width + 2, e.Item.ContentRectangle.Height + 2);
                                    // Context and drop-down menus use their own gradient:
                                    // CollapseButtonHoveredColor1 at the top, ButtonHoveredColor3
                                    // at 80% and CollapseButtonHoveredColor2 at the bottom.
                                    Color[] clrs = new Color[] { EpAplUtilities.ASP_COLORTABLE.CollapseButtonHoveredColor1, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor3, EpAplUtilities.ASP_COLORTABLE.CollapseButtonHoveredColor2 };
                                    float[] position = new float[] { 0f, .8f, 1f };

                                    e.Graphics.ZenlaRix_FillRectangleVerticalGradient(segment, clrs, position);

                                    using (Pen p = new Pen(EpAplUtilities.ASP_COLORTABLE.Border)) { e.Graphics.DrawRectangle(p, e.Item.ContentRectangle); }
                                    #endregion
                                }
                            }
                        }
                    }
                }
                else // strip-ovi
                {
                    Rectangle segment = new Rectangle(e.Item.ContentRectangle.X - 1, e.Item.ContentRectangle.Y - 1, e.Item.ContentRectangle.Width + 2, e.Item.ContentRectangle.Height + 2);
                    Color[] clrs = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor1, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor2, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor3 };
                    float[] position = new float[] { 0f, .8f, 1f };

                    e.Graphics.ZenlaRix_FillRectangleVerticalGradient(segment, clrs, position);

                    using (Pen p = new Pen(EpAplUtilities.ASP_COLORTABLE.Border)) { e.Graphics.DrawRectangle(p, e.Item.ContentRectangle); }
                }
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                // Header items are not drawn here because OnRenderMenuHeader already drew their
                // text together with the band.
                if (e.ToolStrip is MenuStrip || e.ToolStrip != null || e.ToolStrip is ContextMenuStrip || e.ToolStrip is ToolStripDropDownMenu || e.ToolStrip is BindingNavigator)
                {
                    // header object-i se iscrtavaju u OnRenderMenuHeader
                    if (e.Item is EpContextStripMenuHeader) { return; }


                    // Disabled items are grey, and every enabled case ends with the table's Text
                    // colour.
                    if (!e.Item.Enabled) e.TextColor = Color.Gray;
                    else
                    {
                        if (e.ToolStrip is MenuStrip && !e.Item.Pressed && !e.Item.Selected) e.TextColor = EpAplUtilities.ASP_COLORTABLE.Text;
                        else if (e.ToolStrip is StatusStrip && !e.Item.Pressed && !e.Item.Selected) e.TextColor = EpAplUtilities.ASP_COLORTABLE.Text;
                        else e.TextColor = EpAplUtilities.ASP_COLORTABLE.Text;
                    }

                    // ClearType grid fitting is on only while the base renderer draws the text;
                    // the helper restores the previous hint when disposed.
                    using (EpUseClearTypeGridFit cleartype = new EpUseClearTypeGridFit(e.Graphics)) { base.OnRenderItemText(e); }
                }
                else
                {
                    base.OnRenderItemText(e);
                }
            }

            // -------------------
            protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
            {
                // For menu and navigator strips, the image is drawn into ImageRectangle, or as a
                // disabled image on a transparent background, and a null image draws nothing.
                // Other strips use the base drawing.
                if (e.ToolStrip is ContextMenuStrip || e.ToolStrip is ToolStripDropDownMenu || e.ToolStrip is BindingNavigator)
                {
                    if (e.Image != null)
                    {
                        if (e.Item.Enabled) e.Graphics.DrawImage(e.Image, e.ImageRectangle);
                        else ControlPaint.DrawImageDisabled(e.Graphics, e.Image, e.ImageRectangle.X, e.ImageRectangle.Y, Color.Transparent);
                    }
                }
                else
                {
                    base.OnRenderItemImage(e);
                }
            }

            /// <summary>
            /// Margina za slike se iscrtava samo ako je na meniju ukljucen <c>ShowImageMargin</c>.
            /// </summary>
            /// <param name="e"></param>
            protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
            {
                // ContextMenuStrip derives from ToolStripDropDownMenu, so it is tested first. Both
                // branches draw the margin only when ShowImageMargin is on, every other strip
                // always gets it, and the base draws it from the table's ImageMarginGradient
                // colours.
                if (e.ToolStrip is ContextMenuStrip)
                {
                    if (((ContextMenuStrip)e.ToolStrip).ShowImageMargin)
                    {
                        base.OnRenderImageMargin(e);
                    }
                }
                else if (e.ToolStrip is ToolStripDropDownMenu)
                {
                    if (((ToolStripDropDownMenu)e.ToolStrip).ShowImageMargin)
                    {
                        base.OnRenderImageMargin(e);
                    }
                }
                else
                {
                    base.OnRenderImageMargin(e);
                }
            }

            protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
            {
                try
                {
                    // Vertical separators keep the base look, while horizontal ones become two
                    // 1-pixel lines: BorderInner at y = 3 and Border at y = 4. With Bounds.X = 2
                    // and width 150, the first line is (2,3,148,1). Exceptions are swallowed.
                    if (e.Vertical)
                    {
                        base.OnRenderSeparator(e);
                    }
                    else
                    {
                        // Horizontal
                        Rectangle s = new Rectangle(e.Item.Bounds.X, 3, e.Item.Width - e.Item.Bounds.X, 1);
                        e.Graphics.FillRectangle(EpAplUtilities.ASP_COLORTABLE.BorderInner.ZenlaRix_BrushFromColor(), s);

                        s.Offset(0, 1);
                        e.Graphics.FillRectangle(EpAplUtilities.ASP_COLORTABLE.Border.ZenlaRix_BrushFromColor(), s);
                    }
                }
                catch
                {
                }
            }

            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                // Draws the hover gradient and the Border outline for every button it is called
                // for, with no check of the selected or pressed state.
                Rectangle bR = new Rectangle(e.Item.ContentRectangle.X - 1, e.Item.ContentRectangle.Y - 1, e.Item.ContentRectangle.Width + 2, e.Item.ContentRectangle.Height + 2); // iz razloga sto je 'Selection' jedino vidljiva tada, na standardni border je ucinjena razlika
                Color[] clrs = new Color[] { EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor1, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor2, EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor3 };
                float[] position = new float[] { 0f, 0.8f, 1f };

                e.Graphics.ZenlaRix_FillRectangleVerticalGradient(bR, clrs, position);
                using (Pen p = new Pen(EpAplUtilities.ASP_COLORTABLE.Border)) { e.Graphics.DrawRectangle(p, e.Item.ContentRectangle); }
            }


            // -------------------
            // Level z/z border and inner border
            private GraphicsPath XCreateBorderPath(Rectangle rect, float cut)
            {
                // Builds a closed outline with each corner cut diagonally by cut pixels. Width and
                // Height drop by 1 so the outline sits on the rectangle's last pixels; only this
                // local copy of the struct changes. For (0,0,16,16) with cut 1.2, the top edge
                // runs from 1.2 to 13.8 and the right edge sits at x = 15.
                rect.Width -= 1;
                rect.Height -= 1;
                GraphicsPath path = new GraphicsPath();
                path.AddLine(rect.Left + cut, rect.Top, rect.Right - cut, rect.Top);
                path.AddLine(rect.Right - cut, rect.Top, rect.Right, rect.Top + cut);
                path.AddLine(rect.Right, rect.Top + cut, rect.Right, rect.Bottom - cut);
                path.AddLine(rect.Right, rect.Bottom - cut, rect.Right - cut, rect.Bottom);
                path.AddLine(rect.Right - cut, rect.Bottom, rect.Left + cut, rect.Bottom);
                path.AddLine(rect.Left + cut, rect.Bottom, rect.Left, rect.Bottom - cut);
                path.AddLine(rect.Left, rect.Bottom - cut, rect.Left, rect.Top + cut);
                path.AddLine(rect.Left, rect.Top + cut, rect.Left + cut, rect.Top);
                return path;
            }
            private GraphicsPath XCreateTickPath(Rectangle rect)
            {
                // Tick mark around the centre: down-right by 2x4, then up-right by 5x9. For
                // (2,1,16,20), cx = 10 and cy = 11, giving the points (6,11), (8,15) and (13,6).
                int cx = rect.X + (rect.Width / 2);
                int cy = rect.Y + (rect.Height / 2);
                GraphicsPath path = new GraphicsPath();
                path.AddLine(cx - 4, cy, cx - 2, cy + 4);
                path.AddLine(cx - 2, cy + 4, cx + 3, cy - 5);
                return path;
            }
            private GraphicsPath XCreateIndeterminatePath(Rectangle rect)
            {
                // Diamond with a 3-pixel radius around the centre, filled for the indeterminate
                // state.
                int cx = rect.X + (rect.Width / 2);
                int cy = rect.Y + (rect.Height / 2);
                GraphicsPath path = new GraphicsPath();
                path.AddLine(cx - 3, cy, cx, cy - 3);
                path.AddLine(cx, cy - 3, cx + 3, cy);
                path.AddLine(cx + 3, cy, cx, cy + 3);
                path.AddLine(cx, cy + 3, cx - 3, cy);
                return path;
            }

            /// <summary>
            /// Minimum gap, in pixels, kept between the check box and the item's top and bottom
            /// edges.
            /// </summary>
            private static int _checkInset = 1;
            private static int _marginInset = 2;
            /// <summary>
            /// Corner cut passed to XCreateBorderPath for the check box.
            /// </summary>
            private static float _cutMenuItemBack = 1.2f;
            /// <summary>
            /// Pen width of the check tick.
            /// </summary>
            private static float _contextCheckTickThickness = 1.6f;

            protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
            {
                // The check box starts from ImageRectangle, is widened by 1 on each side,
                // shortened by 2 top and bottom, and moved 2 left. It is then stretched to within
                // _checkInset of the item's edges. For (4,3,16,16) in a 22-high item, this gives
                // (3,5,18,12), then (1,5,18,12); moving the top to 1 makes the height 16, and
                // growing it to 20 ends at (1,1,18,20).
                Rectangle direction = e.ImageRectangle;
                direction.Inflate(1, -2);
                direction.Offset(-2, 0);

                // Make sure check box is minimum distance from top
                int delta;
                if (direction.Top > _checkInset)
                {
                    // Height grows by the same delta as Y drops, so the bottom edge stays where it
                    // was.
                    delta = direction.Top - _checkInset;
                    direction.Y -= delta;
                    direction.Height += delta;
                }

                // Make sure check box is minimum distance from bottom
                if (direction.Height < (e.Item.Bounds.Height - (_checkInset * 2)))
                {
                    delta = (e.Item.Bounds.Height - (_checkInset * 2)) - direction.Height;
                    direction.Height += delta;
                }


                // Anti-aliasing covers the fill and the marks and is restored when the using block
                // ends. The gradient fills the cut-corner path with lightened hover colours, while
                // the outline is a plain rectangle.
                using (EpUseAntiAlias antiAlias = new EpUseAntiAlias(e.Graphics))
                {
                    using (GraphicsPath path = XCreateBorderPath(direction, _cutMenuItemBack))
                    {
                        Color[] clrs = new Color[] { ControlPaint.Light(EpAplUtilities.ASP_COLORTABLE.CollapseButtonHoveredColor1), ControlPaint.Light(EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor3), ControlPaint.Light(EpAplUtilities.ASP_COLORTABLE.CollapseButtonHoveredColor2) };
                        float[] position = new float[] { 0f, 0.8f, 1f };

                        e.Graphics.ZenlaRix_FillPathVerticalGradient(path, direction, clrs, position);

                        using (Pen p = new Pen(EpAplUtilities.ASP_COLORTABLE.Border)) { e.Graphics.DrawRectangle(p, direction); }

                        // Tick border
                        if (e.Image != null)
                        {
                            // Marks are drawn only when the item supplies a check image. Items
                            // other than ToolStripMenuItem count as Unchecked and get the box with
                            // no mark.
                            CheckState cs = CheckState.Unchecked;
                            if (e.Item is ToolStripMenuItem)
                            {
                                ToolStripMenuItem miPackage = (ToolStripMenuItem)e.Item;
                                cs = miPackage.CheckState;
                            }
                            switch (cs)
                            {
                                case CheckState.Checked:
                                    using (GraphicsPath cPath = XCreateTickPath(direction))
                                    {
                                        // Checked draws the tick in the Text colour with a
                                        // 1.6-pixel pen; Indeterminate fills the diamond with the
                                        // Border colour.
                                        using (Pen cPen = new Pen(EpAplUtilities.ASP_COLORTABLE.Text, _contextCheckTickThickness))
                                        {
                                            e.Graphics.DrawPath(cPen, cPath);
                                        }
                                    }
                                    break;

                                case CheckState.Indeterminate:
                                    using (GraphicsPath inPath = XCreateIndeterminatePath(direction))
                                    {
                                        using (SolidBrush shade = new SolidBrush(EpAplUtilities.ASP_COLORTABLE.Border))
                                        {
                                            e.Graphics.FillPath(shade, inPath);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }

        #region utility methodes

        /// <summary>
        /// Sets anti-aliased smoothing for the object's lifetime and puts the previous mode back on
        /// Dispose. In a using block, the old mode returns even if drawing throws.
        /// </summary>
        public class EpUseAntiAlias : IDisposable
        {
            private Graphics _g; private SmoothingMode _old;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="g">Graphics</param>
            public EpUseAntiAlias(Graphics g)
            {
                _g = g;
                _old = _g.SmoothingMode;
                _g.SmoothingMode = SmoothingMode.AntiAlias;
            }

            /// <summary>
            /// Restore rendering values
            /// </summary>
            public void Dispose() { _g.SmoothingMode = _old; }
        }

        /// <summary>
        /// Provide ClearTypeGridFit operation on Graphics.
        /// Usage:
        /// using (new EpUseClearTypeGridFit(g)) { ... }
        /// </summary>
        public class EpUseClearTypeGridFit : IDisposable
        {
            private Graphics _g; private TextRenderingHint _old;
            /// <summary>
            /// Same pattern for TextRenderingHint: ClearTypeGridFit while alive, with the previous
            /// hint restored on Dispose.
            /// </summary>
            public EpUseClearTypeGridFit(Graphics g)
            {
                _g = g;

                // Enable ClearType
                _old = _g.TextRenderingHint;
                _g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            }
            public void Dispose()
            {
                // Restore hint
                _g.TextRenderingHint = _old;
            }
        }

        #region ControlPaint
        /// <summary>
        /// Narrows the clip to the intersection of the current clip with a path or a region, and
        /// reinstates the saved clip on Dispose. Nested uses must be disposed in reverse order for
        /// each to restore the right clip.
        /// </summary>
        public class EpUseClipping : IDisposable
        {
            private Graphics _g;
            private Region _old;

            public EpUseClipping(Graphics g, GraphicsPath path)
            {
                _g = g;
                _old = g.Clip;

                // Act as an intersection between existing clip and passed in path
                Region clip = _old.Clone();
                clip.Intersect(path);
                _g.Clip = clip;
            }

            public EpUseClipping(Graphics g, Region region)
            {
                _g = g;
                _old = g.Clip;

                // Act as an intersection between existing clip and passed in region
                Region clip = _old.Clone();
                clip.Intersect(region);
                _g.Clip = clip;
            }

            public void Dispose()
            {
                _g.Clip = _old;
            }
        }
        #endregion
        #endregion

        #region Klasa
        /// <summary>
        /// Tabela boja za <c>ToolStripProfessionalRenderer</c>, koristi se zajedno sa <see cref="AltaZo.AlbevikControls.ZenlaRix_ControlRenderers.EpSideBarToolStripRenderer"/>.
        /// </summary>
        public class EpToolStripColorTable : ProfessionalColorTable
        {
            /// <summary>
            /// Kolor za selektovan ToolStrip Item.
            /// </summary>
            public override Color MenuItemSelected
            {
                // Hover colour 4, lightened with ControlPaint.LightLight and given alpha 150. As
                // in each property below that reads ASP_COLORTABLE, the base value is returned
                // when no colour table is set.
                get { return EpAplUtilities.ASP_COLORTABLE != null ? Color.FromArgb(150, ControlPaint.LightLight(EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor4)) : base.MenuItemSelected; }
            }

            /// <summary>
            /// Renderuje MouseOverBorder na itemu preko svog ContentRectangle-a.
            /// </summary>
            public override Color MenuItemBorder
            {
                get { return EpAplUtilities.ASP_COLORTABLE != null ? EpAplUtilities.ASP_COLORTABLE.BorderInner : base.MenuItemBorder; }
            }

            /// <summary>
            /// Pocetna boja gradijenta margine za slike.
            /// </summary>
            public override Color ImageMarginGradientBegin
            {
                get { return EpAplUtilities.ASP_COLORTABLE != null ? EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor1 : base.ImageMarginGradientBegin; }
            }

            /// <summary>
            /// Srednja boja gradijenta margine za slike.
            /// </summary>
            public override Color ImageMarginGradientMiddle
            {
                get { return EpAplUtilities.ASP_COLORTABLE != null ? EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor2 : base.ImageMarginGradientMiddle; }
            }

            /// <summary>
            /// Krajnja boja gradijenta margine za slike.
            /// </summary>
            public override Color ImageMarginGradientEnd
            {
                get { return EpAplUtilities.ASP_COLORTABLE != null ? EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor3 : base.ImageMarginGradientEnd; }
            }

            /// <summary>
            /// The three ToolStripGradient colours are fixed and do not follow the colour table.
            /// </summary>
            public override Color ToolStripGradientBegin
            {
                get { return Color.Red; }
            }
            public override Color ToolStripGradientMiddle
            {
                get { return Color.Green; }
            }
            public override Color ToolStripGradientEnd
            {
                get { return Color.Yellow; }
            }
        }
        #endregion
    }
}
