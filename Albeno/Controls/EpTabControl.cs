/*
 * Extends the WinForms TabControl with a lock that pins the selection to one page, and with
 * owner-drawn headers and page backgrounds. Custom drawing is on when
 * AppSettingsHelper.ApplicationVisualStyle is not Blue or XCustomPaint is true, and that same test
 * gates the constructor, SetCustomPaint, the page Paint hookup and each paint pass. The mouse
 * handlers write a ZenlaRix_InputState into each TabPage's Tag and invalidate that header, and
 * OnDrawAspTabControlTab reads the Tag to choose the gradient colors. The lock methods disable the
 * other pages, and OnSelectedIndexChanged snaps the selection back, raising EpSelectedIndexChanged
 * with the new index only while unlocked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BibliotekaKlasa;
using BibliotekaKlasa.AlbevikUtil;
using Albeno.Systems.Configurations;

namespace Albeno.Controls
{
    

    public class EpTabControl : System.Windows.Forms.TabControl, IZenlaRix_ControlRenderer
    {
        #region EpTabControl fields & events
        /// <summary>
        /// True between a successful EpLockTab call and EpLockCancel. Each lock method throws
        /// EpTabControlException when called in the wrong state, so calls must alternate lock,
        /// cancel, lock.
        /// </summary>
        private bool m_IsLocked;
        /// <summary>
        /// Page index held while locked, -1 otherwise; OnSelectedIndexChanged pushes SelectedIndex
        /// back to this value.
        /// </summary>
        private int m_LockedIndex;
        /// <summary>
        /// Last index selected while unlocked, written by OnSelectedIndexChanged and exposed as
        /// EpLockTag. It starts at -1, and locking or cancelling leaves it unchanged.
        /// </summary>
        private int m_LockTag;

        #region EpSelectIndexChanged
        [Category("Albeno")]
        [Description("Safe SelectedIndexChanged event.")]
        public event EpTabControlEventHandler EpSelectedIndexChanged
        {
            // Synchronized locks on the control instance, so concurrent subscribe and unsubscribe
            // calls do not lose handlers while the delegate is combined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => this.m_EpSelectedIndexChanged += value;
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove => this.m_EpSelectedIndexChanged -= value;
        }

        /// <summary>
        /// Backing delegate; only OnEpSelectedIndexChanged invokes it.
        /// </summary>
        private EpTabControlEventHandler m_EpSelectedIndexChanged;
        #endregion
        #endregion

        private System.ComponentModel.Container components = null;

        public EpTabControl()
        {
            // XCustomPaint still holds its false initializer at this point, so at construction
            // only the visual style decides; setting XCustomPaint later goes through
            // SetCustomPaint instead.
            if (AppSettingsHelper.ApplicationVisualStyle != Albeno.Systems.Enums.EpColorStyle.Blue || XCustomPaint)
                SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true); ;


            InitializeComponent();

            this.ResizeRedraw = true;

            // Starts unlocked, with no locked index and no tag; -1 is the sentinel the properties
            // report.
            m_IsLocked = false;
            m_LockedIndex = -1;
            m_LockTag = -1;

            // OwnerDrawFixed keeps every header the same size, and the control itself paints the
            // header contents.
            if (AppSettingsHelper.ApplicationVisualStyle != Albeno.Systems.Enums.EpColorStyle.Blue || XCustomPaint)
                DrawMode = TabDrawMode.OwnerDrawFixed;             
        }

         

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region EpTabControl methods
        /// <summary>
        /// Unlocks and re-enables every page, including any page that was disabled before the lock;
        /// m_LockTag is kept. Throws if the control is not locked.
        /// </summary>
        public void EpLockCancel()
        {
            if (!m_IsLocked)
                throw new EpTabControlException("not locked");

            m_IsLocked = false;
            m_LockedIndex = -1;

            for (int Index = 0; Index < TabPages.Count; Index++)
                TabPages[Index].Enabled = true;
        }

        /// <summary>
        /// Locks on whatever page is selected now; SelectedIndex is not changed, so no selection
        /// event fires. With no pages SelectedIndex is -1, which becomes the locked index, and no
        /// page is left enabled.
        /// </summary>
        public void EpLockTab()
        {
            if (m_IsLocked)
                throw new EpTabControlException("locked");

            m_IsLocked = true;
            m_LockedIndex = SelectedIndex;

            for (int Index = 0; Index < TabPages.Count; Index++)
            {
                if (Index == SelectedIndex)
                    TabPages[Index].Enabled = true;
                else
                    TabPages[Index].Enabled = false;
            }
        }

        public void EpLockTab(int LockIndex)
        {
            if (m_IsLocked)
                throw new EpTabControlException("locked");

            // Accepts 0 to TabCount - 1. With three pages, 0, 1 and 2 pass and 3 throws; with no
            // pages every index throws.
            if ((LockIndex <= -1) || (LockIndex > (TabCount - 1)))
                throw new EpTabControlException("out of range");

            // The selection moves before m_IsLocked is set, so this change goes through the
            // unlocked branch of OnSelectedIndexChanged, which updates EpLockTag and raises
            // EpSelectedIndexChanged for the new page.
            if (SelectedIndex != LockIndex)
                SelectedIndex = LockIndex;

            m_IsLocked = true;
            m_LockedIndex = LockIndex;

            // Disabling the other pages works alongside the snap-back in OnSelectedIndexChanged;
            // both stay in place until EpLockCancel.
            for (int Index = 0; Index < TabPages.Count; Index++)
            {
                if (Index == LockIndex)
                    TabPages[Index].Enabled = true;
                else
                    TabPages[Index].Enabled = false;
            }
        }
        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #region EpTabControl event actions handlers

        /// <summary>
        /// Virtual hook that derived controls can override; it passes this control as the sender.
        /// </summary>
        protected virtual void OnEpSelectedIndexChanged(EpTabControlEventArgs e)
        {
            if (m_EpSelectedIndexChanged != null)
                m_EpSelectedIndexChanged(this, e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // While locked, any other index is pushed back to m_LockedIndex. That assignment
            // raises this method again, which now finds the indexes equal and returns. Base is
            // called in neither pass, so SelectedIndexChanged subscribers see nothing while the
            // control is locked.
            if (m_IsLocked)
            {
                if (m_LockedIndex != SelectedIndex)
                    SelectedIndex = m_LockedIndex;
                return;
            }

            // Base runs first, so standard SelectedIndexChanged handlers run before EpLockTag is
            // updated and the Ep event fires with the new index.
            base.OnSelectedIndexChanged(e);
            EpLockTag = SelectedIndex;
            EpTabControlEventArgs args = new EpTabControlEventArgs(SelectedIndex);
            OnEpSelectedIndexChanged(args);
            return;
        }
        #endregion

        #region EpTabControl properties
        /// <summary>
        /// Header page currently marked Hovered, or null when no hover is tracked; the mouse
        /// handlers use it to reset the previous page's Tag.
        /// </summary>
        private System.Windows.Forms.TabPage HotTab;
        private bool xCustomPaint = false;

        [DefaultValue(false)]
        [Category("Albeno")]
        public bool XCustomPaint
        {
            get { return xCustomPaint; }
            set { xCustomPaint = value; SetCustomPaint(); }
        }

        /// <summary>
        /// Acts only when the style test passes; clearing XCustomPaint does not reset DrawMode or
        /// the control styles here.
        /// </summary>
        private void SetCustomPaint()
        {
            if (AppSettingsHelper.ApplicationVisualStyle != Albeno.Systems.Enums.EpColorStyle.Blue || XCustomPaint)
            {
                DrawMode = TabDrawMode.OwnerDrawFixed;
                // Turns on user painting and double buffering, then Invalidate(true) also repaints
                // the child pages so their Paint handlers run.
                XZenlaRix_SetControlStyle();
                this.Invalidate(true);
            }
        }

        [DefaultValue(ZenlaRix_TabControlStyle.RibbonStyle), Category("Albeno")]
        private ZenlaRix_TabControlStyle xTabStyle = ZenlaRix_TabControlStyle.Normal;

        [Description("Current lock state."), Category("Albeno")]
        public bool EpIsLocked => m_IsLocked;
       

        [Description("Current lock index [-1 if unlocked state]."), Category("Albeno")]
        public int EpLockedIndex => m_LockedIndex;
       

        [Description("Lock index associated with the control [-1 default]."), Category("Albeno")]
        public int EpLockTag
        {
            get => m_LockTag;
            set => m_LockTag = value;
        }
        #endregion

        /// <summary>
        /// Setting the style repaints the control; the tab painter switches on this value for each
        /// header.
        /// </summary>
        public ZenlaRix_TabControlStyle XTabStyle { get => xTabStyle; set { xTabStyle = value; Invalidate(); } }

        [Browsable(false)]
        protected ZenlaRix_ControlState xZenlaRix_ControlState = ZenlaRix_ControlState.Idle;
        [Browsable(false)]
        protected ZenlaRix_InputState xZenlaRix_InputState;
        private ZenlaRix_LocationOfImage xZenlaRix_LocationOfImage = ZenlaRix_LocationOfImage.LeftCenter;

        public ZenlaRix_ControlState XZenlaRix_ControlState { get => xZenlaRix_ControlState; set => xZenlaRix_ControlState = value; }

        public ZenlaRix_InputState XZenlaRix_InputState { get => xZenlaRix_InputState; set => xZenlaRix_InputState = value; }

        [Category("Albeno: Control properties")]
        public ZenlaRix_LocationOfImage XZenlaRix_LocationOfImage { get => xZenlaRix_LocationOfImage; set => xZenlaRix_LocationOfImage = value; }

        /// <summary>
        /// The same style flags the constructor sets, exposed publicly.
        /// </summary>
        public void XZenlaRix_SetControlStyle()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Control XRendererOwner => this;

        /// <summary>
        /// The Paint handler is attached only if the style test holds when the page is added;
        /// EpTabPage_Paint repeats the test on every paint.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e); if (e.Control is TabPage)
                if (AppSettingsHelper.ApplicationVisualStyle != Albeno.Systems.Enums.EpColorStyle.Blue || XCustomPaint)
                ((TabPage)e.Control).Paint += new PaintEventHandler(EpTabPage_Paint);

            
        }

        private void EpTabPage_Paint(object sender, PaintEventArgs e)
        {
            if (AppSettingsHelper.ApplicationVisualStyle != Albeno.Systems.Enums.EpColorStyle.Blue || XCustomPaint)
                OnRenderTabPageBackground(e, (TabPage)sender);
        }

        /// <summary>
        /// Returns the first page whose header rectangle contains the client point mp, or null when
        /// the point is off all headers.
        /// </summary>
        private TabPage GetHotTab(Point mp)
        {
            return TabPages.Cast<TabPage>().Where(t => GetTabRect(TabPages.IndexOf(t)).Contains(mp)).FirstOrDefault();
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
            if (AppSettingsHelper.ApplicationVisualStyle != Albeno.Systems.Enums.EpColorStyle.Blue || XCustomPaint)
            {
                if (!Visible) return;
                
                OnDrawAspTabControl(pevent);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // MousePosition is in screen coordinates, so it is converted to client coordinates
            // before the headers are hit-tested.
            TabPage c = GetHotTab(PointToClient(MousePosition));
            if (c != null)
            {
                // Each TabPage's Tag holds its ZenlaRix_InputState. The tab painter casts it, so any
                // other Tag value on a page would throw there.
                c.Tag = ZenlaRix_InputState.Hovered;
                // Invalidates only that header, so only it is redrawn.
                Invalidate(GetTabRectangle(c));
                HotTab = c;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Resets the tracked page to Normal so it stops drawing as hovered once the pointer
            // leaves.
            if (HotTab != null)
            {
                HotTab.Tag = ZenlaRix_InputState.Normal;
                Invalidate(GetTabRectangle(HotTab));
                HotTab = null;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Hover moves between headers only after OnMouseEnter has found a hot tab. Over the
            // page area GetHotTab returns null, and the previous header stays Hovered.
            if (HotTab != null)
            {
                TabPage o = GetHotTab(PointToClient(MousePosition)); if (o != null)
                    if (o != HotTab)
                    {
                        // The old header goes back to Normal and the new one to Hovered, and each
                        // is invalidated so both redraw.
                        HotTab.Tag = ZenlaRix_InputState.Normal;
                        Invalidate(GetTabRectangle(HotTab));
                        o.Tag = ZenlaRix_InputState.Hovered;
                        Invalidate(GetTabRectangle(o));
                        HotTab = o;
                    }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            try
            {
                TabPage c = GetHotTab(PointToClient(MousePosition));
                if (c != null)
                {
                    // Down selects TabClickedColor in the tab painter until mouse up resets the
                    // page to Normal.
                    c.Tag = ZenlaRix_InputState.Down;
                    Invalidate(GetTabRectangle(c));
                }
            }
            catch
            {

            }

        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            try
            {
                TabPage c = GetHotTab(PointToClient(MousePosition));
                if (c != null)
                {
                    // Sets Normal rather than Hovered even though the pointer is still over the
                    // header; HotTab is not changed.
                    c.Tag = ZenlaRix_InputState.Normal;
                    Invalidate(GetTabRectangle(c));
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Finds a page's header rectangle through its index; IndexOf gives -1 for a page that is
        /// not in TabPages.
        /// </summary>
        internal Rectangle GetTabRectangle(TabPage rp)
        {
            int nIndex = TabPages.IndexOf(rp);
            Rectangle tabRect = GetTabRect(nIndex);

            return tabRect;
        }

        /// <summary>
        /// Returns the header strip inside ribbonRectangle for the current Alignment. Example with
        /// (0,0,300,200) and ItemSize.Height 22: Top gives (0,0,300,22), and Bottom gives
        /// (-2,173,304,22), widened by 2 px on each side and raised 5 px from the bottom. Left and
        /// Right use ItemSize.Width as the strip width.
        /// </summary>
        internal Rectangle GetTabsBounds(Rectangle ribbonRectangle)
        {
            Rectangle tabsRectangle = ribbonRectangle;
            try
            {
                switch (Alignment)
                {
                    case TabAlignment.Top: tabsRectangle = new Rectangle(ribbonRectangle.X, ribbonRectangle.Y, ribbonRectangle.Width, ItemSize.Height); break;

                    case TabAlignment.Bottom: tabsRectangle = new Rectangle(ribbonRectangle.X - 2, ribbonRectangle.Height - ItemSize.Height - 5, ribbonRectangle.Width + 4, ItemSize.Height); break;

                    case TabAlignment.Left: tabsRectangle = new Rectangle(ribbonRectangle.X, ribbonRectangle.Y, ItemSize.Width, ribbonRectangle.Height); break;

                    case TabAlignment.Right: tabsRectangle = new Rectangle(ribbonRectangle.Width - ItemSize.Width, ribbonRectangle.Y, ItemSize.Width, ribbonRectangle.Height); break;
                }
            }
            catch
            {

            }

            return tabsRectangle;
        }

         
        /// <summary>
        /// Fills the page's client area with the Background color, then draws a one-pixel line in
        /// the darkened header color at y = 1, from rect.X to rect.Width.
        /// </summary>
        private void OnRenderTabPageBackground(PaintEventArgs e, TabPage rnd)
        {
            if (rnd == null) return;
            TabPage t = rnd;
            // Mixes HeaderColor1 with black by factor 0.25, the same call the header borders use.
            Color c = ZenlaRix_GraphicsUtil.ZenlaRix_InterpolateColors(EpAplUtilities.ASP_COLORTABLE.HeaderColor1, Color.Black, 0.25f);
            Rectangle tabsBounds = t.ClientRectangle;
            
            e.Graphics.FillRectangle((Brush)EpAplUtilities.ASP_COLORTABLE.Background.ZenlaRix_BrushFromColor(), tabsBounds);
            Rectangle rect = new Rectangle(t.ClientRectangle.X, t.ClientRectangle.Y, t.ClientRectangle.Width, t.ClientRectangle.Height - 2);

            using (Pen topLinePen = new Pen(c))
                e.Graphics.DrawLine(topLinePen, new Point(rect.X, rect.Y + 1), new Point(rect.Width, rect.Y + 1));
            
        }

        /// <summary>
        /// Draws in layers, each over the one before: the whole client area in
        /// BandCollapsedBgColor1, the gradient header strip, its border, each tab header, then a
        /// three-pixel ButtonClickedColor4 bar under the strip and a border around the page area.
        /// </summary>
        private void OnDrawAspTabControl(PaintEventArgs e)
        {
            if (this == null) return;
            Color borderColor = ZenlaRix_GraphicsUtil.ZenlaRix_InterpolateColors(EpAplUtilities.ASP_COLORTABLE.HeaderColor1, Color.Black, 0.25f);
                        
            using (Brush b = new SolidBrush(EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor1))
                e.Graphics.FillRectangle(b, ClientRectangle);
           
            Rectangle r = GetTabsBounds(ClientRectangle);
            // Colors and positions pair by index: BandCollapsedBgColor2 at 0 and 0.22,
            // BandCollapsedBgColor1 at 0.82 and 1.
            ZenlaRix_GraphicsExtension.ZenlaRix_FillRectangleVerticalGradient(e.Graphics, r, 
                new Color[]
                {
                    EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor2, 
                    EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor2, 
                    EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor1, 
                    EpAplUtilities.ASP_COLORTABLE.BandCollapsedBgColor1
                },
                new float[] { 0.0f, 0.22f, 0.82f, 1f });

            using (var border = new Pen(borderColor))
                e.Graphics.DrawRectangle(border, r); 
           
            foreach (TabPage p in TabPages)
                OnDrawAspTabControlTab(e, p);
            using (SolidBrush s = new SolidBrush(EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor4))
            {
                // With a top strip r = (0,0,300,22) in a 300 by 200 client area, the bar is
                // (1,23,296,3) and the page border below it is (1,27,296,170).
                e.Graphics.FillRectangle(s, new Rectangle(r.X + 1, r.Y + r.Height + 1, r.Width - 4, 3));

                using (Pen p = new Pen(borderColor))
                    e.Graphics.DrawRectangle(p, new Rectangle(ClientRectangle.X + r.X + 1, ClientRectangle.Y + r.Height + 5, ClientRectangle.Width - 4, ClientRectangle.Height - r.Height - 8));
            }
        }

        /// <summary>
        /// Draws one header: a background shape chosen by state and XTabStyle, an optional image,
        /// then the title, bold when selected.
        /// </summary>
        private void OnDrawAspTabControlTab(PaintEventArgs e, TabPage rp)
        {
            if (this == null) return; if (rp == null) return;
            // A page the mouse has never touched has a null Tag; defaulting it to Normal keeps the
            // casts below valid.
            if (rp.Tag == null) rp.Tag = ZenlaRix_InputState.Normal;
            int nIndex = TabPages.IndexOf(rp);
            Rectangle tabRect = GetTabRect(nIndex);

            // Narrowed by the 3D border width and made one pixel taller; the shapes, image and
            // text below all use this adjusted rectangle.
            tabRect.Width -= SystemInformation.Border3DSize.Width;

            RectangleF tabRectf = (RectangleF)GetTabRect(nIndex);
            float[] f = new[] { 0.0f, 0.62f, 0.62f, 1f };
            
            tabRect.Height += 1;
            bool selected = false;
            // Later tests override earlier ones: Down beats Hovered, which beats the active
            // colors. A selected tab under the pointer therefore draws in hover colors but keeps
            // its bold title.
            Color[] c = EpAplUtilities.ASP_COLORTABLE.TabNormalColor;
            if (SelectedIndex == nIndex)
            {
                c = EpAplUtilities.ASP_COLORTABLE.TabActiveColor;
                selected = true;
            }
            if ((ZenlaRix_InputState)rp.Tag == ZenlaRix_InputState.Hovered) c = EpAplUtilities.ASP_COLORTABLE.TabHoveredColor;
            if ((ZenlaRix_InputState)rp.Tag == ZenlaRix_InputState.Down) c = EpAplUtilities.ASP_COLORTABLE.TabClickedColor;

            // Unselected tabs in Normal state get no background of their own, and the strip
            // gradient shows behind them.
            if ((ZenlaRix_InputState)rp.Tag != ZenlaRix_InputState.Normal || selected)
            {
                using (Pen borderPen = new Pen(ZenlaRix_GraphicsUtil.ZenlaRix_InterpolateColors(EpAplUtilities.ASP_COLORTABLE.HeaderColor1, Color.Black, 0.25f)))
                    switch (XTabStyle)
                    {
                        case ZenlaRix_TabControlStyle.Normal:
                            using (LinearGradientBrush bgb = ZenlaRix_GraphicsUtil.ZenlaRix_GetLGB(tabRect, c, f))
                                if ((ZenlaRix_InputState)rp.Tag != ZenlaRix_InputState.Normal || selected)
                                {
                                    e.Graphics.FillRectangle(bgb, tabRect);
                                    e.Graphics.DrawRectangle(borderPen, tabRect);
                                }
                            break;
                        // Antialiasing set in the rounded styles stays on e.Graphics for the
                        // image, the text and the headers drawn after this one.
                        case ZenlaRix_TabControlStyle.RoundTopCorners:
                            if ((ZenlaRix_InputState)rp.Tag != ZenlaRix_InputState.Normal || selected)
                                using (GraphicsPath rpath = tabRect.ZenlaRix_GetRoundedGraphicsPath(15, 15, 0, 0))
                                {
                                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                                    ZenlaRix_GraphicsExtension.ZenlaRix_FillPathVerticalGradient(e.Graphics, rpath, rpath.GetBounds(), c, f); ;
                                    e.Graphics.DrawPath(borderPen, rpath);
                                }
                            break;
                        case ZenlaRix_TabControlStyle.RoundLeftTopCorner:
                            if ((ZenlaRix_InputState)rp.Tag != ZenlaRix_InputState.Normal || selected)
                                using (GraphicsPath rpath = tabRect.ZenlaRix_GetRoundedGraphicsPath(15, 0, 0, 0))
                                {
                                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                                    ZenlaRix_GraphicsExtension.ZenlaRix_FillPathVerticalGradient(e.Graphics, rpath, rpath.GetBounds(), c, f); ;
                                    e.Graphics.DrawPath(borderPen, rpath);
                                }
                            break;
                        case ZenlaRix_TabControlStyle.Style1:
                            using (LinearGradientBrush bgb = ZenlaRix_GraphicsUtil.ZenlaRix_GetLGB(tabRect, c, f))
                                if ((ZenlaRix_InputState)rp.Tag != ZenlaRix_InputState.Normal || selected)
                                {
                                    // Filled and outlined with the points
                                    // ZenlaRix_GetRectanglePoints builds for the current
                                    // Alignment.
                                    e.Graphics.FillPolygon(bgb, tabRect.ZenlaRix_GetRectanglePoints(Alignment));
                                    e.Graphics.DrawLines(borderPen, tabRect.ZenlaRix_GetRectanglePoints(Alignment));
                                }
                            break;
                        case ZenlaRix_TabControlStyle.RibbonStyle:
                            if ((ZenlaRix_InputState)rp.Tag != ZenlaRix_InputState.Normal || selected)
                                using (GraphicsPath rpath = tabRect.ZenlaRix_GetRoundedGraphicsPath(12, 12, 0, 0))
                                {
                                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                                    ZenlaRix_GraphicsExtension.ZenlaRix_FillPathVerticalGradient(e.Graphics, rpath, rpath.GetBounds(), c, f); ;
                                    e.Graphics.DrawPath(borderPen, rpath);
                                }
                            break;
                    }
            }
            if (rp.ImageIndex >= 0 && ImageList != null && ImageList.Images[rp.ImageIndex] != null)
            {
                using (Image tabIma = ImageList.Images[rp.ImageIndex])
                {
                    int iconLeftMargin = 8;
                    int titleImageSeparator = 2;
                    // Example: tabRect.X 10, Height 23 and a 16 by 16 image. The image goes to X
                    // 18 and Y tabRect.Y + 1 + 3; textOffset is 8 + 16 + 2 = 26, so the text
                    // rectangle starts at X 36 and loses 26 px of width.
                    Rectangle ImageRect = new Rectangle(tabRect.X + iconLeftMargin, tabRect.Y + 1, tabIma.Width, tabIma.Height);
                    float textOffset = iconLeftMargin + tabIma.Width + titleImageSeparator;
                    ImageRect.Y += (tabRect.Height - tabIma.Height) / 2;
                    tabRect.X += (int)textOffset;
                    tabRect.Width -= (int)textOffset;
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.DrawImage(tabIma, ImageRect);
                }
            }
           
            // ForeColor is written on every paint, so a ForeColor set elsewhere is replaced the
            // next time the headers paint.
            rp.ForeColor = EpAplUtilities.ASP_COLORTABLE.Text;
            
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // A new Font for each header, bold for the selected page and disposed after drawing;
            // the text is centered both ways and cut with an ellipsis when it does not fit.
            using (Font tabFont = new Font(Font.FontFamily, Font.Size, selected ? FontStyle.Bold : FontStyle.Regular))
                TextRenderer.DrawText(e.Graphics, rp.Text, tabFont, tabRect, rp.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis);
        }

        
    }

    #region EpTabControlEventArgs class
    /// <summary>
    /// Carries the SelectedIndex at the moment EpSelectedIndexChanged is raised.
    /// </summary>
    public class EpTabControlEventArgs : EventArgs
    {
        private readonly int m_EpSelectedTab;

        public EpTabControlEventArgs(int epSelectedTab)
        {
            m_EpSelectedTab = epSelectedTab;
        }

        public int EpSelectedTab => m_EpSelectedTab;
        
    }
    #endregion
}
