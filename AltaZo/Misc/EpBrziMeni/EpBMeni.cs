/*
 * A UserControl that acts as a panel of EpBMItem icons which can be dragged, selected and
 * right-clicked, while loading, saving, removing and positioning icons is delegated to an
 * EpBrziMeniHandle created in the constructor. Icon mouse activity arrives through the public
 * OnEpBMItemMouseDown, OnEpBMItemMouseMove and OnEpBMItemMouseUp methods. A press records the
 * button and click count, a move shifts the icon within dragBox, and a release asks the handle for
 * the final drop position. Double-clicks and context-menu choices are re-raised as EpBMItemClick
 * events, carrying the right-clicked item and the chosen menu index.
 */
namespace AltaZo.Misc.EpBrziMeni
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using AltaZo.Misc.EpBrziMeni.Util;
	using BazneKlase;
	using Drawing2D = System.Drawing.Drawing2D;

	public class EpBMeni : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The handle that does the icon work; it stays null if its construction throws, and the
		/// later calls through it are either inside try blocks or unguarded.
		/// </summary>
		private EpBrziMeniHandle xEpProcedureBrzogMenia = null;
		private bool isDragging = false;
		/// <summary>
		/// Set to true when an icon is pressed and reset to false as soon as a drag actually moves
		/// it. It is passed on in every item click event.
		/// </summary>
		private bool ClickAkcija = false;
		/// <summary>
		/// The icon that was right-clicked. It is held until a context-menu entry is chosen and
		/// then cleared.
		/// </summary>
		private EpBMItem RCitem = null;
		/// <summary>
		/// Index of the chosen context-menu entry, where 0 and 1 are the first two entries and the
		/// exit entry becomes -1. It keeps its value after the menu closes.
		/// </summary>
		private int RcIndex = -1;
		private EpBMItem SelectedMeniItem = null;



		//EventHandler
		private AltaZo.Misc.EpBrziMeni.Util.EpBMItemClickEventHandler xEpBMItemClick;
		private AltaZo.Misc.EpBrziMeni.Util.EpBMItemMouseEventHandler xEpBMItemMouseUp;
		private AltaZo.Misc.EpBrziMeni.Util.EpBMItemMouseEventHandler xEpBMItemMouseDown;
		private AltaZo.Misc.EpBrziMeni.Util.EpBMItemMouseEventHandler xEpBMItemMouseMove;
		private AltaZo.Misc.EpBrziMeni.Util.EpPropertyGridActionEventHandler xEpPropertyGridAction;
		


		

		//Instanciramo brzi meni
		public AltaZo.Misc.EpBrziMeni.Util.EpBrziMeniHandle EpProcedureBrzogMenia
		{
		  get{return xEpProcedureBrzogMenia;}
		}



		#region Events
		//Item Click
		[Category("AlbeNo Events"), Description("Item Click")]		
		public event AltaZo.Misc.EpBrziMeni.Util.EpBMItemClickEventHandler EpBMItemClick
		{
			add { xEpBMItemClick += value; }
			remove { xEpBMItemClick -= value; }
		}
		//Click event Handler
		protected virtual void OnEpBMItemClick(EpBMItemClickEventArgs e)
		{
			if (xEpBMItemClick != null)
			{
				xEpBMItemClick(this, e);
			}
		}


		//Item MouseUp
		[Category("AlbeNo Events"), Description("Item MouseUp")]		
		public event AltaZo.Misc.EpBrziMeni.Util.EpBMItemMouseEventHandler EpBMItemMouseUp
		{
			add { xEpBMItemMouseUp += value; }
			remove { xEpBMItemMouseUp -= value; }
		}
		//Mouse Up event Handler
		protected virtual void OnEpBMItemMouseUp(EpBMItemMouseEventArgs e)
		{
			if (xEpBMItemMouseUp != null)
			{
				xEpBMItemMouseUp(this, e);
			}
		}


		//Item MouseDown
		[Category("AlbeNo Events"), Description("Item MouseDown")]		
		public event AltaZo.Misc.EpBrziMeni.Util.EpBMItemMouseEventHandler EpBMItemMouseDown
		{
			add { xEpBMItemMouseDown += value; }
			remove { xEpBMItemMouseDown -= value; }
		}
		//Mouse Down event Handler
		protected virtual void OnEpBMItemMouseDown(EpBMItemMouseEventArgs e)
		{
			if (xEpBMItemMouseDown != null)
			{
				xEpBMItemMouseDown(this, e);
			}
		}


		//Item MouseMove
		[Category("AlbeNo Events"), Description("Item MouseMove")]		
		public event AltaZo.Misc.EpBrziMeni.Util.EpBMItemMouseEventHandler EpBMItemMouseMove
		{
			add { xEpBMItemMouseMove += value; }
			remove { xEpBMItemMouseMove -= value; }
		}
		//Mouse Move event Handler
		protected virtual void OnEpBMItemMouseMove(EpBMItemMouseEventArgs e)
		{
			if (xEpBMItemMouseMove != null)
			{
				xEpBMItemMouseMove(this, e);
			}
		}

		//Property Grid add Item
		public event AltaZo.Misc.EpBrziMeni.Util.EpPropertyGridActionEventHandler EpPropertyGridAction
		{
			add { xEpPropertyGridAction += value; }
			remove { xEpPropertyGridAction -= value; }
		}
		//PG proc handler
		protected virtual void OnEpPropertyGridAction(EpPropertyGridActionEventArgs e)
		{
			if (xEpPropertyGridAction != null)
			{
				xEpPropertyGridAction(this, e);
			}
		}

		private void EpBMPG_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		
		
		#endregion //EVENTS			

			

		#region Brzi meni properties
		[Browsable(false)]
		[Category("AlbeNo Properties"),DefaultValue("")]
		public string Items_XML_Path
		{
			get{return xItems_XML_Path;}
			set{xItems_XML_Path = value;}
		}

		[Category("AlbeNo Properties"),DefaultValue("")]
		[Browsable(false)]
		public string Items_Default_XML_StartName
		{
			// Builds a per-user file name prefix from the active user's ID and name, trimmed; for
			// example ID 7 and name "abc" give "BrziMeni(7)_abc_".
			get{ return "BrziMeni(" + Albeno.Init.AktivanKorisnik.ID.ToString().Trim() + ")_" + Albeno.Init.AktivanKorisnik.Ime.ToString().Trim() + "_";}
		}

		[Browsable(false)]
		[Category("AlbeNo Properties"),DefaultValue("")]
		public string Items_XML_Default_Folder
		{
			// A BrziMeni subfolder under the application base directory.
			get{return System.AppDomain.CurrentDomain.BaseDirectory.ToString().Trim() + "BrziMeni\\";}
		}


		


		//Da li imamo right click na svakoj ikonici
		private bool xDozvoliRightClick = true;
		[Browsable(true)]
		[Description("Da li je uopste dozvoljen right click")]
		[Category("AlbeNo Properties"),DefaultValue(true)]
		public bool DozvoliRightClick
		{
			get{return xDozvoliRightClick;}
			set{xDozvoliRightClick = value;}
		}


		//Da li imamo right click na panelu
		private bool xDozvoliRightClickPanela = true;
		[Category("AlbeNo Properties")]
		[Browsable(true)]
		[Description("Da li je dozvoljen Right click na panelu na kome se nalaze ikonice")]
		[DefaultValue(true)]
		public bool DozvoliRightClickPanela
		{
			get{return xDozvoliRightClickPanela;}
			set{xDozvoliRightClickPanela = value;}
		}
			

		//Da li imamo da uopste dragujemo ikonice
		private bool xDozvoliDragDrop = true;
		[Description("Da li je dozvoljen drag/drop ikonica brzog menia")]
		[Category("AlbeNo Properties"),DefaultValue(true)]
		[Browsable(true)]
		public bool DozvoliDragDrop
		{
			get{return xDozvoliDragDrop;}
			set{xDozvoliDragDrop = value;}
		}
			
		
		[Description("Item koji je trenutno selektovan")]
		[Category("AlbeNo Properties")]
		[Browsable(false)]
		public EpBMItem epSelectedMeniItem{get{return this.SelectedMeniItem;}}
		#endregion AlbeNo Properties
		


		#region Private Members
		//validno da snima po putanji
		private string xItems_XML_Path = string.Empty;
		private string xItems_Default_XML_StartName = string.Empty;
		private string xItems_XML_Default_Folder = string.Empty;

		//Click Clicks
		//Koordinate
		int clickOffsetX;
		int clickOffsetY;
		int clickClicks;
		MouseButtons clickButton;
		//Dragbax - ovo da bi item bio iznad svega
		private System.Drawing.Rectangle dragBox = new Rectangle(0, 0, 0, 0);
		#endregion

		#region Constructor
		public EpBMeni()
		{
			if (!DesignMode)
			{
				try
				{
						//instanciram procedure
						xEpProcedureBrzogMenia = new AltaZo.Misc.EpBrziMeni.Util.EpBrziMeniHandle();
				}
				catch{}
			}

			// Double buffering with all painting in WM_PAINT reduces flicker while icons are
			// dragged over the panel.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);

			
			InitializeComponent();

			//Da li je aktivan _BMUser
			if (!DesignMode)
			{
				try
				{
					// Initialises the check mark of the default-menu entry from the user's stored
					// setting; if the handle or its user data is missing, the exception is
					// swallowed and the entry stays unchecked.
					this.miDaLiDefaultMeni.Checked = this.xEpProcedureBrzogMenia.BrziMeniUsera.DaLIDefault;
				}
				catch {}
			}
		}




		#endregion //Constructor
		#region Brzi Meni Procedure
		// Clean up any resources being used.
		//Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion // Brzi Meni Procedure

		#region Designer brzog menia 
		#region Componentn Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.RightClickMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.RightClickBrziMeni = new System.Windows.Forms.ContextMenu();
			this.miAutoArrange = new System.Windows.Forms.MenuItem();
			this.miDaLiDefaultMeni = new System.Windows.Forms.MenuItem();
			this.miIzlazBM = new System.Windows.Forms.MenuItem();
			//
			// RightClickMenu
			//
			this.RightClickMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem1,
																							this.menuItem2,
																							this.menuItem3});
			//
			// menuItem1
			//
			this.menuItem1.DefaultItem = true;
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "Promeni sliku ili tekst ikone";
			this.menuItem1.Click += new System.EventHandler(this.ClickRCMenuItem);
			//
			// menuItem2
			//
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "Ukloni ikonu iz brzog menia";
			this.menuItem2.Click += new System.EventHandler(this.ClickRCMenuItem);
			//
			// menuItem3
			//
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "Izlaz";
			this.menuItem3.Click += new System.EventHandler(this.ClickRCMenuItem);
			//
			// RightClickBrziMeni
			//
			this.RightClickBrziMeni.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.miAutoArrange,
																								this.miDaLiDefaultMeni,
																								this.miIzlazBM});
			//
			// miAutoArrange
			//
			this.miAutoArrange.DefaultItem = true;
			this.miAutoArrange.Index = 0;
			this.miAutoArrange.Text = "Auto arrange";
			this.miAutoArrange.Click += new System.EventHandler(this.miAutoArrange_Click);
			//
			// miDaLiDefaultMeni
			//
			this.miDaLiDefaultMeni.Index = 1;
			this.miDaLiDefaultMeni.Text = "Postavi kao default meni";
			this.miDaLiDefaultMeni.Click += new System.EventHandler(this.miDaLiDefaultMeni_Click);
			//
			// miIzlazBM
			//
			this.miIzlazBM.Index = 2;
			this.miIzlazBM.Text = "Izlaz";
			//
			// EpBMeni
			//

			this.BackColor = System.Drawing.Color.Ivory;
			this.Name = "EpBMeni";
			this.Size = new System.Drawing.Size(688, 536);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EpBMeni_MouseDown);
		}
		#endregion

		#endregion //Designer brzog menia
		#region RIGHT CLICK MENU
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;

		public System.Windows.Forms.ContextMenu RightClickMenu;
		private System.Windows.Forms.ContextMenu RightClickBrziMeni;
		private System.Windows.Forms.MenuItem miAutoArrange;
		private System.Windows.Forms.MenuItem miDaLiDefaultMeni;
		private System.Windows.Forms.MenuItem miIzlazBM;

		/// <summary>
		/// Shared by all three entries of the icon context menu. The entry index tells subscribers
		/// which action was picked, and the exit entry at index 2 is sent as -1.
		/// </summary>
		private void ClickRCMenuItem(object sender, System.EventArgs e)
		{
			if (!DesignMode)
			{
				try
				{
					if (sender is System.Windows.Forms.MenuItem)
					{
						try
						{
							RcIndex = ((System.Windows.Forms.MenuItem)sender).Index;
							if (RcIndex == 2)
							{
								RcIndex = -1;
							}
						}
						catch{RcIndex = -1;}
						// Resolves to the protected one-argument overload, which checks for
						// subscribers. RCitem is cleared afterwards so a later click cannot reuse
						// a stale icon.
						OnEpBMItemClick(new EpBMItemClickEventArgs(RCitem, this.clickButton, this.ClickAkcija, this.clickClicks, RcIndex));
						RCitem = null;
					}
				}
				catch{}
			}
		}
		#endregion //RIGHT CLICK MENU

		#region BrziMeni Ikonice 
		/// <summary>
		/// Re-raises an item click with this control as sender, replacing the incoming button and
		/// click data with the values stored at the last press and the last context-menu index. It
		/// has no null check; with no subscribers the call throws and the empty catch absorbs it.
		/// </summary>
		public void OnEpBMItemClick(object sender, EpBMItemClickEventArgs e)
		{
			if (!DesignMode)
			{
				try
				{
					EpBMItemClickEventArgs ec = new EpBMItemClickEventArgs(e.BMeniItem, this.clickButton, this.ClickAkcija, this.clickClicks, this.RcIndex);
					xEpBMItemClick(this, ec);
				}
				catch {}
			}
		}

		/// <summary>
		/// Ends a drag. The icon is only repositioned if a drag was started and drag/drop is still
		/// allowed, and isDragging is cleared on every release.
		/// </summary>
		public void OnEpBMItemMouseUp(object sender, EpBMItemMouseEventArgs e)
		{
			if (!DesignMode)
			{
				try
				{
					//Ako mi je bio mouse down na Controlu i ako sam pomerao item
					if (isDragging)
					{
						e.BMeniItem.Location = new System.Drawing.Point(e.BMeniItem.Left, e.BMeniItem.Top);

						//Postavi Item na pravu poziciju
						if (DozvoliDragDrop)
						{
							// The handle decides where the dropped icon finally sits, using this
							// panel and the icon's current location.
							e.BMeniItem.Location = this.EpProcedureBrzogMenia.GetPozicija_X_Y_Drop(this, e.BMeniItem);
						}
					}
					//Resetuj flagove
					isDragging = false;
				}
				catch {}
			}
		}

		/// <summary>
		/// The click count is tested before the button, so a double-click with any button raises a
		/// click with menu index -1 instead of opening the context menu. A right single press opens
		/// the menu when allowed. Any other single press starts a drag and updates the selection.
		/// </summary>
		public void OnEpBMItemMouseDown(object sender, EpBMItemMouseEventArgs e)
		{
			if (!DesignMode)
			{
				try
				{
					
					this.clickButton = e.EpMouseEventArgs.Button;
					this.clickClicks = e.EpMouseEventArgs.Clicks;

					if (clickClicks == 2)
					{
						this.ClickAkcija = true;
						OnEpBMItemClick(new EpBMItemClickEventArgs(e.BMeniItem, this.clickButton, this.ClickAkcija, this.clickClicks, -1));
					}
					//Right Click
					else if (e.EpMouseEventArgs.Button == System.Windows.Forms.MouseButtons.Right)
					{
						if (DozvoliRightClick)
						{
							this.ClickAkcija = true;
							RCitem = e.BMeniItem;
							// The menu is shown relative to the icon, so the event coordinates are
							// taken as icon-relative.
							RightClickMenu.Show(e.BMeniItem, new Point(e.EpMouseEventArgs.X, e.EpMouseEventArgs.Y));
						}
					}
					//Proracun gde je cursor u odnosu na ikonicu
					else if (this.clickClicks == 1)
					{
						//Ako dozvoljavam DragDrop
						if (DozvoliDragDrop)
						{
							isDragging = true;
							this.ClickAkcija = true;
							e.BMeniItem.BringToFront();
							// The press point inside the icon is remembered so the icon keeps the
							// same point under the cursor while it is dragged.
							clickOffsetX = e.EpMouseEventArgs.X;
							clickOffsetY = e.EpMouseEventArgs.Y;
							this.clickButton = e.EpMouseEventArgs.Button;
							this.clickClicks = e.EpMouseEventArgs.Clicks;
						}
						else
						{
							isDragging = false;
						}

						if (this.SelectedMeniItem != null)
						{
							// Selection is compared by Name. Pressing the already selected icon
							// does nothing, while a different icon first tells the old one it lost
							// focus.
							if (this.SelectedMeniItem.Name != e.BMeniItem.Name)
							{
								this.SelectedMeniItem.EpLostFocus();
								SelectedMeniItem = e.BMeniItem;
							}
						}
						else
						{
							SelectedMeniItem = e.BMeniItem;
						}
						
					}

				}
				catch {}
			}
		}

		/// <summary>
		/// Follows the cursor during a drag and then clamps the icon into dragBox, side by side.
		/// </summary>
		public void OnEpBMItemMouseMove(object sender, EpBMItemMouseEventArgs e)
		{
			if (!DesignMode)
			{
				try
				{
					//Da li ikona otisla van panela
					if (isDragging)
					{
						this.ClickAkcija = false;
						// The new position is the old one plus the cursor's movement since the
						// press; with an offset of 10 and the cursor now at 25, the icon moves 15
						// pixels right.
						e.BMeniItem.Left = e.EpMouseEventArgs.X  + e.BMeniItem.Left - clickOffsetX;
						e.BMeniItem.Top = e.EpMouseEventArgs.Y  + e.BMeniItem.Top - clickOffsetY;

						//Da nemozda napusti panel
						if (!dragBox.Contains(new Rectangle(e.BMeniItem.Location, e.BMeniItem.Size)))
						{
							// Left
							if (!(e.BMeniItem.Location.X > dragBox.X))
							{
								e.BMeniItem.Location = new System.Drawing.Point(dragBox.X, e.BMeniItem.Location.Y);
							}
							// Top
							if (!(e.BMeniItem.Location.Y > dragBox.Y))
							{
								e.BMeniItem.Location = new System.Drawing.Point(e.BMeniItem.Location.X, dragBox.Y);
							}
							// Bottom
							if (!(e.BMeniItem.Bottom < dragBox.Bottom))
							{
								// dragBox starts at 0,0, so its Height is also its bottom edge;
								// with a height of 536 and a 48-pixel icon, Top becomes 488.
								e.BMeniItem.Location = new System.Drawing.Point(e.BMeniItem.Location.X, dragBox.Height - e.BMeniItem.Height);
							}
							// Right
							if (!(e.BMeniItem.Right < dragBox.Right))
							{
								// Same for the right edge: with a width of 688 and a 48-pixel
								// icon, an icon dragged to X 670 is put back at X 640.
								e.BMeniItem.Location = new System.Drawing.Point(dragBox.Width - e.BMeniItem.Width, e.BMeniItem.Location.Y);
							}
						}

					}
				}
				catch {}
			}
		}


		//Klik na brzi meni - omoguci postavljanje default menija...
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (!DesignMode)
			{
				try
				{
					if (SelectedMeniItem != null)
					{
						SelectedMeniItem.EpLostFocus();
						SelectedMeniItem = null;
					}
					
				}
				catch {}
				base.OnMouseDown (e);
			}
		}

		
		#region UCITAJ I SACUVAJ BMENI POSTAVKE

		//Load Brzog Menia
		public void LoadBrziMeniItemsPostavka()
		{
			if (!DesignMode)
			{
				// Loading and unloading both hand this panel to the handle, which does the work on
				// the icons placed on it.
				EpProcedureBrzogMenia.LoadBrziMeniItemsPostavka(this);
			}
		}

		//Unload Brzog Menia
		public void UnloadBrziMeniItemsPostavka()
		{
			if (!DesignMode)
			{
				EpProcedureBrzogMenia.UnloadBrziMeniItemsPostavka(this);
			}
		}
		#endregion //UCITAJ I SACUVAJ BMENI POSTAVKE
		
		public void SacuvajBrziMeniItemUsera(EpBMItem it)
		{
			if (!DesignMode)
			{
				this.EpProcedureBrzogMenia.SacuvajBrziMeniItemUsera(this, it);
			}
		}

		//Ukloni
		public bool BrziMeniItemRemove(EpBMItem it)
		{
			// Returns false in design mode; otherwise the result comes from the handle.
			bool success = false;
			if (!DesignMode)
			{
				success = EpProcedureBrzogMenia.BrziMeniItemRemove(this, it);
			}
			return success;
		}
		#endregion //BrziMeni Ikonice
		




		//Promeni Sliku
		public void BrziMeniItemImageChange(EpBMItem it)
		{
			if (!DesignMode)
			{
				EpProcedureBrzogMenia.BrziMeniItemImageChange(it);
			}
		}
		#region OnLoad
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			if (!DesignMode)
			{

				// The drag limits are fixed to the control's size when it loads. A later resize
				// does not change them, so a 688x536 panel keeps 688x536 limits.
				this.dragBox = new System.Drawing.Rectangle(new System.Drawing.Point(0,0), this.Size);
			}
			this.SrediJezik();
		}	
		#endregion //OnLoad

		#region SrediJezik
		/// <summary>
		/// Replaces the designer texts of all six menu entries with captions looked up by key. Both
		/// exit entries share the same key.
		/// </summary>
		public void SrediJezik()
		{
			menuItem1.Text = BazneFunkcije.bfMojCaption("8032");
			menuItem2.Text = BazneFunkcije.bfMojCaption("8033");
			menuItem3.Text = BazneFunkcije.bfMojCaption("10");
			miAutoArrange.Text = BazneFunkcije.bfMojCaption("8034");
			miDaLiDefaultMeni.Text = BazneFunkcije.bfMojCaption("8035");
			miIzlazBM.Text = BazneFunkcije.bfMojCaption("10");
		}
		#endregion

		private void miAutoArrange_Click(object sender, System.EventArgs e)
		{
			if (!DesignMode)
			{
				try
				{
					//Ovo je vezano za Procedure brzog menija!!!!!
					//Autoarance, samo smestamo sve ikonice na novu poziciju
					int x_postavka = -1000;
					int y_postavka = -1000;
					System.Windows.Forms.Control con;
					System.Drawing.Point autoArrXY;

					//Prvo sve postavi na -1000, -1000 - izvan panela, da bi bilo lakse rasporediti ikonice
					foreach(Object obj in this.Controls)
					{
						con = (System.Windows.Forms.Control)obj;
						if (con is EpBMItem)
						{
							((EpBMItem)con).Location = new Point(x_postavka, y_postavka);
						}
					}

					//Sad ih samo rasporedi po panelu
					foreach(Object obj in this.Controls)
					{
						con = (System.Windows.Forms.Control)obj;
						if (con is EpBMItem)
						{
							autoArrXY = this.EpProcedureBrzogMenia.GetPozicija_X_Y(this, true);
							((EpBMItem)con).Location = new Point(autoArrXY.X, autoArrXY.Y);
						}
					}
				}
				catch{}
			}
		}

		
		/// <summary>
		/// Panel right-click menu appears only when both DozvoliRightClick and
		/// DozvoliRightClickPanela are true, so turning off icon right-clicks also turns it off
		/// here.
		/// </summary>
		private void EpBMeni_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!DesignMode)
			{

				try
				{
					if (this.DozvoliRightClick)
					{
						if (this.DozvoliRightClickPanela)
						{
							//Prikazi i pomenuti i ostale
							if (e.Button == System.Windows.Forms.MouseButtons.Right)
							{
								RightClickBrziMeni.Show(this, new Point(e.X, e.Y));
							}
						}
					}
				}
				catch {}
			}
		}

		private void miDaLiDefaultMeni_Click(object sender, System.EventArgs e)
		{
			if (!DesignMode)
			{
				// Toggles the check mark and writes it into the user's settings object held by the
				// handle; nothing here saves it.
				this.miDaLiDefaultMeni.Checked = !this.miDaLiDefaultMeni.Checked;
				this.EpProcedureBrzogMenia.BrziMeniUsera.DaLIDefault = this.miDaLiDefaultMeni.Checked;
			}
		}
	}
}
