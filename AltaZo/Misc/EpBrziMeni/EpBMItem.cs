/*
 * Draws one quick-menu entry as a label holding an icon above a caption, and passes the mouse
 * activity of both child controls on to the containing EpBMeni. Clicks and mouse events on the
 * picture box or the inner label go through this control's own On-methods. Those methods wrap the
 * event in EpBMItemMouseEventArgs and call the parent's matching handler. A left press also grows
 * the item and highlights the caption, and EpLostFocus restores the default size and colors. The
 * other properties only store form and path data for whoever builds the menu.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BibliotekaKlasa;
using BazneKlase;

namespace AltaZo.Misc.EpBrziMeni
{
    public class EpBMItem : System.Windows.Forms.Label
    {
        #region Controls

        private System.Windows.Forms.PictureBox EpBMIcon;
        private System.Windows.Forms.Label EpBMText;

        #endregion

        /// <summary>
        /// Default sizes. thisDefSize is what EpLostFocus restores. labelDefSize sets the wrap
        /// width used by SetLabelText and the caption's offset from the bottom in the sized
        /// constructor. Both constructors overwrite these values.
        /// </summary>
        private System.Drawing.Size labelDefSize = new System.Drawing.Size(65, 16);
        private System.Drawing.Size thisDefSize = new System.Drawing.Size(65, 60);

        private string xEpLabelText = string.Empty;
        /// <summary>
        /// Setting the text also re-measures the caption label through SetLabelText. The stored
        /// value is still returned even when that step is skipped in design mode or throws.
        /// </summary>
        [System.ComponentModel.DefaultValue("Naziv")]
        [System.ComponentModel.Category("AlbeNo Properties")]
        public string EpLabelText
        {
            get { return xEpLabelText; }
            set { xEpLabelText = value; SetLabelText(value); }
        }

        /// <summary>
        /// Reads and writes the picture box's Image directly; the item keeps no field of its own
        /// for the image.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Category("AlbeNo Properties")]
        public System.Drawing.Image EpBMItemImage
        {
            get { return EpBMIcon.Image; }
            set { EpBMIcon.Image = value; }
        }


        // == Nove properties  ==

        private int xForma_Id = 0;
        /// <summary>
        /// These properties are hidden from the property grid and are only stored; nothing in this
        /// control reads them.
        /// </summary>
        [System.ComponentModel.Category("AlbeNo Properties")]
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(false)]
        public int Forma_Id
        {
            get { return xForma_Id; }
            set { xForma_Id = value; }
        }

        private string xFormaNamespace = string.Empty;
        [System.ComponentModel.Category("AlbeNo Properties")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Browsable(false)]
        public string FormaNamespace
        {
            get { return xFormaNamespace; }
            set { xFormaNamespace = value; }
        }

        private string xForma_Naziv = string.Empty;
        [System.ComponentModel.Category("AlbeNo Properties")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Browsable(false)]
        public string Forma_Naziv
        {
            get { return xForma_Naziv; }
            set { xForma_Naziv = value; }
        }

        private string xImeBaze = string.Empty;
        [System.ComponentModel.DefaultValue("Galromex")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("AlbeNo Properties")]
        public string ImeBaze { get { return xImeBaze; } set { xImeBaze = value; } }

        private string xItem_XML_Path = string.Empty;
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Category("AlbeNo Properties")]
        public string Item_XML_Path
        {
            get { return xItem_XML_Path; }
            set { xItem_XML_Path = value; }
        }
        

        /// <summary>
        /// Runs the parameterless constructor first, then lays out for the given sizes. The icon is
        /// 16 narrower than the item and fills the height above the caption, and the caption starts
        /// where the icon ends. With a 65x60 item and a 65x16 label, the icon is 49x44 at (8,0) and
        /// the caption sits at y 44.
        /// </summary>
        public EpBMItem(System.Drawing.Size itemSize, System.Drawing.Size labelSize) : this()
        {
            this.labelDefSize = labelSize;
            this.thisDefSize = itemSize;
            this.Size = thisDefSize;

            this.EpBMIcon.Width = thisDefSize.Width - 16;
            this.EpBMIcon.Height = thisDefSize.Height - this.labelDefSize.Height;
            this.EpBMText.Location = new System.Drawing.Point(0, thisDefSize.Height - this.labelDefSize.Height);

            this.EpBMIcon.Location = new System.Drawing.Point(8, 0);
        }

    /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public EpBMItem()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            
            // Site is not yet assigned inside a constructor, so DesignMode reads false here and
            // this block also runs in the designer. It moves the icon and caption off their
            // designer positions. It then takes their current sizes as the defaults: 64x32 for the
            // caption and 64x60 for the item, as set in InitializeComponent.
            if (!this.DesignMode)
            {
                try
                {
                    EpBMIcon.Location = new System.Drawing.Point(16, 0);
                    EpBMText.Location = new System.Drawing.Point(0, 33);

                    labelDefSize = EpBMText.Size;
                    thisDefSize = this.Size;
                }
                catch { }
            }
        }

        public int RcIndex = -1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EpBMItem));
            this.EpBMIcon = new System.Windows.Forms.PictureBox();
            this.EpBMText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // EpBMIcon
            // 
            this.EpBMIcon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.EpBMIcon.Image = ((System.Drawing.Image)(resources.GetObject("EpBMIcon.Image")));
            this.EpBMIcon.Location = new System.Drawing.Point(219, 17);
            this.EpBMIcon.Name = "EpBMIcon";
            this.EpBMIcon.Size = new System.Drawing.Size(32, 32);
            this.EpBMIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.EpBMIcon.TabIndex = 0;
            this.EpBMIcon.TabStop = false;
            this.EpBMIcon.Click += new System.EventHandler(this.KontroleClick);
            this.EpBMIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KontroleMouseUp);
            this.EpBMIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.KontroleMouseMove);
            this.EpBMIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KontroleMouseDown);
            // 
            // EpBMText
            // 
            this.EpBMText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.EpBMText.Font = new System.Drawing.Font("Tahoma", 8F);
            this.EpBMText.ForeColor = System.Drawing.Color.Black;
            this.EpBMText.Location = new System.Drawing.Point(320, 17);
            this.EpBMText.Name = "EpBMText";
            this.EpBMText.Size = new System.Drawing.Size(64, 32);
            this.EpBMText.TabIndex = 0;
            this.EpBMText.Text = "Naziv stavke BM";
            this.EpBMText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.EpBMText.Click += new System.EventHandler(this.KontroleClick);
            this.EpBMText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KontroleMouseUp);
            this.EpBMText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.KontroleMouseMove);
            this.EpBMText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KontroleMouseDown);
            // 
            // EpBMItem
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.EpBMIcon,
            this.EpBMText});
            this.Size = new System.Drawing.Size(64, 60);
            this.ResumeLayout(false);

        }
        #endregion
        #region Events handlers


        /// <summary>
        /// Click is raised only at run time; in the designer the event is dropped.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if(!this.DesignMode)
            {
                base.OnClick(e);
            }
        }

        /// <summary>
        /// Each child's Click and mouse events land in these four handlers, which raise them again
        /// as this item's own events. The forwarded MouseEventArgs keep coordinates relative to the
        /// child that was hit.
        /// </summary>
        private void KontroleClick(object sender, System.EventArgs e)
        {
            this.OnClick(e);
        }

        private void KontroleMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        private void KontroleMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }

        private void KontroleMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!this.DesignMode)
            {
                base.OnMouseDown(e);
                try
                {
                    // The parent is cast to EpBMeni. If it is any other type, the cast throws, the
                    // empty catch swallows the exception, and the left-button highlight below is
                    // skipped too.
                    Misc.EpBrziMeni.Util.EpBMItemMouseEventArgs mc = new AltaZo.Misc.EpBrziMeni.Util.EpBMItemMouseEventArgs(e, this);
                    ((EpBMeni)this.Parent).OnEpBMItemMouseDown(this, mc);
                    if (e.Button == MouseButtons.Left)
                    {
                        // Height becomes icon height + 1 + caption height, so a caption that
                        // SetLabelText wrapped taller is fully shown. For example, a 44-pixel icon
                        // and a 32-pixel caption give 77 instead of 60. EpLostFocus undoes this.
                        this.Size = new System.Drawing.Size(this.thisDefSize.Width, this.EpBMIcon.Height + 1 + this.EpBMText.Height);
                        this.EpBMText.BackColor = System.Drawing.SystemColors.Highlight;
                        this.EpBMText.ForeColor = System.Drawing.SystemColors.HighlightText;
                    }
                }
                catch { }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (!this.DesignMode)
            {
                base.OnMouseUp(e);
                try
                {
                    Misc.EpBrziMeni.Util.EpBMItemMouseEventArgs mc = new AltaZo.Misc.EpBrziMeni.Util.EpBMItemMouseEventArgs(e, this);
                    ((EpBMeni)this.Parent).OnEpBMItemMouseUp(this, mc);
                }
                catch { }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!this.DesignMode)
            {
                base.OnMouseMove(e);
                try
                {
                    Misc.EpBrziMeni.Util.EpBMItemMouseEventArgs mc = new AltaZo.Misc.EpBrziMeni.Util.EpBMItemMouseEventArgs(e, this);
                    ((EpBMeni)this.Parent).OnEpBMItemMouseMove(this, mc);
                }
                catch { }
            }
        }

        #endregion

        /// <summary>
        /// Reverses the left-press highlight: restores the default size, a transparent caption
        /// background and black text. It is not called from within this control.
        /// </summary>
        public void EpLostFocus()
        {
            if (!this.DesignMode)
            {
                this.Size = thisDefSize;
                this.EpBMText.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
                this.EpBMText.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void SetLabelText(string text)
        {
            if (!this.DesignMode)
            {
                try
                {
                    using (System.Drawing.Graphics g = EpBMText.CreateGraphics())
                    {
                        System.Drawing.SizeF ms = g.MeasureString(text, EpBMText.Font, this.labelDefSize.Width);
                        if (ms.Height < 16)
                        {
                            ms = new SizeF(ms.Width, 16);
                        }

                        EpBMText.Size = new Size(this.labelDefSize.Width, (int)ms.Height);
                        EpBMText.Text = text;
                    }
                }
                catch { }
            }
        }
    }
}
