/*
 * Shows a color swatch on a label that opens a ColorDialog when the mouse is released over a
 * square at its right edge. The chosen color is stored twice, as a Color and as its ARGB int. Both
 * SetColor overloads and the mouse handler must keep these two in step. Painting is fully custom:
 * the whole area is filled with the stored color, then a theme-colored square with a down arrow is
 * drawn on top. EpReadOnly only blocks the dialog; SetColor still works.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BibliotekaKlasa;

namespace AltaZo.Misc
{
    public class EpColorPicker : Label
    {
        #region Misc

        /// <summary>
        /// xColor and xColorInt must always describe the same color; both start as Transparent.
        /// </summary>
        private Color xColor = Color.Transparent;
        private int xColorInt = Color.Transparent.ToArgb();
        private bool xEpReadOnly = false;
        #endregion
        #region Properties

        [Browsable(false)]
        public Color EpColor
        {
            get
            {
                return xColor;
            }
        }
        [Browsable(false)]
        public int EpColorInt
        {
            get
            {
                return xColorInt;
            }
        }
        /// <summary>
        /// Besides storing the color, this copies it into ForeColor and BackColor. OnPaint draws
        /// from EpColor, not from these properties.
        /// </summary>
        public void SetColor(Color cl)
        {
            xColor = cl;
            xColorInt = cl.ToArgb();
            this.ForeColor = this.BackColor = EpColor;
        }
        public void SetColor(int cl)
        {
            // Color.FromArgb(int) reads the alpha byte as well, so 0 gives a fully transparent
            // color, not opaque black.
            xColor = Color.FromArgb(cl);
            xColorInt = cl;
            this.ForeColor = this.BackColor = EpColor;
        }
        [DefaultValue(false)]
        [Category("AlbeNo Properties")]
        [Description("Da li je kontrola ReadOnly")]
        public bool EpReadOnly
        {
            get
            {
                return xEpReadOnly;
            }
            set
            {
                xEpReadOnly = value;
            }
        }
        #endregion


        #region Constructor&finalizer
        private System.ComponentModel.IContainer components = null;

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
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public EpColorPicker()
        {
            // UserPaint together with the double-buffer flags lets OnPaint alone draw the control
            // without flicker. ResizeRedraw repaints the whole area after every size change.
            SetStyle( ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer
                | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }
        #endregion
        #region Methods
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rc = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            // The drop-down square has side Height - 1 and sits flush with the right edge. For
            // example, Width 100 and Height 20 give x = 80 and size 19.
            Rectangle rcDown = new Rectangle(this.Width - this.Height, 0, this.Height - 1, this.Height - 1);
            Rectangle rcText = new Rectangle(this.Height + 1, 0, this.Width - this.Height - 1, this.Height - 1);
            Rectangle rcColor1 = new Rectangle(3, 0, this.Height - 3, this.Height - 1);
            // The stored color is drawn first over the full area so the square and the borders
            // painted next stay on top.
            e.Graphics.FillRectangle(EpColor.ZenlaRix_BrushFromColor(), rc);
            e.Graphics.FillRectangle(BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Background.ZenlaRix_BrushFromColor(), rcDown);

            e.Graphics.ZenlaRix_DrawTriangle(rcDown, ArrowDirection.Down);
            e.Graphics.DrawRectangle(System.Drawing.Pens.Gray, rc);
            e.Graphics.DrawRectangle(System.Drawing.Pens.Gray, rcDown);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!this.EpReadOnly)
            {
                // The position is taken from Cursor.Position rather than e.Location. The hit
                // rectangle must match rcDown in OnPaint, or clicks will miss the drawn arrow.
                Point ptMouse = this.PointToClient(Cursor.Position);
                Rectangle rcText = new Rectangle(this.Width - this.Height, 0, this.Height - 1, this.Height - 1);
                if (rcText.Contains(ptMouse))
                {
                    // Only the two fields are updated here, not ForeColor and BackColor as
                    // SetColor does; Refresh repaints at once from EpColor. When the dialog is
                    // cancelled, the same color is simply stored again.
                    xColorInt = GetSelectedColor(EpColorInt);
                    xColor = Color.FromArgb(xColorInt);
                    this.Refresh();
                }
            }

        }
        /// <summary>
        /// Returns the color it was given unless the dialog ends with OK. Any exception while
        /// building or showing the dialog also falls back to that input.
        /// </summary>
        private int GetSelectedColor(int statusColorInt)
        {
            Int32 ColorStatusNew = statusColorInt;
            try
            {
                ColorDialog colorDlg = new ColorDialog();
                colorDlg.AnyColor = true;
                colorDlg.FullOpen = true;
                // Seeds the dialog's single custom-color slot with the passed value.
                colorDlg.CustomColors = new[] { statusColorInt };
                colorDlg.AllowFullOpen = true;

                DialogResult result = colorDlg.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    ColorStatusNew = colorDlg.Color.ToArgb();
                }
            }
            catch
            { }
            return ColorStatusNew;
        }
        #endregion


    }
}
