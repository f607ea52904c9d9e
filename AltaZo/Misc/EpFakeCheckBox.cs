/*
 * Acts as a checkbox by painting a bordered box whose fill depends on a boolean checked state. A
 * left-button release or the Space key toggles the state unless EpChkRO is set, and the EpChecked
 * setter invalidates so the new fill appears. Gaining and losing focus change BorderWidth between
 * 2 and 1, and OnPaint reads it to pick the border. ProcessDialogKey turns the arrow keys and
 * Enter into focus movement, so keyboard users move between controls without leaving this one
 * toggled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AltaZo.Misc
{
    public class EpFakeCheckBox : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Set by the focus handlers and read by OnPaint: 1 when unfocused, 2 when focused and not
        /// read-only.
        /// </summary>
        private int BorderWidth = 1;

        #region EP

        #region TagoviNormalni

        /// <summary>
        /// Must match the DefaultValue string on EpCheckedBackColor, or the designer will write the
        /// default into forms as a changed value.
        /// </summary>
        private Color xEpCheckedBackColor = Color.FromArgb(117, 226, 119);
        private Color xEpNormalBackColor = Color.White;
        private bool xEpChecked = false;
        private bool xEpChkRO = false;


        #endregion


        #region atributi
        #endregion

        #region konstruktori

        public EpFakeCheckBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Replaces the ActiveBorder set in InitializeComponent. BackColor only shows where
            // OnPaint draws nothing.
            this.BackColor = Color.LightGray;
        }

        #endregion

        #region finalize

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }

        #endregion

        #region prop

        [System.ComponentModel.Description("BackColor za vrednost kontrole checked")]
        [System.ComponentModel.Category("AlbeNo Properties")]
        [System.ComponentModel.DefaultValue(typeof(Color), "117, 226, 119")]
        public Color EpCheckedBackColor
        {
            get
            {
                return xEpCheckedBackColor;
            }
            // Neither color setter invalidates, so a new color appears only at the next repaint,
            // for example after EpChecked changes.
            set
            {
                xEpCheckedBackColor = value;
            }

        }


        [System.ComponentModel.Description("BackColor za vrednost kontrole unchecked")]
        [System.ComponentModel.Category("AlbeNo Properties")]
        [System.ComponentModel.DefaultValue(typeof(Color), "White")]
        public Color EpNormalBackColor
        {
            get
            {
                return xEpNormalBackColor;
            }
            set
            {
                xEpNormalBackColor = value;
            }
        }

        [System.ComponentModel.Description("Checked - Yes-No")]
        [System.ComponentModel.Category("AlbeNo Properties")]
        [System.ComponentModel.DefaultValue(false)]
        public bool EpChecked
        {
            get
            {
                return xEpChecked;
            }
            set
            {
                xEpChecked = value;
                // Invalidates even when the value does not change.
                this.Invalidate(true);
            }
        }

        [System.ComponentModel.Description("Da li je kontrola ReadOnly")]
        [System.ComponentModel.Category("AlbeNo Properties")]
        [System.ComponentModel.DefaultValue(false)]
        public bool EpChkRO
        {
            get
            {
                return xEpChkRO;
            }
            // Read-only blocks only mouse and Space toggling and the focus border. Assigning
            // EpChecked in code still works.
            set
            {
                xEpChkRO = value;
            }
        }

        #endregion


        #region metode

        protected override void OnPaint(PaintEventArgs e)
        {
            System.Drawing.SolidBrush rb = new System.Drawing.SolidBrush(
                                                Color.FromArgb(96, 96, 96));
            // A 1-pixel border uses the stock gray brush; the 2-pixel focused border uses the
            // darker (96, 96, 96) brush.
            e.Graphics.DrawRectangle(new
                Pen((BorderWidth == 1) ? System.Drawing.Brushes.Gray : rb,
                (float)BorderWidth), 1, 1, this.Width - 1, this.Height - 1);

            // The fill starts at (2, 2) inside the border. For the default 11x11 size it covers an
            // 8x8 area.
            e.Graphics.FillRectangle(new System.Drawing.SolidBrush
                        (xEpChecked ? xEpCheckedBackColor : xEpNormalBackColor),
                        2, 2, this.Width - 3, this.Height - 3);

        }

        #endregion


        #region eventi
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Toggles only at run time, for the left button, when not read-only. The base call
            // comes after the toggle, so MouseUp subscribers see the new state.
            if (!DesignMode) // Da vrednost ne bi bila ceo dizajn
                if (e.Button == MouseButtons.Left)
                    if (!xEpChkRO)
                    {
                        this.EpChecked = !this.EpChecked;
                    }
            base.OnMouseUp(e);
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!this.DesignMode)
            {
                if (!xEpChkRO)
                {
                    // A read-only box never gets the thick border, so it shows no focus cue.
                    this.BorderWidth = 2;
                    this.Invalidate(true);
                }
            }

        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (!this.DesignMode)
            {
                if (!xEpChkRO)
                {
                    this.BorderWidth = 1;
                    this.Invalidate(true);
                }
            }
        }

        protected override bool ProcessDialogKey(Keys e)
        {
            switch (e)
            {
                case Keys.Up:
                    // Keys.LButton | Keys.Back equals Keys.Tab (1 | 8 = 9), so with Shift added
                    // this is Shift+Tab and moves focus backward.
                    return base.ProcessDialogKey(System.Windows.Forms.Keys.LButton |
                System.Windows.Forms.Keys.Back |
                System.Windows.Forms.Keys.Shift);
                // Enter, Right and Down all move focus forward as Tab does. Left is not mapped and
                // falls to the default case.
                case Keys.Return:
                case Keys.Right:
                case Keys.Down:
                    return base.ProcessDialogKey(System.Windows.Forms.Keys.Tab);
                case Keys.Space:
                    {
                        if (!xEpChkRO)
                        {
                            this.EpChecked = !this.EpChecked;
                        }
                        // Space still reaches the base after toggling, whether or not the toggle
                        // happened.
                        return base.ProcessDialogKey(e);
                    }
                default:
                    {
                        return base.ProcessDialogKey(e);
                    }
            }
        }


        #endregion


        #region dizajn
        private void InitializeComponent()
        {
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.Name = "EpFakeCheckBox";
            this.Size = new System.Drawing.Size(11, 11);

        }
        #endregion
        #endregion


    }
}
