namespace AltaZo.Base
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Web;
    using System.Drawing;
    using System.Windows.Forms;
    using BazneKlase;
    using BibliotekaKlasa;

	using Albeno.Systems.Enums;
    using BibliotekaKlasa.AlbevikUtil;
    using Albeno.Systems.Configurations;
    using AltaZo.AlbevikControls;


    //  <summary>
    //  The EpDugmeBase class is a Windows <see cref="System.Windows.Forms.Button"/> control whose appearance
    //  and behavior can be customized (for example VS2008 applications styles and effects or 'VS2008 -like' borders for Form Windows XP or 2000 OS)..
    //  </summary>

    //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase')


    public class EpDugmeBase
	 : System.Windows.Forms.Button, IZenlaRix_ControlRenderer
	{



        /// <summary>
        /// Report name held for callers; this class only stores and returns it.
        /// </summary>
        private string fKojiRpt;
        /// <summary>
        /// Caption lexeme id. Zero means no caption lookup, and ids 17 to 22 also drive the click
        /// and visibility rules below.
        /// </summary>
        private int fIdLexeme=0;

		// Conatins the control components...
		private Container components = null;

        /// <summary>
        /// Lexeme ids of the buttons that OnClick refuses on a read-only form. The visibility
        /// checks use their own wider range, 17 to 22.
        /// </summary>
        private List<int> XCRUD_Buttons = new List<int> { 17, 18, 19, 20 };

        /// <summary>
        /// Only matters under the WindowsXpWindows2000 style; every other style always paints
        /// through the shared renderer.
        /// </summary>
        private bool xCustomPaint = false;

        //trenutna boja okvira dugmeta
        private System.Drawing.Color mBojaOkvira = BazneKlase.Setuj.pBackColorDugmeta;
        //pocetna (osnovna boja ovog dugmeta)
        private System.Drawing.Color mmojDefColor = BazneKlase.Setuj.pBackColorDugmetaOB;
        /// <summary>
        /// Like the two colours above, this is copied from Setuj when the instance is created, so a
        /// later change in Setuj reaches this button only where code reads Setuj again.
        /// </summary>
        private System.Drawing.Color mmojDefForeColor = BazneKlase.Setuj.pForeColorDugmetaOB;
        //da li je u vas ova osobina
        private bool mDefColor = false;
        //zoltobojadugme
        private bool fKoristimFlatStyle = true;

        //da li se OK dugme koristi kao select button
        private bool xSelectFocused = false;
        //slike za AlbeNo dugmad
        private Image xLockedImage = null;
        private Image xButtonImage = null;


        /// <summary>
        /// Only stored and exposed here; nothing in this class changes it after construction.
        /// </summary>
        [Browsable(false)]
        protected ZenlaRix_ControlState xZenlaRix_ControlState = ZenlaRix_ControlState.Default;

        /// <summary>
        /// Set by the mouse and focus overrides and exposed through XZenlaRix_InputState; each change is
        /// followed by Invalidate so the next paint sees it.
        /// </summary>
        [Browsable(false)]
        protected ZenlaRix_InputState xZenlaRix_InputState = ZenlaRix_InputState.Normal;

        private ZenlaRix_LocationOfImage xZenlaRix_LocationOfImage = ZenlaRix_LocationOfImage.ImageLeftAligned;

            /// <summary>
        /// 	<para> Constructs a new instance of the EpDugmeBase class. </para>
        /// </summary>

        //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase') member('EpDugmeBase') action('INITIALIZE') affects('EpDugmeBase') use architecture
        public EpDugmeBase()
        {

            // - Call the InitializeComponent() required by the Visual Studio .NET UserControl Designer.
            //
            this.InitializeComponent();

            // Styles other than WindowsXpWindows2000 always paint through the renderer, so they
            // need UserPaint and double buffering from the start. Under that style plain Button
            // painting stays unless XCustomPaint is set; the setter applies the styles when it is
            // switched on later.
            if(Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle != 
                EpColorStyle.WindowsXpWindows2000)
            {
                XZenlaRix_SetControlStyle();
            }
            else if (Albeno.Systems.Configurations.AppSettingsHelper.ApplicationVisualStyle == EpColorStyle.WindowsXpWindows2000)
            {
                if(XCustomPaint)
                {
                    XZenlaRix_SetControlStyle();
                }
            }

            
            

        } // end public EpDugmeBase



        #region Albeno Extended properties

        /// <summary>
        /// Under WindowsXpWindows2000, true paints through the shared renderer and false through
        /// colour swapping plus a drawn border.
        /// </summary>
        [Category("Albeno")]
        [DefaultValue(false)]
        public bool XCustomPaint
        {
            get
            {
                return xCustomPaint;
            }
            set
            {
                xCustomPaint = value;
                // Only switching on has an effect: SetCustomPaint does nothing for false, so
                // styles applied earlier stay set.
                SetCustomPaint();
            }
        }

        /// <summary>
        /// <p> Application custom painting .
        /// </p>
        /// </summary>

        
        private void SetCustomPaint()
        {
            if (XCustomPaint)
            {
                XZenlaRix_SetControlStyle();
                // true also invalidates child controls.
                this.Invalidate(true);
            }
        }

        /// <summary>
        /// Border colour for the plain drawing path. The mouse handlers, meOfarbaj and
        /// pKoristimFlatStyle overwrite it, so a value set from outside lasts only until the next
        /// of those.
        /// </summary>
        public Color pBojaOkvira
        {
            get
            {
                return mBojaOkvira;
            }
            set
            {
                mBojaOkvira = value;
            }
        }

        /// <summary>
        /// Resting background for the non-flat look. Setting it repaints at once through meOfarbaj,
        /// but in flat mode the Setuj colours are used and this value waits until
        /// pKoristimFlatStyle is cleared.
        /// </summary>
        public Color mojDefColor
        {
            get
            {
                return mmojDefColor;
            }
            set
            {
                mmojDefColor = value;
                meOfarbaj();
            }
        }

        /// <summary>
        /// Resting text colour for the non-flat look. After mouse leave or release the non-flat
        /// path uses it only while DefColor is true, otherwise the Setuj OB colour.
        /// </summary>
        public Color mojDefForeColor
        {
            get
            {
                return mmojDefForeColor;
            }
            set
            {
                mmojDefForeColor = value;
                meOfarbaj();
            }
        }

        [Description("Koji izvestaj koristim")]
        [Category("AlbeNo Properties")]
        public string pKojiRpt
        {
            get
            {
                return fKojiRpt;

            }
            set
            {
                fKojiRpt = value;
            }
        }

        [Category("AlbeNo Properties")]
        [Description("ID Caption-a u bazi")]
        public int pIdLexeme
        {
            get
            {
                return fIdLexeme;
            }
            set
            {
                fIdLexeme = value;
                // Zero leaves Text as it is; any other id replaces Text with the translated
                // caption, the id passed as text, e.g. 17 as "17".
                if (value != 0)
                    this.Text = BazneFunkcije.bfMojCaption(pIdLexeme.ToString());


                // The text colour is reset on every assignment, zero included, so set ForeColor
                // after pIdLexeme if it must differ.
                if (fKoristimFlatStyle)
                {
                    this.ForeColor = BazneKlase.Setuj.pForeColorDugmeta;
                }
                else
                {
                    this.ForeColor = mojDefForeColor;

                }
            }
        }

        
        public bool DefColor
        {
            get
            {
                return mDefColor;
            }
            set
            {
                mDefColor = value;
                // true forces mojDefColor to grey 164,164,164 and repaints; false only records the
                // flag and leaves the colours as they are.
                if (value == true)
                {

                    mojDefColor = System.Drawing.Color.FromArgb(164, 164, 164);
                    meOfarbaj();

                }

            }
        }


        [Category("AlbeNo Properties")]
        [Description("Da li koristim flat dugmice")]
        public bool pKoristimFlatStyle
        {
            get
            {
                return fKoristimFlatStyle;
            }
            set
            {
                fKoristimFlatStyle = value;

                // Each switch resets background, text colour, font and alignment, so values set
                // before this property are lost. Non-flat is centred, flat is left-aligned as in
                // InitializeComponent, and the border always follows the new background.
                if (value == false)
                {
                    BackColor = mojDefColor;
                    this.ForeColor = mojDefForeColor;
                    this.Font = BazneKlase.Setuj.pFontDugmetaOB;
                    this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    pBojaOkvira = BackColor;

                }

                else
                {
                    BackColor = BazneKlase.Setuj.pBackColorDugmeta;
                    this.ForeColor = BazneKlase.Setuj.pForeColorDugmeta;
                    this.Font = BazneKlase.Setuj.pFontDugmeta;
                    this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    pBojaOkvira = BackColor;
                }

                this.Invalidate();
            }
        }
        #endregion End of Albeno Extended Properties

        /// <summary>
        /// Under WindowsXpWindows2000 without custom painting, a press is shown by swapping
        /// colours; the other paths only record Pressed and repaint.
        /// </summary>
        private void BaznoDugmeNew_MouseDown(object sender, MouseEventArgs e)
        {
            if(AppSettingsHelper.ApplicationVisualStyle == EpColorStyle.WindowsXpWindows2000)
            {
                if(this.XCustomPaint == true)
                {
                    xZenlaRix_InputState = ZenlaRix_InputState.Pressed;
                    this.Invalidate();
                }
                else
                {
                    if (fKoristimFlatStyle)
                    {
                        // The old background becomes the border, so the pressed fill is framed by
                        // the resting colour.
                        pBojaOkvira = BackColor;
                        BackColor = BazneKlase.Setuj.pBackColorDugmetaMouE;
                    }
                    else
                    {
                        pBojaOkvira = System.Drawing.Color.Black;
                        BackColor = BazneKlase.Setuj.pBackColorDugmetaMouEOB;
                    }
                    this.ForeColor = BazneKlase.Setuj.pForeColorDugmetaOB;
                }
            }
            else
            {
                xZenlaRix_InputState = ZenlaRix_InputState.Pressed;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Undoes MouseDown on each path.
        /// </summary>
        private void BaznoDugmeNew_MouseUp(object sender, MouseEventArgs e)
        {
            if(AppSettingsHelper.ApplicationVisualStyle == EpColorStyle.WindowsXpWindows2000)
            {
                if(this.XCustomPaint == true)
                {
                    xZenlaRix_InputState = ZenlaRix_InputState.Normal;
                    this.Invalidate();
                }
                else
                {
                    if (fKoristimFlatStyle)
                    {
                        BackColor = BazneKlase.Setuj.pBackColorDugmeta;
                        pBojaOkvira = BackColor;
                    }
                    else
                    {
                        pBojaOkvira =BackColor;
                        BackColor = mojDefColor;
                        this.ForeColor = DefColor == true ? mojDefForeColor : BazneKlase.Setuj.pForeColorDugmetaOB;
                    }
                }
            }
            else
            {
                xZenlaRix_InputState = ZenlaRix_InputState.Normal;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Only the WindowsXpWindows2000 colour-swapping path reacts here; the other paths already
        /// show hover from OnMouseEnter.
        /// </summary>
        private void BaznoDugmeNew_MouseHover(object sender, EventArgs e)
        {
            if(AppSettingsHelper.ApplicationVisualStyle == EpColorStyle.WindowsXpWindows2000)
            {
                if (!(this.XCustomPaint == true))
                {
                    if (fKoristimFlatStyle)
                    {
                        BackColor = BazneKlase.Setuj.pBackColorDugmetaMouH; ;
                    }
                    else
                    {
                        this.BackColor = BazneKlase.Setuj.pBackColorDugmetaMouHOB;
                        this.ForeColor = BazneKlase.Setuj.pForeColorDugmetaOB;
                    }
                }
            }
        }

        /// <summary>
        /// dugmFND A forma, lookUpforma i neke druge forme pozivaju ovu funkciju
        /// ali moze da se pozove sa bilo koje forme koju ja makinem na osnovu nekih dogadjaja
        /// na toj formi npr raspoloziva kolicina, formaIzaberi Robu
        /// </summary>
        public void zzInicirajHover()
        {
            // Same colours as the MouseHover handler, so a form can show the hover look without
            // the mouse. On the renderer paths it does nothing.
            if(AppSettingsHelper.ApplicationVisualStyle == EpColorStyle.WindowsXpWindows2000)
            {
                if (!(this.XCustomPaint == true))
                {
                    if (fKoristimFlatStyle)
                    {
                        BackColor = BazneKlase.Setuj.pBackColorDugmetaMouH; ;
                    }
                    else
                    {
                        this.BackColor = BazneKlase.Setuj.pBackColorDugmetaMouHOB;
                        this.ForeColor = BazneKlase.Setuj.pForeColorDugmetaOB;
                    }
                }
            }
        }

        /// <summary>
        /// dugmFND A forma, lookUpforma i neke druge forme pozivaju ovu funkciju
        /// ali moze da se pozove sa bilo koje forme koju ja makinem na osnovu nekih dogadjaja
        /// na toj formi npr raspoloziva kolicina, formaIzaberi Robu
        /// </summary>
        public void zzSkloniHover()
        {

            // Mirrors the MouseUp handler. Outside WindowsXpWindows2000 it resets the input state
            // to Normal, which also clears a Hover state set by focus.
            if(AppSettingsHelper.ApplicationVisualStyle == EpColorStyle.WindowsXpWindows2000)
            {
                if(!(this.XCustomPaint == true))
                {
                    if (fKoristimFlatStyle)
                    {
                        BackColor = BazneKlase.Setuj.pBackColorDugmeta;
                        pBojaOkvira = BackColor;
                    }
                    else
                    {
                        pBojaOkvira = BackColor;
                        BackColor = mojDefColor;
                        this.ForeColor = DefColor == true ? mojDefForeColor : BazneKlase.Setuj.pForeColorDugmetaOB;
                    }
                }
            }
            else
            {
                xZenlaRix_InputState = ZenlaRix_InputState.Normal;
                this.Invalidate();
            }
            
        }

        /// <summary>
        /// Hides buttons with lexeme ids 17 to 22 when Setuj.pNivoUsera is below the form's edit
        /// level; skipped while Setuj.pRazvoj is set. OnVisibleChanged repeats the same check.
        /// </summary>
        private void BaznoDugmeNew_VisibleChanged(object sender, EventArgs e)
        {
            if (!Setuj.pRazvoj)
            {
                // The is test keeps other form types away from the cast; FindForm returns null
                // until the button sits on a form.
                if (FindForm() is BaznaForma)
                {
                   BaznaForma a = (BaznaForma)FindForm();

                   if (a != null)
                   {
                       if (Setuj.pNivoUsera < a.pNivoPristupaKorisnikaZaIzmenuPodataka)
                       {
                           if (this.pIdLexeme > 16 && this.pIdLexeme < 23)
                           {
                               // Assigning false raises VisibleChanged again; that pass reaches
                               // the same assignment, but the value no longer changes, so no
                               // further event follows.
                               this.Visible = false;
                           }
                       }
                   }
                }
            }

        }

        /// <summary>
        /// Raises the <see cref="EpDugmeBase.MouseEnter"/> event.
        /// </summary>

        //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase') member('OnMouseEnter') action('OVERRIDE') affects('EpDugmeBase .MouseEnter') use architecture
        protected override void OnMouseEnter(EventArgs eventargs)
        {
            base.OnMouseEnter(eventargs);
            // Under WindowsXpWindows2000 without custom painting, hover is shown by switching
            // FlatStyle and colours; elsewhere only the state changes and the control repaints.
            if(AppSettingsHelper.ApplicationVisualStyle == EpColorStyle.WindowsXpWindows2000)
            {
                if (this.XCustomPaint == true)
                {
                    xZenlaRix_InputState = ZenlaRix_InputState.Hover;
                    this.Invalidate();
                }
                else
                {
                    if (fKoristimFlatStyle)
                    {
                        // change Flat style
                        //
                        this.FlatStyle = FlatStyle.System;
                        BackColor = BazneKlase.Setuj.pBackColorDugmetaMouE;
                        pBojaOkvira = BackColor;
                    }
                    else
                    {
                        // The non-flat look gets a black border and the Popup style while hovered.
                        pBojaOkvira = System.Drawing.Color.Black;
                        this.FlatStyle = FlatStyle.Popup;
                        BackColor = BazneKlase.Setuj.pBackColorDugmetaMouEOB;
                        this.ForeColor = BazneKlase.Setuj.pForeColorDugmetaOB;
                    }
                }
            }
            else
            {
                xZenlaRix_InputState = ZenlaRix_InputState.Hover;
                this.Invalidate();
            }
        } // end protected override void OnMouseEnter


        /// <summary>
        /// Raises the <see cref="EpDugmeBase.MouseLeave"/> event. 
        /// </summary>

        //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase') member('OnMouseLeave') action('OVERRIDE') affects('EpDugmeBase .MouseLeave') use architecture
        protected override void OnMouseLeave(EventArgs eventargs)
        {
            base.OnMouseLeave(eventargs);

            // A focused button keeps its Hover state after the mouse leaves, matching OnGotFocus,
            // so the focus stays visible.
            if(AppSettingsHelper.ApplicationVisualStyle == EpColorStyle.WindowsXpWindows2000)
            {
                if (this.XCustomPaint == true)
                {
                    if (!(this.Focused))
                    {
                        xZenlaRix_InputState = ZenlaRix_InputState.Normal;
                    }
                    this.Invalidate();
                }
                else
                {
                    if (fKoristimFlatStyle)
                    {
                        // Restores the Flat style that OnMouseEnter replaced with System for flat
                        // buttons.
                        FlatStyle = FlatStyle.Flat;
                        BackColor = BazneKlase.Setuj.pBackColorDugmeta;
                        pBojaOkvira = BackColor;
                    }
                    else
                    {
                        pBojaOkvira = mojDefColor;
                        BackColor = mojDefColor;
                        this.ForeColor = DefColor == true ? mojDefForeColor : BazneKlase.Setuj.pForeColorDugmetaOB;
                    }
                }
            }
            else
            {
                if (!(this.Focused))
                {
                    xZenlaRix_InputState = ZenlaRix_InputState.Normal;
                }
                this.Invalidate();
            }

        } // end protected override void OnMouseLeave
        

        /// <summary>
        /// <p> Paints the button, either through the shared renderer or with a plain border.
        /// </p>
        /// </summary>
        /// <param Name="pevent">Paint event data</param>

        //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase') member('OnPaint') action('OVERRIDE') affects('EpDugmeBase .Paint') use architecture
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // The base Button paints first; the renderer or the border is then drawn over it.
            base.OnPaint(pevent);

            if(AppSettingsHelper.ApplicationVisualStyle == EpColorStyle.WindowsXpWindows2000)
            {
                if(this.XCustomPaint == true)
                {
                    AltaZo.AlbevikControls.BaseControlsUtils.RENDERER.OnRenderButton(pevent.Graphics, this);
                }
                else
                {
                    // 1. Border
                    //
                    // Graphics object
                    Graphics graphics = pevent.Graphics;

                    //kant okoline dugmeta
                    // Pen
                    int i = 2;
                    // Flat buttons get a 10 pixel pen, others 2.
                    if (fKoristimFlatStyle)
                    {
                        i = 10;
                    }
                    Pen pen = new Pen(pBojaOkvira, i);

                    // Border rectangle
                    int width = this.Width;
                    int height = this.Height;
                    Rectangle rectBounds = new Rectangle(
                        0, 0, width, height);

                    // Border color
                    Color colBorder = new Color();

                    // Button border style
                    ButtonBorderStyle bbsStyle = ButtonBorderStyle.None;

                    // Draw border
                    DrawBorder(graphics,
                        rectBounds, colBorder, bbsStyle);

                    // The right and bottom edges lie at Width and Height, one pixel past the last
                    // visible column and row, and the pen is centred on the line. So only about
                    // half the pen shows, e.g. about 5 of the 10 flat pixels on the left and top.
                    graphics.DrawRectangle(pen, 0, 0, width, height);

                }
            }
            else
            {
                AltaZo.AlbevikControls.BaseControlsUtils.RENDERER.OnRenderButton(pevent.Graphics, this);
            }
        }

        /// <summary>
        /// Flushes the graphics; no border is drawn here
        /// </summary>
        public static void DrawBorder(
             Graphics aGraphics,
             Rectangle aRectangle,
             Color aColor,
             ButtonBorderStyle aButtonBorderStyle)
        {
            aButtonBorderStyle = ButtonBorderStyle.None;
            
            aGraphics.Flush();
        }

        /// <summary>
        /// 	<para> Raises the <see cref="EpDugmeBase.TextChanged"/> event. </para>
        /// </summary>
        /// <param Name="e">
        /// 	<para>
        /// 	</para>
        /// </param>

        //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase') member('OnTextChanged') action('OVERRIDE') affects('EpDugmeBase .TextChange') use architecture
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // A repaint is requested only on the paths where the renderer draws.
            if(AppSettingsHelper.ApplicationVisualStyle != EpColorStyle.WindowsXpWindows2000 || this.XCustomPaint == true)
                this.Invalidate();

        } // end protected override void OnTextChanged

        /// <summary>
        /// 	<para> Raises the <see cref="EpDugmeBase.GotFocus"/> event. </para>
        /// </summary>

        //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase') member('OnGotFocus') action('OVERRIDE') affects('EpDugmeBase .GotFocus') use architecture
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // Focus is shown as the Hover state, which OnMouseLeave keeps while the button is
            // focused.
            if(AppSettingsHelper.ApplicationVisualStyle != EpColorStyle.WindowsXpWindows2000 || this.XCustomPaint == true)
            {
                xZenlaRix_InputState = ZenlaRix_InputState.Hover;
                this.Invalidate();
            }

        } 

        /// <summary>
        /// 	<para> Raises the <see cref="EpDugmeBase.LostFocus"/> event. </para>
        /// </summary>
        /// 
        //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase') member('OnLostFocus') action('OVERRIDE') affects('EpDugmeBase.LostFocus') use architecture
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            if (AppSettingsHelper.ApplicationVisualStyle != EpColorStyle.WindowsXpWindows2000 || this.XCustomPaint == true)
            {
                // Losing focus always returns to Normal, even with the mouse still over the
                // button.
                xZenlaRix_InputState = ZenlaRix_InputState.Normal;
                this.Invalidate();
            }

        } 
        
        /// <summary>
        /// Two checks run before the Click event. Returning without base.OnClick suppresses Click
        /// for every subscriber.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            try
            {
                //ako je forma read only, a dugme OK,Edit,Delete ili New nemoj ga uraditi
                if (this.FindForm() is IZenlaRix_ReadOnlyForm)
                {
                    // Read-only forms refuse only ids 17 to 20. A failure in this check is
                    // swallowed and falls through to the second check.
                    if (this.XCRUD_Buttons.Contains(this.pIdLexeme))
                    {
                        if (((IZenlaRix_ReadOnlyForm)this.FindForm()).IsReadOnly)
                            return;
                    }
                }
            }
            catch
            { 
            }


            //KLAS = Klasifikator
            //4 = 'Ova opcija je zabranjena za Vas nalog'
            //79 = Zabranjeno je menjati
            //1017 = "Korisnik"+":
            //1488 = "Naziv menija za izmenu"+": 
            bool klik = false;
            try
            {
                // A null FindForm result or a form that is not a BaznaForma throws here; the catch
                // below turns that into a normal click.
                if (((Albeno.Forme.BaznaFormaApstract)(BaznaForma)this.FindForm()).DaLiUserImaRWOgranicenje)
                {
                    if (this.pIdLexeme >= 17 && this.pIdLexeme <= 20)
                    {
                        // Three lines: the user, the refusal text, then the form's title.
                        string test = BazneFunkcije.bfMojCaption("1017") + " : " + BazneKlase.Setuj.pImeUsera + "\n" + BazneFunkcije.dajTextPoruke("79") + "\n" + BazneFunkcije.bfMojCaption("1488") + " : " + FindForm().Text;

                        string Naslov = BazneKlase.BazneFunkcije.dajTextPoruke("4");
                        BazneKlase.EpUtil.EpMessageBox.Show(Naslov, test, false, BazneKlase.EpUtil.EpMessageBoxType.OkOnly, BazneKlase.EpUtil.EpMessageBoxIcon.Error);
                    }
                    else
                    {
                        klik = true;
                    }
                }
                else
                {
                    klik = true;
                }
            }
            catch
            {
                // Any exception in this block, including one from showing the message, ends in a
                // normal click.
                klik = true;
            }
            if (klik)
                base.OnClick(e);
            

        }

        /// <summary>
        /// Same visibility rule as BaznoDugmeNew_VisibleChanged, which base.OnVisibleChanged has
        /// just run. Here the cast throws for forms that are not BaznaForma, and the empty catch
        /// ignores it.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Setuj.pRazvoj)
            {
                try
                {
                     BaznaForma a = (BaznaForma)FindForm();

                     if (a != null)
                     {
                         if (Setuj.pNivoUsera < a.pNivoPristupaKorisnikaZaIzmenuPodataka)
                         {
                             if (this.pIdLexeme > 16 && this.pIdLexeme < 23)
                             {
                                 this.Visible = false;
                             }
                         }
                     }
                }
                catch (Exception)
                { 
                }
            }
        }

        /// <summary>
        /// Applies the resting colours of the current mode and puts the border back to the
        /// background.
        /// </summary>
        private void meOfarbaj()
        {
            if (pKoristimFlatStyle == false)
            {
                this.BackColor = mojDefColor;
                this.ForeColor = mojDefForeColor;
                pBojaOkvira = mojDefColor;
            }

            else
            {
                this.BackColor = BazneKlase.Setuj.pBackColorDugmeta;
                this.ForeColor = BazneKlase.Setuj.pForeColorDugmeta;
                pBojaOkvira = this.BackColor;
            }

            this.Invalidate();
        }

        //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase') member('XSelectFocused get')

        [DefaultValue(false)]
        [Category("Albeno: Control properties")]
        public bool XSelectFocused
        {
            get
            {
                return this.xSelectFocused;
            }
            set
            {
                this.xSelectFocused = value;

            }
        }

        /// <summary>
        /// Get or Sets Locked control image. This image is drawn on control when read only fearture is set on.
        /// Default image is locked image.
        /// </summary>

        //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase') member('XLockedImage get')

        [Category("Albeno: Control properties")]
        public Image XLockedImage
        {
            get
            {
                return xLockedImage;
            }
            set
            {
                xLockedImage = value;
            }

        } 

        /// <summary>
        /// Gets or Sets picture that is drawn on a button image area
        /// </summary>

        //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase') member('XButtonImage get')

        [Category("Albeno: Control properties")]
        public Image XButtonImage
        {
            get
            {
                return xButtonImage;
            }
            set
            {
                xButtonImage = value;
                
            }

        }

        // work with the states before doing the actual paint

        /// <summary>
        /// <para> Gets the current state of this control.
        /// </para>
        /// 
        /// <para> Currenty control supports default and DropButton states.
        /// </para>
        /// </summary>

        //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase') member('XZenlaRix_ControlState get') affects('EpDugmeBase')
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

        /// <summary>
        /// <p> Gets or Sets the status of the control’s input.
        /// </p>
        /// </summary>

         //@revision date('11/10/2009 16:15:46') package('AltaZo') entity('EpDugmeBase')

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

        /// <summary>
        /// <p> Gets or Sets control image placement.
        /// </p>
        /// </summary>

        //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase') member('XZenlaRix_LocationOfImage get')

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
        /// Sets control styles: UserPaint, ResizeRedraw, Supports Transparent CBackColor,AllPaintingInWmPaint, OptimizedDoubleBuffer
        /// </summary>

        //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase') member('XZenlaRix_SetControlStyle') action('INVOKER')
        public void XZenlaRix_SetControlStyle()
        {

            // UserPaint hands all painting to OnPaint. AllPaintingInWmPaint with
            // OptimizedDoubleBuffer avoids flicker from a separate background erase.
            // SupportsTransparentBackColor lets BackColor take an alpha below 255, which otherwise
            // throws. This class never clears these styles once set.
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);

        }

        /// <summary>
        /// <p> Gets the owner of this renderer . Owner is actully 'this'.
        /// </p>
        /// </summary>

        //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase') member('XRendererOwner get') affects('EpDugmeBase')

        public Control XRendererOwner
        {
            get
            {
                // The renderer reaches the control through this, which is always the button
                // itself.
                return this;
            }
        }



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>

        //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase') member('Dispose') action('OVERRIDE')
        protected override void Dispose(bool disposing)
        {
            // Only designer-created components are disposed here; the base call must run in both
            // cases.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generisan kod

        /// <summary> 
        /// 	<para> Required method for Designer support - do not modify 
        /// 		the contents of this method with the code editor. </para>
        /// </summary>

        //  @revision date('12/10/2009 14:27:35') package('AltaZo') entity('EpDugmeBase') member('InitializeComponent') action('INVOKER')
        private void InitializeComponent()
        {
            // 
            // BaznoDugmeNew
            // 
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ForeColor = System.Drawing.Color.Black;
            this.Size = new System.Drawing.Size(100, 30);
            this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.VisibleChanged += new System.EventHandler(BaznoDugmeNew_VisibleChanged);
            this.MouseUp += new MouseEventHandler(BaznoDugmeNew_MouseUp);
            this.MouseHover += new EventHandler(BaznoDugmeNew_MouseHover);
            this.MouseDown += new MouseEventHandler(BaznoDugmeNew_MouseDown);
        } 
        #endregion Designer generisan kod
    }
}
