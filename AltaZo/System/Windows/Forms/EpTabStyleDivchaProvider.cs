/*
 * Outlines a tab with both outer corners cut off diagonally, turned to match the tab control's
 * alignment. The constructor replaces the base provider's image alignment, overlap and padding.
 * AddTabBorder appends five connected line segments to the GraphicsPath it is given. It starts and
 * ends at the two corners on the side facing the tab page and leaves that side open.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace System.Windows.Forms
{
    [ToolboxItem(false)]
    public class EpTabStyleDivchaProvider : EpTabStyleProvider
    {
        public EpTabStyleDivchaProvider(EpTabControl tabControl)
            : base(tabControl)
        {
            // These run after the base constructor, so they replace whatever defaults the base
            // set.
            _ImageAlign = ContentAlignment.MiddleRight;
            _Overlap = 7;
            this.Padding=new Point(14,1);
        }

        public override void AddTabBorder(GraphicsPath path, Rectangle tabBounds)
        {
            switch (_TabControl.Alignment)
            {
                case TabAlignment.Top:

                         // Cut size is Height / 2, truncated for odd heights. For bounds (10, 0,
                         // 80, 20) the points are (10,20), (10,10), (20,0), (80,0), (90,10),
                         // (90,20).
                         path.AddLine(tabBounds.X, tabBounds.Bottom, tabBounds.X, tabBounds.Y + (tabBounds.Height / 2));
                         path.AddLine(tabBounds.X, tabBounds.Y + (tabBounds.Height / 2) , tabBounds.X + (tabBounds.Height / 2), tabBounds.Y);

                         path.AddLine(tabBounds.X + (tabBounds.Height / 2), tabBounds.Y, tabBounds.Right - (tabBounds.Height / 2), tabBounds.Y);
                          path.AddLine(tabBounds.Right - (tabBounds.Height / 2), tabBounds.Y, tabBounds.Right, tabBounds.Y + (tabBounds.Height / 2));
                         path.AddLine(tabBounds.Right, tabBounds.Y + (tabBounds.Height / 2),tabBounds.Right, tabBounds.Bottom);

                    break;
                case TabAlignment.Bottom:

                         // The mirror of the Top case, traced from the top-right corner leftward
                         // so the open side is the top edge. Y + Height is the same as Bottom.
                         path.AddLine(tabBounds.Right, tabBounds.Y, tabBounds.Right, tabBounds.Bottom - (tabBounds.Height / 2));
                         path.AddLine(tabBounds.Right, tabBounds.Bottom - (tabBounds.Height / 2), tabBounds.Right - (tabBounds.Height / 2), tabBounds.Y + tabBounds.Height);

                         path.AddLine(tabBounds.Right - (tabBounds.Height / 2), tabBounds.Y + tabBounds.Height, tabBounds.X + (tabBounds.Height / 2), tabBounds.Bottom);
                         path.AddLine(tabBounds.X + (tabBounds.Height / 2), tabBounds.Bottom, tabBounds.X, tabBounds.Bottom - (tabBounds.Height / 2));
                         path.AddLine(tabBounds.X, tabBounds.Bottom - (tabBounds.Height / 2), tabBounds.X, tabBounds.Y);

                 
                    break;
                case TabAlignment.Left:

                        // Sideways tabs size the cut by Width / 2 instead of Height / 2. The path
                        // starts at the bottom-right corner, runs around the left side, and leaves
                        // the right edge open.
                        path.AddLine(tabBounds.Right, tabBounds.Bottom, tabBounds.X + (tabBounds.Width / 2), tabBounds.Bottom);
                        path.AddLine(tabBounds.X + (tabBounds.Width / 2), tabBounds.Bottom, tabBounds.Left, tabBounds.Bottom - (tabBounds.Width / 2));

                        path.AddLine(tabBounds.Left, tabBounds.Bottom - (tabBounds.Width / 2), tabBounds.Left, tabBounds.Top + (tabBounds.Width / 2));
                        path.AddLine(tabBounds.Left, tabBounds.Top + (tabBounds.Width / 2), tabBounds.Left + (tabBounds.Width / 2), tabBounds.Top);
                        path.AddLine(tabBounds.Left + (tabBounds.Width / 2), tabBounds.Top, tabBounds.Right, tabBounds.Top);

                    break;
                case TabAlignment.Right:

                     // Starts at the top-left corner, goes around the right side, and ends at the
                     // bottom-left, leaving the left edge open.
                     path.AddLine(tabBounds.X, tabBounds.Y, tabBounds.X + (tabBounds.Width / 2), tabBounds.Y);
                     path.AddLine(tabBounds.X + (tabBounds.Width / 2), tabBounds.Y, tabBounds.Right, tabBounds.Top + (tabBounds.Width / 2));

                    path.AddLine(tabBounds.Right, tabBounds.Top + (tabBounds.Width / 2), tabBounds.Right, tabBounds.Bottom - (tabBounds.Width / 2));
                    path.AddLine(tabBounds.Right, tabBounds.Bottom - (tabBounds.Width / 2), tabBounds.X + (tabBounds.Width / 2), tabBounds.Bottom);
                    path.AddLine(tabBounds.X + (tabBounds.Width / 2), tabBounds.Bottom, tabBounds.X, tabBounds.Bottom);

                    break;
            }
        }


    }
}
