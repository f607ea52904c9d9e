using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace System.Windows.Forms
{
    /// <summary>
    /// Oblik jezicka EpTabControl-a: izvedeni stil crta obris jezicka (AddTabBorder), a ovde su
    /// zajednicka podesavanja (poravnanje slike, preklapanje, razmak teksta).
    /// </summary>
    [ToolboxItem(false)]
    public abstract class EpTabStyleProvider : Component
    {
        protected EpTabControl _TabControl;
        protected ContentAlignment _ImageAlign = ContentAlignment.MiddleLeft;
        protected int _Overlap;

        /// <summary>
        /// The provider keeps this control; Padding and GetTabBorder both work through it.
        /// </summary>
        protected EpTabStyleProvider(EpTabControl tabControl)
        {
            _TabControl = tabControl;
        }

        /// <summary>Razmak teksta od ivica jezicka (prenosi se na TabControl).</summary>
        public Point Padding
        {
            // Padding has no storage of its own: changing it changes the control's Padding and the
            // layout of every tab.
            get { return _TabControl.Padding; }
            set { _TabControl.Padding = value; }
        }

        public ContentAlignment ImageAlign
        {
            get { return _ImageAlign; }
        }

        public int Overlap
        {
            get { return _Overlap; }
        }

        /// <summary>
        /// Add only the outline; GetTabBorder closes the figure afterwards.
        /// </summary>
        public abstract void AddTabBorder(GraphicsPath path, Rectangle tabBounds);

        /// <summary>Zatvoren obris jezicka sa datim indeksom.</summary>
        public GraphicsPath GetTabBorder(int index)
        {
            // The caller owns the returned path and must dispose it, as OnDrawItem does.
            GraphicsPath path = new GraphicsPath();
            AddTabBorder(path, _TabControl.GetTabRect(index));
            path.CloseFigure();
            return path;
        }
    }

    /// <summary>
    /// TabControl koji jezicke crta sam, oblikom koji daje njegov DisplayStyleProvider.
    /// </summary>
    public class EpTabControl : TabControl
    {
        public EpTabControl()
        {
            // Without owner drawing, OnDrawItem is not raised and the provider's shape is never
            // drawn.
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        [Browsable(false)]
        public EpTabStyleProvider DisplayStyleProvider { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            // With no provider, only the base handling runs.
            if (DisplayStyleProvider == null) return;
            bool izabran = e.Index == SelectedIndex;
            using (GraphicsPath path = DisplayStyleProvider.GetTabBorder(e.Index))
            using (Brush pozadina = new SolidBrush(izabran ? SystemColors.Window : SystemColors.Control))
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.FillPath(pozadina, path);
                e.Graphics.DrawPath(SystemPens.ControlDark, path);
            }
            // Text is drawn after the fill so the background does not cover it.
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, GetTabRect(e.Index), SystemColors.ControlText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
