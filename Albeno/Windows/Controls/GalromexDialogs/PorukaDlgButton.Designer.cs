using System;

namespace Albeno.Windows.Controls.GalromexDialogs
{
    partial class PorukaDlgButton
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
              if (components != null)
                components.Dispose();
            }
                     
            base.Dispose(disposing);
        }

        private System.ComponentModel.Container components = null;

        private void InitializeComponent()
        {
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ForeColor = System.Drawing.Color.Black;
            this.Size = new System.Drawing.Size(100, 30);
            this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }

        #region Zajednicke propertije
        System.Drawing.Font pFontDugmeta = new System.Drawing.Font("Verdana", 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        System.Drawing.Color pForeColorDugmeta = System.Drawing.Color.Black;
        System.Drawing.Color pBackColorDugmeta = System.Drawing.SystemColors.Control;
        System.Drawing.Color pBackColorDugmetaMouE = System.Drawing.Color.Gray;
        System.Drawing.Color pBackColorDugmetaMouD = System.Drawing.SystemColors.ControlDark;
        System.Drawing.Color pBackColorDugmetaMouH = System.Drawing.Color.FromArgb(240, 240, 240);
        System.Drawing.Color pBackColorDugmetaOB = System.Drawing.Color.FromArgb(128, 128, 128);
        System.Drawing.Color pForeColorDugmetaOB = System.Drawing.Color.Black;
        System.Drawing.Color pBackColorDugmetaMouHOB = System.Drawing.Color.FromArgb(182, 193, 214);
        System.Drawing.Font pFontDugmetaOB = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        System.Drawing.Color pBackColorDugmetaMouEOB = System.Drawing.Color.FromArgb(182, 193, 214);

        public System.Drawing.Color pBojaOkvira
        {
            get { return mBojaOkvira; }
            set { mBojaOkvira = value; }
        }
        System.Drawing.Color mBojaOkvira= System.Drawing.SystemColors.Control;

        public System.Drawing.Color mojDefColor
        {
            get { return mmojDefColor; }
            set { mmojDefColor = value; }
        }
        System.Drawing.Color mmojDefColor= System.Drawing.Color.FromArgb(128, 128, 128);

        public System.Drawing.Color mojDefForeColor
        {
            get { return mmojDefForeColor; }
            set { mmojDefForeColor = value; }
        }
        System.Drawing.Color mmojDefForeColor= System.Drawing.Color.White;
        #endregion
        #region StyleZaDugmeta

        bool mDefColor = false;
        public bool DefColor
        {
            get { return mDefColor; }
            set {
                mDefColor = value; 
                if (value)
                  mojDefColor=System.Drawing.Color.FromArgb(164, 164, 164);
            }
        }
        bool fKoristimFlatStyle = true;
        [System.ComponentModel.Description("Da li koristim flat dugmice")]
        [System.ComponentModel.Category("AlbeNo Properties")]
        public bool pKoristimFlatStyle
        {
            get { return fKoristimFlatStyle; }
            set {
                fKoristimFlatStyle = value;
                if (!value)
                {
                    this.BackColor = mojDefColor;
                    this.ForeColor = mojDefForeColor;
                    this.Font = pFontDugmetaOB;
                    this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    pBojaOkvira = System.Drawing.Color.Gray;
                }
                else
                {
                    this.BackColor = pBackColorDugmeta;
                    this.ForeColor = pForeColorDugmeta;
                    this.Font = pFontDugmeta;
                    this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    pBojaOkvira = System.Drawing.Color.Gray;
                }
                this.Invalidate();
            } 
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle==Albeno.Systems.Enums.EpColorStyle.ColorStyleXp)
            {
                System.Drawing.Graphics g = pevent.Graphics;
                int brt = 2;
                if (fKoristimFlatStyle) brt=10;
                System.Drawing.Pen p = new System.Drawing.Pen(pBojaOkvira, brt);
                int w = this.Width;
                int h = this.Height;

                System.Drawing.Rectangle r = new System.Drawing.Rectangle(0, 0, w, h);
                System.Drawing.Color c = default(System.Drawing.Color);
                System.Windows.Forms.ButtonBorderStyle s=System.Windows.Forms.ButtonBorderStyle.None;
                DrawBorder(g, r,c, s);
                g.DrawRectangle(p, 0, 0, w, h);
            }
            else
            {
                this.OnRenderButton(pevent.Graphics, this);
            }

        }
        public static void DrawBorder(System.Drawing.Graphics aGraphics, System.Drawing.Rectangle aRectangle, System.Drawing.Color aColor, System.Windows.Forms.ButtonBorderStyle aButtonBorderStyle)
        {
            aButtonBorderStyle=System.Windows.Forms.ButtonBorderStyle.None;
            aGraphics.Flush();
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle != Albeno.Systems.Enums.EpColorStyle.ColorStyleXp)
            {
                this.xZenlaRix_InputState = BibliotekaKlasa.ZenlaRix_InputState.Hovered;
                this.Invalidate();
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {

            base.OnLostFocus(e);
            if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle != Albeno.Systems.Enums.EpColorStyle.ColorStyleXp)
            {
                this.xZenlaRix_InputState = BibliotekaKlasa.ZenlaRix_InputState.Normal;
                this.Invalidate();
            }


        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == Albeno.Systems.Enums.EpColorStyle.ColorStyleXp)
            {

                if (fKoristimFlatStyle)
                {
                    this.FlatStyle = System.Windows.Forms.FlatStyle.System;
                    this.BackColor = pBackColorDugmetaMouE;
                    pBojaOkvira = System.Drawing.Color.Gray;
                }
                else
                {
                    pBojaOkvira = System.Drawing.Color.Black;
                    this.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    this.BackColor = pBackColorDugmetaMouEOB;
                    this.ForeColor = pForeColorDugmetaOB;
                }
            }
            else
            {
                this.xZenlaRix_InputState = BibliotekaKlasa.ZenlaRix_InputState.Hovered;
                this.Invalidate();
            }
        }
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == Albeno.Systems.Enums.EpColorStyle.ColorStyleXp)
            {


                if (fKoristimFlatStyle)
                {
                    pBojaOkvira = System.Drawing.Color.Gray;
                    this.BackColor = pBackColorDugmetaMouE;

                }
                else
                {
                    pBojaOkvira = System.Drawing.Color.Black;
                    this.BackColor = pBackColorDugmetaMouEOB;
                }
                this.ForeColor = pForeColorDugmetaOB;
            }
            else
            {
                this.xZenlaRix_InputState = BibliotekaKlasa.ZenlaRix_InputState.Clicked;
                this.Invalidate();
            }
        }
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == Albeno.Systems.Enums.EpColorStyle.ColorStyleXp)
            {
                if (fKoristimFlatStyle)
                {
                    
                    this.BackColor = pBackColorDugmeta;
                        pBojaOkvira = System.Drawing.Color.Gray;
                }
                else
                {

                    this.pBojaOkvira = this.BackColor;
                    this.BackColor = mojDefColor;
                    this.ForeColor = DefColor ? pForeColorDugmetaOB : mojDefForeColor;

                }
            }
            else
            {
                this.xZenlaRix_InputState = BibliotekaKlasa.ZenlaRix_InputState.Normal;
                this.Invalidate();
            }
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == Albeno.Systems.Enums.EpColorStyle.ColorStyleXp)
            {
                if (fKoristimFlatStyle)
                {
                    this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.BackColor = pBackColorDugmeta;
                    pBojaOkvira = System.Drawing.Color.Gray;
                }
                else
                {
                    pBojaOkvira = this.ForeColor;
                    this.BackColor = mojDefColor;
                    this.ForeColor = DefColor ? pForeColorDugmetaOB : mojDefForeColor;
                }

            }
            else
            {
                if (!this.Focused)
                {
                    this.xZenlaRix_InputState = BibliotekaKlasa.ZenlaRix_InputState.Normal;
                }
                
                this.Invalidate();
            }
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle != Albeno.Systems.Enums.EpColorStyle.ColorStyleXp)
            {
                 this.Invalidate();
            }
        }
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == Albeno.Systems.Enums.EpColorStyle.ColorStyleXp)
            {
                if (fKoristimFlatStyle)
                {
                    this.BackColor = pBackColorDugmetaMouH;
                }
                else
                {
                    this.BackColor = pBackColorDugmetaMouHOB;
                    this.ForeColor = pForeColorDugmetaOB;
                }
            }
        }
   
        #endregion
        #region Zajednička imovina

        bool xSelectFocused = false;
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Category("Albeno: Control properties")]
        public bool XSelectFocused
        {
            get { return this.xSelectFocused; }
            set { this.xSelectFocused = value; }
        }

        System.Drawing.Image xLockedImage = null;
        [System.ComponentModel.Category("Albeno: Control properties")]
        public System.Drawing.Image XLockedImage
        {
            get { return xLockedImage; }
            set { xLockedImage = value; }
        }



        System.Drawing.Image xButtonImage =null;

        [System.ComponentModel.Category("Albeno: Control properties")]
        public System.Drawing.Image XButtonImage
        {
            get { return xButtonImage; }
            set { xButtonImage = value; }
        }
    	

        [System.ComponentModel.Browsable(false)]
        protected BibliotekaKlasa.ZenlaRix_ControlState xZenlaRix_ControlState = BibliotekaKlasa.ZenlaRix_ControlState.Normal;
          [System.ComponentModel.Browsable(false)]
        protected BibliotekaKlasa.ZenlaRix_InputState xZenlaRix_InputState = BibliotekaKlasa.ZenlaRix_InputState.Normal;

        BibliotekaKlasa.ZenlaRix_LocationOfImage xZenlaRix_LocationOfImage = BibliotekaKlasa.ZenlaRix_LocationOfImage.TopTextBottom;

        public BibliotekaKlasa.ZenlaRix_ControlState XZenlaRix_ControlState
        {
          get { 
            return xZenlaRix_ControlState;
          }
          set { 
            xZenlaRix_ControlState = value; 
          }
        }
        public BibliotekaKlasa.ZenlaRix_InputState XZenlaRix_InputState
        {
          get { 
            return xZenlaRix_InputState;
          }
          set { 
            xZenlaRix_InputState = value; 
          }
        }

        [System.ComponentModel.Category("Albeno: Control properties")]
        public BibliotekaKlasa.ZenlaRix_LocationOfImage XZenlaRix_LocationOfImage
        {
            get { return this.xZenlaRix_LocationOfImage; }
            set { this.xZenlaRix_LocationOfImage= value; }
        }
        	

        #endregion
        #region overridden methods

        public void XZenlaRix_SetControlStyle()
        {
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint
               | System.Windows.Forms.ControlStyles.ResizeRedraw
               | System.Windows.Forms.ControlStyles.SupportsTransparentBackColor
               | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint
               | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion
        #region IZenlaRix_ControlRenderer members

        public System.Windows.Forms.Control XRendererOwner
        {
            get { return this; }
        }
        #endregion
        #region Render methods
        private void OnRenderButton(System.Drawing.Graphics g, 
            BibliotekaKlasa.AlbevikUtil.IZenlaRix_ControlRenderer rnd)
        {
            PorukaDlgButton c = rnd.XRendererOwner as PorukaDlgButton;
            switch (BibliotekaKlasa.EpAplUtilities.ASP_STYLE)
            {
                case Albeno.Systems.Enums.EpColorStyle.ColorStyle2005:
                case Albeno.Systems.Enums.EpColorStyle.ColorStyle2010:
                case Albeno.Systems.Enums.EpColorStyle.ColorStyle2000:
                    OnRenderButton03(g, rnd);
                    break;
                case Albeno.Systems.Enums.EpColorStyle.ColorStyleBlue:
                case Albeno.Systems.Enums.EpColorStyle.ColorStylePlain:
                case Albeno.Systems.Enums.EpColorStyle.ColorStyleAero:
                    OnRenderButton07(g, rnd);
                    break;
                case Albeno.Systems.Enums.EpColorStyle.Galromex:
                case Albeno.Systems.Enums.EpColorStyle.ColorStyleResizable:
                case Albeno.Systems.Enums.EpColorStyle.ColorStyleRightAlligned:
                case Albeno.Systems.Enums.EpColorStyle.ColorStyleTouch:
                    OnRenderButton10(g, rnd);
                    break;
            }



            System.Drawing.Rectangle bounds = c.ClientRectangle;
            System.Drawing.Image img = c.Enabled ? c.XButtonImage : 
              c.XLockedImage;
            if (c.Enabled == false)
            {
                if (img == null)
                    img = c.XButtonImage;
            }
            System.Windows.Forms.TextFormatFlags flags;
            if (img != null)
                flags = System.Windows.Forms.TextFormatFlags.Bottom;
            else
                flags = System.Windows.Forms.TextFormatFlags.HorizontalCenter |
                  System.Windows.Forms.TextFormatFlags.VerticalCenter;
            if (img != null)
            {
  
                OnRenderButtonImage(g, rnd, img, 
                  ref flags, ref bounds);

            }
            OnRenderButtonText(g, c, flags, bounds);
        }
        private void OnRenderButtonText(
          System.Drawing.Graphics g,
          BibliotekaKlasa.AlbevikUtil.IZenlaRix_ControlRenderer rnd,
          System.Windows.Forms.TextFormatFlags fFlags,
          System.Drawing.Rectangle boundsRC)
        {
            BibliotekaKlasa.ZenlaRix_GraphicsExtension.ZenlaRix_DrawText(g,
              rnd.XRendererOwner.Text,
              rnd.XRendererOwner.Font, boundsRC,
                        rnd.XRendererOwner.Enabled ? BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Text :
                        System.Windows.Forms.ControlPaint.LightLight(BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Text),
              System.Windows.Forms.TextFormatFlags.SingleLine |
                 fFlags
                 | System.Windows.Forms.TextFormatFlags.EndEllipsis
                 );
        }
        private void OnRenderButtonImage(
          System.Drawing.Graphics g,
          BibliotekaKlasa.AlbevikUtil.IZenlaRix_ControlRenderer rnd,
          System.Drawing.Image image,
          ref System.Windows.Forms.TextFormatFlags fFlags,
          ref System.Drawing.Rectangle boundsRC)
        {
            if (image != null)
            {
                if (rnd.XZenlaRix_LocationOfImage == BibliotekaKlasa.ZenlaRix_LocationOfImage.TopTextBottom)
                {
                    int wi, he;

                    wi = rnd.XRendererOwner.ClientRectangle.Width - 8;
                    he = (rnd.XRendererOwner.Height / 3 * 2) - 4;
                    System.Drawing.Rectangle imageRC = new System.Drawing.Rectangle(4, 4, wi, he);
                   
                    BibliotekaKlasa.ZenlaRix_GraphicsUtil.ZenlaRix_ImageRenderer(
           g, imageRC, image);
                    fFlags = System.Windows.Forms.TextFormatFlags.HorizontalCenter |
                     System.Windows.Forms.TextFormatFlags.VerticalCenter;
                }
                else if (rnd.XZenlaRix_LocationOfImage == BibliotekaKlasa.ZenlaRix_LocationOfImage.LeftTextRight)
                {
                    int wi, he;
                    wi = rnd.XRendererOwner.Height - 4;
                    he = rnd.XRendererOwner.Height - 4;
                    System.Drawing.Rectangle imageRC = new System.Drawing.Rectangle(2, 2, wi, he);
                    BibliotekaKlasa.ZenlaRix_GraphicsUtil.ZenlaRix_ImageRenderer(
           g, imageRC, image);
                    boundsRC=new System.Drawing.Rectangle(4 + wi, rnd.XRendererOwner.ClientRectangle.Y, rnd.XRendererOwner.ClientRectangle.Width - wi, rnd.XRendererOwner.ClientRectangle.Height);
                    fFlags = System.Windows.Forms.TextFormatFlags.VerticalCenter; 
                }
                else if (rnd.XZenlaRix_LocationOfImage == BibliotekaKlasa.ZenlaRix_LocationOfImage.FullImage)
                {
                    System.Drawing.Rectangle imageRC = rnd.XRendererOwner.ClientRectangle;
                    imageRC.Inflate(0, 20);
                    imageRC.Offset(0, 0);
                    BibliotekaKlasa.ZenlaRix_GraphicsUtil.ZenlaRix_ImageRenderer(
           g, imageRC, image);
                }
            }
        }
 
        #region stylе dugmeta
        private void OnRenderButton10(System.Drawing.Graphics g,
        BibliotekaKlasa.AlbevikUtil.IZenlaRix_ControlRenderer rnd)
        {
            System.Drawing.Rectangle cRC = rnd.XRendererOwner.ClientRectangle;
            #region paint background
            System.Drawing.Color[] abgColor = new System.Drawing.Color[]
              {rnd.XRendererOwner.Enabled ==true ? BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor1	:
                System.Windows.Forms.ControlPaint.LightLight(BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor1)};
            using (System.Drawing.Brush brsh = new System.Drawing.SolidBrush(
                 rnd.XRendererOwner.Enabled == true ? BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor1 :
                System.Windows.Forms.ControlPaint.LightLight(BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor1)))
            {
                g.FillRectangle(brsh, cRC);
            }
            cRC.Width -= 1;
            cRC.Height -= 1;
            using (System.Drawing.Pen mP =
                new System.Drawing.Pen(BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.BorderInner))
            {
                g.DrawRectangle(mP, cRC);
            }
            #endregion

            if ((rnd.XZenlaRix_ControlState == BibliotekaKlasa.ZenlaRix_ControlState.Selected &&
              rnd.XZenlaRix_InputState == BibliotekaKlasa.ZenlaRix_InputState.Normal) ||
              rnd.XZenlaRix_InputState == BibliotekaKlasa.ZenlaRix_InputState.Hovered)
            {
                cRC.Inflate(new System.Drawing.Size(-1, -1));
                using (System.Drawing.Pen mP =
                    new System.Drawing.Pen(BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Border))
                {
                    g.DrawRectangle(mP, cRC);
                }

                cRC.Inflate(new System.Drawing.Size(-1, -1));

                if (rnd.XZenlaRix_InputState == BibliotekaKlasa.ZenlaRix_InputState.Hovered)
                    abgColor = new System.Drawing.Color[]             
    {BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor1 ,
        BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor2 ,
      BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor3};
                else
                    abgColor = new System.Drawing.Color[]             
    {BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor1 ,
        BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor2 ,
      BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor3};

                float[] positions = new float[] { 0, 0.4f, 1 };
                BibliotekaKlasa.ZenlaRix_GraphicsExtension.ZenlaRix_FillRectangleVerticalGradient(g, cRC,
                  abgColor, positions);

                    if (rnd.XZenlaRix_InputState == BibliotekaKlasa.ZenlaRix_InputState.Hovered)
                    abgColor = new []             
    {System.Drawing.Color.FromArgb(1,BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor4)
       };
                else
                    abgColor = new []             
    {System.Drawing.Color.FromArgb(1,BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor4)
};

                System.Drawing.Color stblVC;
                if (rnd.XZenlaRix_InputState == BibliotekaKlasa.ZenlaRix_InputState.Hovered)
                    stblVC = System.Drawing.Color.FromArgb(150, BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor4);
                else
                    stblVC =System.Drawing.Color.FromArgb(150, BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor4);
                System.Drawing.Drawing2D.GraphicsPath gp
                  = new System.Drawing.Drawing2D.GraphicsPath();
                gp.AddEllipse(0, cRC.Height / 2, cRC.Width, cRC.Height);
                BibliotekaKlasa.ZenlaRix_GraphicsExtension.ZenlaRix_FillRectangleRadialGradient(g, gp, cRC,
                stblVC,abgColor );

                if (rnd.XZenlaRix_InputState == BibliotekaKlasa.ZenlaRix_InputState.Hovered)
                {
                    cRC.Inflate(new System.Drawing.Size(-1, -1));
                    using (System.Drawing.Pen mP =
                        new System.Drawing.Pen(BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.BorderInner))
                    {
                        g.DrawRectangle(mP, cRC);
                    }
                }
            }
            else if (rnd.XZenlaRix_InputState == BibliotekaKlasa.ZenlaRix_InputState.Clicked)
            {
                cRC.Inflate(new System.Drawing.Size(-1, -1));
                using (System.Drawing.Pen mP =
                    new System.Drawing.Pen(BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Border))
                {
                    g.DrawRectangle(mP, cRC);
                }

                abgColor = new System.Drawing.Color[]             
    {BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor3 ,
        BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor2 ,
      BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor1 };
                float[] positions = new float[] { 0, 0.8f, 1 };
                BibliotekaKlasa.ZenlaRix_GraphicsExtension.ZenlaRix_FillRectangleVerticalGradient(g, cRC,
                abgColor, positions);
            }
        }

        private void OnRenderButton07(System.Drawing.Graphics g,
            BibliotekaKlasa.AlbevikUtil.IZenlaRix_ControlRenderer rnd)
        {
            System.Drawing.Rectangle rct = rnd.XRendererOwner.ClientRectangle;
            float[] fPositions = { 0.0f, 0.62f, 0.62f, 1f };
            System.Drawing.Color[] abgColor = new System.Drawing.Color[1];

            if (rnd.XZenlaRix_ControlState == BibliotekaKlasa.ZenlaRix_ControlState.Normal &&
              rnd.XZenlaRix_InputState == BibliotekaKlasa.ZenlaRix_InputState.Normal)
            {
                abgColor = new System.Drawing.Color[]             
    {BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor1 ,
        BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor2 ,
      BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor3,
       BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor4 };
            }
            else if (rnd.XZenlaRix_ControlState ==
              BibliotekaKlasa.ZenlaRix_ControlState.Normal &&
              rnd.XZenlaRix_InputState ==
              BibliotekaKlasa.ZenlaRix_InputState.Hovered)
            {
                abgColor = new System.Drawing.Color[]             
    {BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor1 ,
        BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor2 ,
      BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor3,
       BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor4 };
            }
            else if (rnd.XZenlaRix_ControlState ==
              BibliotekaKlasa.ZenlaRix_ControlState.Selected &&
              rnd.XZenlaRix_InputState ==
              BibliotekaKlasa.ZenlaRix_InputState.Normal)
            {
                abgColor = new System.Drawing.Color[]             
    {BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor1 ,
        BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor2 ,
      BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor3 ,
       BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor4 };
            }
            else if (rnd.XZenlaRix_InputState ==
              BibliotekaKlasa.ZenlaRix_InputState.Clicked
              || (rnd.XZenlaRix_ControlState ==
              BibliotekaKlasa.ZenlaRix_ControlState.Selected &&
              rnd.XZenlaRix_InputState ==
              BibliotekaKlasa.ZenlaRix_InputState.Hovered))
            {
                abgColor = new System.Drawing.Color[]             
    {BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor1 ,
        BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor2 ,
      BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor3 ,
       BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonClickedColor4};
            }
            BibliotekaKlasa.ZenlaRix_GraphicsExtension.ZenlaRix_FillRectangleVerticalGradient(
              g, rct, abgColor, fPositions);

            using (System.Drawing.Pen bpen = new System.Drawing.Pen(BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Border))
                g.DrawRectangle(bpen, rct.Left, rct.Top, rct.Right - 1, rct.Bottom - 1);
        }

        private void OnRenderButton03(System.Drawing.Graphics g,
        BibliotekaKlasa.AlbevikUtil.IZenlaRix_ControlRenderer rnd)
        {

            System.Drawing.Rectangle rct = rnd.XRendererOwner.ClientRectangle;
            System.Drawing.Color[] abgColor = new System.Drawing.Color[1];

            if (rnd.XZenlaRix_ControlState == BibliotekaKlasa.ZenlaRix_ControlState.Normal &&
              rnd.XZenlaRix_InputState == BibliotekaKlasa.ZenlaRix_InputState.Normal)
            {
                abgColor = new System.Drawing.Color[]             
    {BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor2 ,
        BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonNormalColor1 };
            }
            else if (rnd.XZenlaRix_ControlState ==
              BibliotekaKlasa.ZenlaRix_ControlState.Normal &&
              rnd.XZenlaRix_InputState ==
              BibliotekaKlasa.ZenlaRix_InputState.Hovered)
            {
                abgColor = new System.Drawing.Color[]             
    {BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor2 ,
        BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonHoveredColor1 };
            }
            else if (rnd.XZenlaRix_ControlState ==
              BibliotekaKlasa.ZenlaRix_ControlState.Selected &&
              rnd.XZenlaRix_InputState ==
              BibliotekaKlasa.ZenlaRix_InputState.Normal)
            {
                abgColor = new System.Drawing.Color[]             
    {BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor2 ,
        BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor1 };
            }
            else if (rnd.XZenlaRix_InputState ==
              BibliotekaKlasa.ZenlaRix_InputState.Clicked
              || (rnd.XZenlaRix_ControlState ==
              BibliotekaKlasa.ZenlaRix_ControlState.Selected &&
              rnd.XZenlaRix_InputState ==
              BibliotekaKlasa.ZenlaRix_InputState.Hovered))
            {
                abgColor = new System.Drawing.Color[]             
    {  BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor1,
        BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.ButtonActiveColor2 
};
            }

            float[] fPositions = {0f,1f };
            BibliotekaKlasa.ZenlaRix_GraphicsExtension.ZenlaRix_FillRectangleVerticalGradient(
              g, rct, abgColor, fPositions);

            using (System.Drawing.Pen bpen = new System.Drawing.Pen(BibliotekaKlasa.EpAplUtilities.ASP_COLORTABLE.Border))
                g.DrawRectangle(bpen, rct.Left, rct.Top, rct.Right - 1, rct.Bottom - 1);
        }


        #endregion

        #endregion
        
    }
}
