/*
 * Draws a TabControl with its own chrome when the application's visual style is not OFF or
 * XCustomPaint is true. OnPaintBackground fills the control, paints a gradient tab strip, has
 * OnDrawAspTabControlTab paint each tab, then draws the separator bar and frames. The mouse
 * handlers store each page's hover or click state in its Tag and invalidate the affected area. The
 * tab painter combines that state, the selection and any colours a
 * ZenlaRix_CustomPaintTabControlTab handler supplies into a gradient, an outline and a text
 * colour. Each added TabPage also gets a Paint handler that fills its background and draws a line
 * along its top.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using BibliotekaKlasa;
using BibliotekaKlasa.AlbevikUtil;
using Albeno.Controls;
using BibliotekaKlasa.EpColorStyleEntity;
using Albeno.Systems.Configurations;
using Albeno.Systems.Enums;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Albeno.Controls
{
    /// <summary>
    /// The custom-paint test (visual style not OFF, or XCustomPaint) is repeated throughout the
    /// class. HotTab and each page's Tag together hold the mouse state that the tab painter reads.
    /// </summary>
    public class ZenlaRix_TabControl : TabControl, IZenlaRix_ControlRenderer
    {
        #region ZenlaRix_CustomPaintTabControlTabEventHandler
        /// <summary>
        /// Raised once per tab on every paint, before that tab's colours are chosen. Handlers
        /// change the passed args in place, and the painter reads them back when the raise returns.
        /// </summary>
        public event ZenlaRix_CustomPaintTabControlTabEventHandler ZenlaRix_CustomPaintTabControlTab;
        [Description("Custom paint TabControlTab-a ...."), Category("AlbeNo Events")]
        protected virtual void OnZenlaRix_CustomPaintTabControlTab(ZenlaRix_CustomPaintTabControlTabEventArgs e)
        {
            // Handlers run synchronously on the paint path. With no subscribers, the args keep the
            // empty colours they were built with.
            if (ZenlaRix_CustomPaintTabControlTab != null) ZenlaRix_CustomPaintTabControlTab(this, e);
        } 
        #endregion

        #region Properties

        private int m_LockTag = -1;
        [Obsolete("Ne koristi se vise !!!"), Browsable(false)]
        public int EpLockTag
        {
            get
            {
                return m_LockTag;
            }
            set
            {
                m_LockTag = value;
            }
        }

        /// <summary>
        /// Starts true, so the custom-paint test passes even with the visual style OFF until this
        /// is set false.
        /// </summary>
        private bool xCustomPaint = true;
        [Category("Albeno"), DefaultValue(false), Browsable(false)]
        public bool XCustomPaint
        {
            get { return xCustomPaint; }
            set
            {
                xCustomPaint = value;
                SetCustomPaint();
            }
        }
        /// <summary>
        /// This only turns custom painting on. When the test fails nothing is changed, so a
        /// DrawMode and control styles applied earlier stay in place.
        /// </summary>
        private void SetCustomPaint()
        {
            if (AppSettingsHelper.ApplicationVisualStyle != EpColorStyle.OFF || XCustomPaint)
            {
                DrawMode = TabDrawMode.OwnerDrawFixed;
                XZenlaRix_SetControlStyle();
                Invalidate(true);
            }
        }

        [Category("Albeno"), DefaultValue(ZenlaRix_TabControlStyle.RibbonStyle)]
        private ZenlaRix_TabControlStyle xTabStyle = ZenlaRix_TabControlStyle.Normal;
        /// <summary>
        /// Chooses the tab shape drawn in OnDrawAspTabControlTab. Invalidate() without children
        /// repaints only the control, not its pages.
        /// </summary>
        public ZenlaRix_TabControlStyle XTabStyle
        {
            get { return xTabStyle; }
            set
            {
                xTabStyle = value;
                Invalidate();
            }
        }
        private int xTabSeparatorHeight = 3;
        [Category("Albeno"), DefaultValue(3)]
        public int XTabSeparatorHeight
        {
            get { return xTabSeparatorHeight; }
            set
            {
                xTabSeparatorHeight = value;
                // Validation runs after the value is stored. Setting 5 shows a message, then this
                // setter runs again with 3, which passes, so the stored value ends as 3.
                SetTabSeparatorHeight();
                Invalidate(true);
            }
        }
        /// <summary>
        /// Accepts 0 to 3, which keeps dh = 3 - height between 0 and 3 in the drawing code.
        /// </summary>
        private void SetTabSeparatorHeight()
        {
            if ((XTabSeparatorHeight < 0) || (XTabSeparatorHeight > 3))
            {
                System.Windows.Forms.MessageBox.Show("Invalid Separator Height");
                XTabSeparatorHeight = 3;
            }
        }
        /// <summary>
        /// Read from the shared color table once, when the control is created. Later palette
        /// changes reach it only if the property is set again.
        /// </summary>
        private Color xTabSeparatorColor = ((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).ZenlaRix_DGV_HeaderBackColor[0];
        [Category("Albeno"), DefaultValue(typeof(Color), "108, 117, 125")]
        public Color XTabSeparatorColor
        {
            get { return xTabSeparatorColor; }
            set
            {
                xTabSeparatorColor = value;
                Invalidate(true);
            }
        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The page last marked Hovered, or null. The mouse handlers use it to reset that page's
        /// Tag when the pointer moves to another tab or leaves the control.
        /// </summary>
        private TabPage HotTab;
        #region Region: Constructor & Dispossing
        public ZenlaRix_TabControl()        
        {
            // XCustomPaint is still at its initial true here, so this block and the DrawMode
            // switch below run whatever the visual style is.
            if (AppSettingsHelper.ApplicationVisualStyle != EpColorStyle.OFF || XCustomPaint)
            {
                SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            }
            InitializeComponent();

            // The strip, separator and frame are all derived from the client rectangle, so a
            // resize must repaint everything.
            ResizeRedraw = true;
            if (AppSettingsHelper.ApplicationVisualStyle != EpColorStyle.OFF || XCustomPaint)
            {
                DrawMode = TabDrawMode.OwnerDrawFixed;
            }
        }
        /// <summary>
        /// Releases the container created by InitializeComponent before the base TabControl
        /// disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        } 
        #endregion

        #region IZenlaRix_ControlRenderer Members    
        /// <summary>
        /// Stored for the IZenlaRix_ControlRenderer contract. Per-tab hover and click state is kept
        /// separately in each page's Tag.
        /// </summary>
        [Browsable(false)]
        protected ZenlaRix_ControlState xZenlaRix_ControlState = ZenlaRix_ControlState.Inherit;
        public ZenlaRix_ControlState XZenlaRix_ControlState
        {
            get
            {
                return xZenlaRix_ControlState;
            }
            set
            {
                xZenlaRix_ControlState = value;
            }
        }
        [Browsable(false)]
        protected ZenlaRix_InputState xZenlaRix_InputState;
        public ZenlaRix_InputState XZenlaRix_InputState
        {
            get
            {
                return xZenlaRix_InputState;
            }
            set
            {
                xZenlaRix_InputState = value;
            }
        }
        private ZenlaRix_LocationOfImage xZenlaRix_LocationOfImage = ZenlaRix_LocationOfImage.Left;
        [Category("Albeno: Control properties")]
        public ZenlaRix_LocationOfImage XZenlaRix_LocationOfImage
        {
            get
            {
                return xZenlaRix_LocationOfImage;
            }
            set
            {
                xZenlaRix_LocationOfImage = value;
            }
        }

        /// <summary>
        /// These are the same flags the constructor sets, so all drawing goes through WM_PAINT,
        /// double-buffered, with OnPaintBackground doing the full job.
        /// </summary>
        public void XZenlaRix_SetControlStyle()
        {
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Control XRendererOwner
        {
            get { return this; }
        }
        #endregion

        #region Events
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The test is made when the page is added. A page added while it fails keeps its own
            // colour and gets no paint handler.
            if (e.Control is TabPage)
            {
                if (AppSettingsHelper.ApplicationVisualStyle != EpColorStyle.OFF || XCustomPaint)
                {
                    ((TabPage)e.Control).BackColor = ((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).ZenlaRix_PanelBackColor;
                    ((TabPage)e.Control).Paint += new PaintEventHandler(EpTabPage_Paint);
                }
            }
        }

        /// <summary>
        /// The test is checked again on every paint, because XCustomPaint can change after the
        /// handler was attached.
        /// </summary>
        private void EpTabPage_Paint(object sender, PaintEventArgs e)
        {
            if (AppSettingsHelper.ApplicationVisualStyle != EpColorStyle.OFF || XCustomPaint)
            {
                OnRenderTabPageBackground(e, (TabPage)sender);
            }
        }

        /// <summary>
        /// Returns the first page whose tab rectangle contains the client point, or null over empty
        /// strip space or the page area. Example: with tab rectangles (0,0,80,24) and (80,0,80,24),
        /// the point (100,10) returns the second page.
        /// </summary>
        private TabPage GetHotTab(Point mp)
        {
            return (from TabPage t in this.TabPages
                    where this.GetTabRect(this.TabPages.IndexOf(t)).Contains(mp)
                    select t).FirstOrDefault<TabPage>();
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
            // The whole chrome, tabs included, is drawn here after base painting rather than in
            // OnPaint. A hidden control skips it.
            if (AppSettingsHelper.ApplicationVisualStyle != EpColorStyle.OFF || XCustomPaint)
            {
                if (!this.Visible) return;
                OnDrawAspTabControl(pevent);
            }
        }

        /// <summary>
        /// The pointer position is read from the screen cursor and converted to client coordinates.
        /// Only a tab under the pointer on entry is marked; entering over empty space leaves HotTab
        /// null.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            TabPage hotTab = GetHotTab(PointToClient(Control.MousePosition));
            if (hotTab != null)
            {
                hotTab.Tag = ZenlaRix_InputState.Hovered;
                this.Invalidate(GetTabRectangle(hotTab));
                HotTab = hotTab;
            }
        }

        /// <summary>
        /// Restores the hovered page to Normal and repaints only its tab rectangle.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (HotTab != null)
            {
                HotTab.Tag = ZenlaRix_InputState.Normal;
                this.Invalidate(GetTabRectangle(HotTab));
                HotTab = null;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Hover moves between tabs only after one tab has been marked. While HotTab is null
            // nothing happens, and moving over empty strip space leaves the old tab marked.
            if (HotTab != null)
            {
                TabPage hotTab = GetHotTab(PointToClient(Control.MousePosition));
                if (hotTab != null)
                {
                    // The old tab is reset and the new one marked, and both rectangles are
                    // repainted, so one tab at a time shows the hover colours.
                    if (hotTab != HotTab)
                    {
                        HotTab.Tag = ZenlaRix_InputState.Normal;
                        this.Invalidate(GetTabRectangle(HotTab));
                        hotTab.Tag = ZenlaRix_InputState.Hovered;
                        this.Invalidate(GetTabRectangle(hotTab));
                        HotTab = hotTab;
                    }
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Marks the pressed tab Clicked and repaints the whole control rather than one tab
            // rectangle. Any exception from the hit test is swallowed.
            try
            {
                TabPage hotTab = GetHotTab(PointToClient(Control.MousePosition));
                if (hotTab != null)
                {
                    hotTab.Tag = ZenlaRix_InputState.Clicked;
                    this.Invalidate();
                }
            }
            catch { }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            try
            {
                TabPage hotTab = GetHotTab(PointToClient(Control.MousePosition));
                if (hotTab != null)
                {
                    // Release sets the page back to Normal, not Hovered, while HotTab still points
                    // at it. Its hover colours return after the pointer moves to another tab and
                    // back, or leaves and re-enters.
                    hotTab.Tag = ZenlaRix_InputState.Normal;
                    this.Invalidate();
                }
            }
            catch { }
        }

        internal Rectangle GetTabRectangle(TabPage rp)
        {
            int tabindx = TabPages.IndexOf(rp);
            return this.GetTabRect(tabindx);
        }

        /// <summary>
        /// Derives the strip rectangle from Alignment and ItemSize. Example: client (0,0,400,300)
        /// with ItemSize.Height 24 gives (0,0,400,24) for Top and (-2,271,404,24) for Bottom. An
        /// exception, or an alignment not listed, returns the input unchanged.
        /// </summary>
        internal Rectangle GetTabsBounds(Rectangle ribbonRectangle)
        {
            Rectangle tabRect = ribbonRectangle;
            try
            {
                switch (this.Alignment)
                {
                    case TabAlignment.Top:
                        tabRect = new Rectangle(ribbonRectangle.X, ribbonRectangle.Y, ribbonRectangle.Width, this.ItemSize.Height);
                        break;
                    case TabAlignment.Bottom:
                        tabRect = new Rectangle(ribbonRectangle.X - 2, ribbonRectangle.Height - this.ItemSize.Height - 5, ribbonRectangle.Width + 4, this.ItemSize.Height);
                        break;
                    case TabAlignment.Left:
                        tabRect = new Rectangle(ribbonRectangle.X, ribbonRectangle.Y, this.ItemSize.Width, ribbonRectangle.Height);
                        break;
                    case TabAlignment.Right:
                        // The X here uses the width rather than X + Width, so it matches only a
                        // rectangle starting at 0; ClientRectangle, which the callers here pass,
                        // does.
                        tabRect = new Rectangle(ribbonRectangle.Width - this.ItemSize.Width, ribbonRectangle.Y, this.ItemSize.Width, ribbonRectangle.Height);
                        break;
                }
            }
            catch { }

            return tabRect;
        }

        /// <summary>
        /// Paints on the page's own Graphics but sizes the fill from the tab control's client
        /// rectangle, widened by 10 on each side of the strip. One border line is then drawn along
        /// the page's top row.
        /// </summary>
        private void OnRenderTabPageBackground(PaintEventArgs e, TabPage rnd)
        {
            if (rnd == null) return;

            TabPage tabPage = rnd;
            Color borderColor = ZenlaRix_GraphicsUtil.ZenlaRix_InterpolateColors(((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).HeaderColor1,
                Color.Black, 0.25F);

            Rectangle tabsBounds = this.GetTabsBounds(this.ClientRectangle);
            Rectangle br = this.ClientRectangle;
            br.X = tabsBounds.X - 10;
            br.Width = tabsBounds.Width + 20;

            // Both branches give the same ARGB while the page still has the panel colour. A page
            // given another BackColor keeps it.
            Color bkColor = tabPage.BackColor.ToArgb().CompareTo(((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).ZenlaRix_PanelBackColor.ToArgb()) == 0 ?
                ((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).ZenlaRix_PanelBackColor : tabPage.BackColor;
            e.Graphics.FillRectangle(bkColor.ZenlaRix_BrushFromColor(), br);
            Rectangle rTabPrev = new Rectangle(tabPage.ClientRectangle.X,tabPage.ClientRectangle.Y,
                tabPage.ClientRectangle.Width,  tabPage.ClientRectangle.Height - 2 );
            using (Pen pen = new Pen(borderColor))
            {
                // The line runs from x = rTabPrev.X to x = rTabPrev.Width on the page's first row.
                e.Graphics.DrawLine(pen, new Point(rTabPrev.X, rTabPrev.Y), new Point(rTabPrev.Width, rTabPrev.Y));
            }

        }

        /// <summary>
        /// The drawing order matters: panel fill, strip gradient, tabs, then the separator and
        /// outlines, so the separator and outlines sit on top of the tab fills.
        /// </summary>
        private void OnDrawAspTabControl(PaintEventArgs e)
        {
            if (this == null) return;
            
            Color borderColor = ZenlaRix_GraphicsUtil.ZenlaRix_InterpolateColors(((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).HeaderColor1,
                Color.Black, 0.25F);

            using (Brush backBrush = new SolidBrush(((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).ZenlaRix_PanelBackColor))
            {
                e.Graphics.FillRectangle(backBrush, this.ClientRectangle);
            }
            Rectangle tabsBounds = this.GetTabsBounds(this.ClientRectangle);
            // Stops at 0, 0.22, 0.82 and 1 keep the panel colour over the top 22% of the strip and
            // blend to the alternating row colour by 82%.
            e.Graphics.ZenlaRix_FillRectangleVerticalGradient(tabsBounds, new Color[]{ ((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).ZenlaRix_PanelBackColor,
                ((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).ZenlaRix_PanelBackColor, 
                ((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).ZenlaRix_DGV_AlternatingBackColor, 
                ((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).ZenlaRix_DGV_AlternatingBackColor},
                                       new float[] { 0.0F, 0.22F, 0.82F, 1.0F });
         
            // dh is the gap above a separator thinner than 3, with Bottom = tabsBounds.Y + Height.
            // Example: height 1 gives dh 2 and a bar on row Bottom+2 only; height 3 gives dh 0 and
            // rows Bottom to Bottom+2; height 0 draws no bar.
            int dh = 3 - this.XTabSeparatorHeight;

            foreach (TabPage tabPage in this.TabPages)
            {
                OnDrawAspTabControlTab(e, tabPage);
            }
            #region crtanje pravougaonika i razdvajanja prema frmMain-u
            using (SolidBrush sb = new SolidBrush(XTabSeparatorColor))
            {
                e.Graphics.FillRectangle(sb, new Rectangle(tabsBounds.X,
                    tabsBounds.Y + tabsBounds.Height + 1 + (dh - 1),
                    tabsBounds.Width,
                    this.XTabSeparatorHeight));
                using (Pen pen = new Pen(borderColor))
                {
                    // The page frame starts at tabsBounds.Bottom + 4, one row below the
                    // separator's fixed lower edge. Its height is the control's height less the
                    // strip and those 7 rows of separator and margin.
                    e.Graphics.DrawRectangle(pen, new Rectangle(tabsBounds.X,
                         tabsBounds.Y + tabsBounds.Height + 4,
                         tabsBounds.Width - 1,
                         this.ClientRectangle.Height - tabsBounds.Height - 7));
                }
            }
            using (Pen pen = new Pen(borderColor))
            {
                Rectangle r1 = tabsBounds;
                r1.Width -= 1;
                // The outline ends on row Bottom + dh - 1, just above the separator's top row:
                // Bottom-1 for height 3, Bottom+1 for height 1. The width is cut by 1 because
                // DrawRectangle includes the right edge.
                r1.Height += dh - 1;
                e.Graphics.DrawRectangle(pen, r1);
            }
            #endregion
        }

        /// <summary>
        /// Writes rp.ForeColor on every paint as a side effect, and gives an untouched page the
        /// Normal Tag. The tab is filled and outlined only when it is selected or not Normal; its
        /// image and text are always drawn.
        /// </summary>
        private void OnDrawAspTabControlTab(PaintEventArgs e, TabPage rp)
        {
            if (this == null) return;
            
            if (rp == null) return;
            // Each page's Tag holds its ZenlaRix_InputState for this control. The casts below assume it
            // holds nothing else. A page that was never touched by the mouse starts as Normal.
            if (rp.Tag == null) rp.Tag = ZenlaRix_InputState.Normal;

            int dh = 3 - XTabSeparatorHeight;
            int index = TabPages.IndexOf(rp);
            Rectangle tabRect = this.GetTabRect(index);
            // Each tab's fill stops short of its right neighbour by the 3D border width.
            tabRect.Width = tabRect.Width - SystemInformation.Border3DSize.Width;

            RectangleF tr = (RectangleF)GetTabRect(index);
            // The two stops at 0.62 make a hard step: colours 0 to 1 blend over the top 62%, and
            // colours 2 to 3 blend over the rest.
            float[] tabGradient = new float[] { 0.0F, 0.62F, 0.62F, 1.0F };
            bool isSelectedTab = false;
            bool isRpNormal = false;

            #region CustomPaint funcionalnosti
            // Handlers get empty colours first. A handler that leaves XBackColor empty keeps the
            // theme palette. Setting it switches every state to colours from ZenlaRix_TabColorHelper.
            ZenlaRix_CustomPaintTabControlTabEventArgs args = new ZenlaRix_CustomPaintTabControlTabEventArgs(false, Color.Empty, Color.Empty, index, rp.Name, false);
            OnZenlaRix_CustomPaintTabControlTab(args);
            Color[] colors = null;
            // Theme path. The checks below run in order and the last match wins, so a hovered or
            // clicked tab takes those colours even when selected, while isSelectedTab still makes
            // its text bold.
            if (args.XBackColor.Equals(Color.Empty))
            {
                colors = ((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).TabNormalColor;
                rp.ForeColor = ((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).Text;
                if (this.SelectedIndex == index)
                {
                    // The selected tab steps through greys 10 per channel lighter at each stop and
                    // ends in the panel colour, with white text.
                    colors = new Color[] { Color.FromArgb(108, 117, 125), 
                                  Color.FromArgb(118, 127, 135), 
                                  Color.FromArgb(128, 137, 145),
                                  ((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).ZenlaRix_PanelBackColor };
                    isSelectedTab = true;
                    rp.ForeColor = System.Drawing.Color.White;
                }
                if (((ZenlaRix_InputState)rp.Tag) == ZenlaRix_InputState.Hovered)
                {
                    colors = new Color[] { Color.FromArgb(240, 243, 247), 
                                  Color.FromArgb(231, 235, 239), 
                                  Color.FromArgb(240, 243, 247),
                                  Color.FromArgb(255, 255, 255) };
                    rp.ForeColor = ((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).Text;
                }
                if (((ZenlaRix_InputState)rp.Tag) == ZenlaRix_InputState.Clicked)
                {
                    // The clicked colours are the selected greys and panel colour passed through
                    // ControlPaint.LightLight.
                    colors = new Color[] { ControlPaint.LightLight(Color.FromArgb(108, 117, 125)), 
                                  ControlPaint.LightLight(Color.FromArgb(118, 127, 135)), 
                                  ControlPaint.LightLight(Color.FromArgb(128, 137, 145)),
                                  ControlPaint.LightLight(((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).ZenlaRix_PanelBackColor) };
                    rp.ForeColor = ((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).Text;
                }
            }
            else
            {
                Color foreColor = args.XForeColor;
                // Custom path: ZenlaRix_TabColorHelper derives the four gradient colours and the
                // text colour from the handler's back colour for each visual state. The same
                // last-match-wins order applies.
                colors = ZenlaRix_TabColorHelper.GetColors(args.XBackColor, ZenlaRix_TabColorHelper.VisualState.Normal, out foreColor);
                // With this flag set, an idle unselected tab writes its text in the back colour
                // itself, and isRpNormal makes it bold. Any later state match clears isRpNormal.
                if (args.XNormalForeColorBojaTaba)
                {
                    rp.ForeColor = args.XBackColor;
                    isRpNormal = true;
                }
                else
                {
                    rp.ForeColor = foreColor;
                    isRpNormal = false;
                }
                if (this.SelectedIndex == index)
                {
                    colors = ZenlaRix_TabColorHelper.GetColors(args.XBackColor, ZenlaRix_TabColorHelper.VisualState.Selected, out foreColor);
                    isSelectedTab = true;
                    rp.ForeColor = foreColor;
                    isRpNormal = false;
                }

                if (((ZenlaRix_InputState)rp.Tag) == ZenlaRix_InputState.Hovered)
                {
                    colors = ZenlaRix_TabColorHelper.GetColors(args.XBackColor, ZenlaRix_TabColorHelper.VisualState.Hovered, out foreColor);
                    rp.ForeColor = foreColor;
                    isRpNormal = false;
                }
                if (((ZenlaRix_InputState)rp.Tag) == ZenlaRix_InputState.Clicked)
                {
                    colors = ZenlaRix_TabColorHelper.GetColors(args.XBackColor, ZenlaRix_TabColorHelper.VisualState.Clicked, out foreColor);
                    rp.ForeColor = foreColor;
                    isRpNormal = false;
                }
            }
            #endregion
            // An idle unselected tab gets no fill or outline, only image and text over the strip
            // gradient. The pen uses the same colour as the control's frames.
            if (((ZenlaRix_InputState)rp.Tag != ZenlaRix_InputState.Normal) || isSelectedTab)
            {
                using (Pen pen = new Pen(ZenlaRix_GraphicsUtil.ZenlaRix_InterpolateColors(((AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE).HeaderColor1,
                    Color.Black, 0.25F)))
                {
                    // Each style builds its shape from tabRect. The rounded styles turn on
                    // anti-aliasing on the shared Graphics, and it stays on for the image and text
                    // drawn after.
                    switch (this.XTabStyle)
                    {
                        case ZenlaRix_TabControlStyle.Normal:
                            {
                                using (LinearGradientBrush lgb = ZenlaRix_GraphicsUtil.ZenlaRix_GetLGB(tabRect, colors, tabGradient))
                                {
                                    if (((ZenlaRix_InputState)rp.Tag != ZenlaRix_InputState.Normal) || isSelectedTab)
                                    {
                                        e.Graphics.FillRectangle(lgb, tabRect);
                                        e.Graphics.DrawRectangle(pen, tabRect);
                                    }
                                }
                                break;
                            }
                        case ZenlaRix_TabControlStyle.RoundTopCorners:
                            if (((ZenlaRix_InputState)rp.Tag != ZenlaRix_InputState.Normal) || isSelectedTab)
                            {
                                using (GraphicsPath gp = tabRect.ZenlaRix_GetRoundedGraphicsPath(15.0F, 15.0F, 0.0F, 0.0F))
                                {
                                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                                    e.Graphics.ZenlaRix_FillPathVerticalGradient(gp, gp.GetBounds(), colors, tabGradient);
                                    e.Graphics.DrawPath(pen, gp);
                                }
                            }
                            break;
                        case ZenlaRix_TabControlStyle.RoundLeftTopCorner:
                            if (((ZenlaRix_InputState)rp.Tag != ZenlaRix_InputState.Normal) || isSelectedTab)
                            {
                                // Only the first corner argument is nonzero here.
                                using (GraphicsPath gp = tabRect.ZenlaRix_GetRoundedGraphicsPath(15.0F, 0.0F, 0.0F, 0.0F))
                                {
                                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                                    e.Graphics.ZenlaRix_FillPathVerticalGradient(gp, gp.GetBounds(), colors, tabGradient);
                                    e.Graphics.DrawPath(pen, gp);
                                }
                            }
                            break;
                        case ZenlaRix_TabControlStyle.Style1:
                            {
                                using (LinearGradientBrush lgb = ZenlaRix_GraphicsUtil.ZenlaRix_GetLGB(tabRect, colors, tabGradient))
                                {
                                    if (((ZenlaRix_InputState)rp.Tag != ZenlaRix_InputState.Normal) || isSelectedTab)
                                    {
                                        // The polygon points depend on Alignment, and the same
                                        // points are reused for the outline.
                                        e.Graphics.FillPolygon(lgb, tabRect.ZenlaRix_GetRectanglePoints(Alignment));
                                        e.Graphics.DrawLines(pen, tabRect.ZenlaRix_GetRectanglePoints(Alignment));
                                    }
                                }
                                break;
                            }
                        case ZenlaRix_TabControlStyle.RibbonStyle:
                            if (((ZenlaRix_InputState)rp.Tag != ZenlaRix_InputState.Normal) || isSelectedTab)
                            {
                                // The same corner pattern as RoundTopCorners, with 12 instead of
                                // 15.
                                using (GraphicsPath gp = tabRect.ZenlaRix_GetRoundedGraphicsPath(12.0F, 12.0F, 0.0F, 0.0F))
                                {
                                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                                    e.Graphics.ZenlaRix_FillPathVerticalGradient(gp, gp.GetBounds(), colors, tabGradient);
                                    e.Graphics.DrawPath(pen, gp);
                                }
                            }
                            break;
                    }

                }
            }

            // Draws the page's ImageList image when ImageIndex is set and the list holds that
            // image, then moves the text rectangle right past it.
            if (rp.ImageIndex >= 0 && this.ImageList != null && this.ImageList.Images[rp.ImageIndex] != null)
            {
                using (Image tabImage = this.ImageList.Images[rp.ImageIndex])
                {
                    int edge = 8, vertmargin = 2;
                    Rectangle r = new Rectangle(tabRect.X + edge, tabRect.Y + 1, tabImage.Width, tabImage.Height);
                    float textStart = edge + tabImage.Width + vertmargin;
                    // Centres the image vertically. Example: tab height 24 and a 16-pixel image
                    // give Y = tabRect.Y + 1 + 4; the text then starts 8 + 16 + 2 = 26 pixels in,
                    // and its rectangle loses 26 pixels of width.
                    r.Y += (tabRect.Height - tabImage.Height) / 2;
                    tabRect.X += (int)textStart;
                    tabRect.Width -= (int)textStart;
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.DrawImage(tabImage, r);
                }
            }


            e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            // Text is bold for the selected tab, or for an idle tab using the event's back colour,
            // and regular otherwise. It is centred in tabRect, which has already moved past any
            // image, and cut with an ellipsis when too long.
            TextRenderer.DrawText(e.Graphics, rp.Text, new Font(this.Font.FontFamily,
                this.Font.Size, (!isSelectedTab && !isRpNormal) ? FontStyle.Regular : FontStyle.Bold),
                tabRect, rp.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
                    | TextFormatFlags.WordEllipsis);

        }


        #endregion
    }

    /// <summary>
    /// Carries one tab's identity and the colours a ZenlaRix_CustomPaintTabControlTab handler may
    /// set. The control reads them only after the handlers return.
    /// </summary>
    public class ZenlaRix_CustomPaintTabControlTabEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// Left empty, the control uses its theme colours for the tab.
        /// </summary>
        private Color xBackColor = Color.Empty;
        public Color XBackColor
        {
            get { return xBackColor; }
            set { xBackColor = value; }
        }
        private Color xForeColor = Color.Empty;
        public Color XForeColor
        {
            get { return xForeColor; }
            set { xForeColor = value; }
        }
        /// <summary>
        /// The index and name are set only by the constructor, so a handler can tell which tab it
        /// is styling but cannot change either.
        /// </summary>
        private int xTabIndex;
        public int XTabIndex
        {
            get { return xTabIndex; }
            private set { xTabIndex = value; }
        }
        private string xTabName;
        public string XTabName
        {
            get { return xTabName; }
            private set { xTabName = value; }
        }
        /// <summary>
        /// X Normal Fore Color Boja Taba
        /// </summary>
        private bool xNormalForeColorBojaTaba;
        /// <summary>
        /// Read only when XBackColor is set. It makes an idle, unselected tab draw its text in
        /// XBackColor and in bold.
        /// </summary>
        public bool XNormalForeColorBojaTaba
        {
            get { return xNormalForeColorBojaTaba; }
            set { xNormalForeColorBojaTaba = value; }
        }

        /// <summary>
        /// The control builds these args for each tab with Cancel false, empty colours and the flag
        /// false, then raises the event.
        /// </summary>
        public ZenlaRix_CustomPaintTabControlTabEventArgs(bool cancel, Color backColor, 
            Color foreColor, int tabIndex, string tabName, bool normalForeColorBojaTaba)
        {           
            this.Cancel = cancel;
            this.XBackColor = backColor; 
            this.XForeColor = foreColor;
            this.XTabIndex = tabIndex;
            this.XTabName = tabName;
            this.XNormalForeColorBojaTaba = normalForeColorBojaTaba;
        }
    }
}
