/*
 * A ToolStripButton that swaps its displayed Image among three user-supplied pictures according to
 * its Enabled and Checked state. The constructor, the EnabledImage setter and the overrides for
 * visibility, enabled and checked changes all call GetCurrentImage. That method turns the current
 * state into an index of 0, 1 or 2, and GetImage maps the index to the matching stored picture.
 * Each of these paths then invalidates the button so it repaints. pIdLexeme separately replaces
 * Text with the caption that BazneFunkcije.bfMojCaption returns for a non-zero id.
 */
#region using
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using AltaZo;
using BazneKlase;
#endregion
namespace AltaZo.AlbevikControls
{
    /// <summary>
    /// Tool strip button that shows a separate image when enabled, disabled or checked.
    /// </summary>
    public class EpToolStripButtonBase : ToolStripButton
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These public fields back the image properties. Writing one directly skips the image
        /// refresh that the EnabledImage setter performs.
        /// </summary>
        public Image xEnabledImage = null;
        public Image xDisabledImage = null;
        public Image xCheckedImage = null;
        public bool xEpRoundButtonBorder = true;
        private EpInputState xEpInputState = EpInputState.Normal;
        /// <summary>
        /// The id whose caption becomes the button text. Zero means no lookup is made.
        /// </summary>
        private int fIdLexeme;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        public EpToolStripButtonBase()
        {
            InitializeComponent();
            // Every image is still null at this point, so the button starts with no Image until
            // EnabledImage is set.
            GetCurrentImage();
            this.Invalidate();
        }

        #region Properties

        [Description("ID Caption-a u bazi"), System.ComponentModel.Category("AlbeNo Properties")]
        public int pIdLexeme
        {
            get
            {
                return fIdLexeme;
            }
            set
            {
                fIdLexeme = value;
                // A value of 0 leaves Text unchanged. Any other id is passed as its decimal
                // string, for example 125 becomes "125", and the returned caption replaces Text.
                if (value != 0)
                {
                    this.Text = BazneFunkcije.bfMojCaption(pIdLexeme.ToString());
                }
            }
        }

        [Description("Slike na buttonu 0-Enabled, 1-Disabled, 2-Checked"), System.ComponentModel.Category("AlbeNo Properties")]
        public Image EnabledImage
        {
            get { return xEnabledImage; }
            set
            {
                xEnabledImage = value;
                // Refreshing here lets a new enabled image appear at once while the button is
                // enabled and unchecked.
                GetCurrentImage();
                this.Invalidate();
            }
        }

        [Description("Slike na buttonu 0-Enabled, 1-Disabled, 2-Checked"), System.ComponentModel.Category("AlbeNo Properties")]
        public Image DisabledImage
        {
            get { return xDisabledImage; }
            set
            {
                xDisabledImage = value;
            }
        }
        [Description("Slike na buttonu 0-Enabled, 1-Disabled, 2-Checked"), System.ComponentModel.Category("AlbeNo Properties")]
        public Image CheckedImage
        {
            get { return xCheckedImage; }
            set
            {
                xCheckedImage = value;
            }
        }
        [Description("Da li je dugme okruglo ili cetvrtasto"), System.ComponentModel.Category("AlbeNo Properties")]
        public bool EpRoundButtonBorder
        {
            get { return xEpRoundButtonBorder; }
            set
            {
                xEpRoundButtonBorder = value;
            }
        }

        #endregion

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            GetCurrentImage();
            this.Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            GetCurrentImage();
            this.Invalidate();
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            GetCurrentImage();
            this.Invalidate();
        }

        /// <summary>
        /// Disabled takes priority over checked. Disabled gives index 1 whether or not the button
        /// is checked, enabled and checked gives 2, and enabled and unchecked gives 0.
        /// </summary>
        private Image GetCurrentImage()
        {
            Image xReturnImage = null;
            if (this.Enabled)
            {
                if (!Checked)
                {
                    this.Image = GetImage(0);
                }
                else
                {
                    this.Image = GetImage(2);
                }
            }
            else
            {
                this.Image = GetImage(1);
            }
            this.Invalidate();
            return xReturnImage;
        }

        /// <summary>
        /// Index 0 maps to the enabled image, 1 to the disabled image and 2 to the checked image.
        /// Any other index yields null, which clears the button's Image.
        /// </summary>
        private Image GetImage(int imgIndex)
        {
            Image xReturnImage = null;
            switch (imgIndex)
            {
                case 0:
                    xReturnImage = xEnabledImage;
                    break;
                case 1:
                    xReturnImage = xDisabledImage;
                    break;
                case 2:
                    xReturnImage = xCheckedImage;
                    break;
            }
            return xReturnImage;
        }

        public EpInputState XEpInputState
        {
            get
            {
                return xEpInputState;
            }
            set
            {
                xEpInputState = value;
            }
        }
    }
}
