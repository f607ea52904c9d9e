/*
 * Shows a POS toolbar with next and previous layer buttons, laid out like the actions bar, and
 * also holds links to a menu-category bar and a menu-item bar. When either move button is clicked,
 * the handler first empties whichever linked bars are set, then passes the button's move action to
 * the base class. The links are assigned from outside through two designer-visible properties. If
 * a link is left null, paging still works, but that bar is not cleared.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using BibliotekaKlasa;
using BazneKlase;
using BazneKontroleNew;

namespace AltaZo.AlbevikControls.PosToolBar.PosBarControls
{
    public class ZenlaRix_KasaTipMeniBar : ZenlaRix_KasaToolBarControlBase
    {
        #region PRIVATNE
        private IContainer components = null;
        private ZenlaRix_KasaToolBarMoveButton butPreviousLayer;
        /// <summary>
        /// Stays null until TOOL_BAR_MC is set. While it is null, changing layers leaves the
        /// category bar's items in place.
        /// </summary>
        private ZenlaRix_KasaMenuCategoryBar xToolBar_MenuCategory = null;
        private ZenlaRix_KasaMenuItemBar xToolBar_MenuItem = null;
        private ZenlaRix_KasaToolBarMoveButton butNextLayer;
        public System.Windows.Forms.TableLayoutPanel panButtonsMove;
        public EpBasePosToolBar toolBar;
        private System.Windows.Forms.TableLayoutPanel tlp;

        #endregion PRIVATNE

        #region DEKLARACIJE
        /// <summary>
        /// These attributes list the property in the designer's property grid, so the linked
        /// category bar can be picked while laying out the form.
        /// </summary>
        [Description("Povezani toolbar - Meni kategorije OBAVEZNO UNETI BEZ NJEGA SE NE MOZE POCISTITI TOOLBAR !!!")]
        [Category("AlbeNo toolbar properties")]
        public ZenlaRix_KasaMenuCategoryBar TOOL_BAR_MC
        {
            get { return xToolBar_MenuCategory; }
            set { xToolBar_MenuCategory = value; }
        }
      
        [Description("Povezani toolbar - Meni items OBAVEZNO UNETI BEZ NJEGA SE NE MOZE POCISTITI TOOLBAR !!!")]
        [Category("AlbeNo toolbar properties")]
        public ZenlaRix_KasaMenuItemBar TOOL_BAR_MI
        {
            get { return xToolBar_MenuItem; }
            set { xToolBar_MenuItem = value; }
        }

        
        #endregion DEKLARACIJE

        

        #region KONSTRUKTOR
        public ZenlaRix_KasaTipMeniBar()
        {
            // Double-buffered user painting avoids flicker when the bar is resized.
            this.SetStyle(ControlStyles.UserPaint
                          | ControlStyles.ResizeRedraw
                          | ControlStyles.AllPaintingInWmPaint
                          | ControlStyles.DoubleBuffer
                          | ControlStyles.OptimizedDoubleBuffer
                          , true);
            InitializeComponent();
            // This must follow InitializeComponent, since toolBar does not exist before it runs.
            TOOL_BAR = toolBar;
        }

        #endregion KONSTRUKTOR

        #region METODE
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panButtonsMove = new System.Windows.Forms.TableLayoutPanel();
            this.butPreviousLayer = new AltaZo.AlbevikControls.PosToolBar.PosBarControls.ZenlaRix_KasaToolBarMoveButton();
            this.butNextLayer = new AltaZo.AlbevikControls.PosToolBar.PosBarControls.ZenlaRix_KasaToolBarMoveButton();
            this.tlp = new System.Windows.Forms.TableLayoutPanel();
            this.toolBar = new AltaZo.AlbevikControls.PosToolBar.EpBasePosToolBar();
            this.panButtonsMove.SuspendLayout();
            this.tlp.SuspendLayout();
            this.SuspendLayout();
            // 
            // panButtonsMove
            // 
            this.panButtonsMove.BackColor = System.Drawing.Color.Black;
            this.panButtonsMove.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panButtonsMove.Controls.Add(this.butPreviousLayer, 0, 1);
            this.panButtonsMove.Controls.Add(this.butNextLayer, 0, 0);
            this.panButtonsMove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panButtonsMove.Location = new System.Drawing.Point(205, 0);
            this.panButtonsMove.Margin = new System.Windows.Forms.Padding(0);
            this.panButtonsMove.Name = "panButtonsMove";
            this.panButtonsMove.Padding = new System.Windows.Forms.Padding(3);
            this.panButtonsMove.RowCount = 2;
            this.panButtonsMove.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panButtonsMove.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panButtonsMove.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panButtonsMove.Size = new System.Drawing.Size(44, 74);
            this.panButtonsMove.TabIndex = 0;
            // 
            // butPreviousLayer
            // 
            this.butPreviousLayer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.butPreviousLayer.DefColor = false;
            this.butPreviousLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.butPreviousLayer.EpMoveButtonType = BibliotekaKlasa.EpToolBarMoveButtonsAction.GetPreviousLayer;
            this.butPreviousLayer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butPreviousLayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.butPreviousLayer.ForeColor = System.Drawing.Color.White;
            this.butPreviousLayer.Location = new System.Drawing.Point(3, 38);
            this.butPreviousLayer.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.butPreviousLayer.mojDefColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.butPreviousLayer.mojDefForeColor = System.Drawing.Color.White;
            this.butPreviousLayer.Name = "butPreviousLayer";
            this.butPreviousLayer.pBojaOkvira = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.butPreviousLayer.pIdLexeme = 0;
            this.butPreviousLayer.pKojiRpt = null;
            this.butPreviousLayer.pKoristimFlatStyle = false;
            this.butPreviousLayer.Size = new System.Drawing.Size(38, 33);
            this.butPreviousLayer.TabIndex = 6;
            this.butPreviousLayer.UseVisualStyleBackColor = false;
            this.butPreviousLayer.XButtonImage = global::AltaZo.Properties.Resources.AspNext;
            this.butPreviousLayer.XZenlaRix_ControlState = BibliotekaKlasa.ZenlaRix_ControlState.Default;
            this.butPreviousLayer.XZenlaRix_InputState = BibliotekaKlasa.ZenlaRix_InputState.Default;
            this.butPreviousLayer.XZenlaRix_LocationOfImage = BibliotekaKlasa.ZenlaRix_LocationOfImage.Centar;
            this.butPreviousLayer.XLockedImage = global::AltaZo.Properties.Resources.AspNextLock;
            this.butPreviousLayer.Click += new System.EventHandler(this.MoveButtons_Click);
            // 
            // butNextLayer
            // 
            this.butNextLayer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.butNextLayer.DefColor = false;
            this.butNextLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.butNextLayer.EpMoveButtonType = BibliotekaKlasa.EpToolBarMoveButtonsAction.GetNextLayer;
            this.butNextLayer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butNextLayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.butNextLayer.ForeColor = System.Drawing.Color.White;
            this.butNextLayer.Location = new System.Drawing.Point(3, 4);
            this.butNextLayer.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.butNextLayer.mojDefColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.butNextLayer.mojDefForeColor = System.Drawing.Color.White;
            this.butNextLayer.Name = "butNextLayer";
            this.butNextLayer.pBojaOkvira = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.butNextLayer.pIdLexeme = 0;
            this.butNextLayer.pKojiRpt = null;
            this.butNextLayer.pKoristimFlatStyle = false;
            this.butNextLayer.Size = new System.Drawing.Size(38, 32);
            this.butNextLayer.TabIndex = 5;
            this.butNextLayer.UseVisualStyleBackColor = false;
            this.butNextLayer.XButtonImage = global::AltaZo.Properties.Resources.AspPrevious;
            this.butNextLayer.XZenlaRix_ControlState = BibliotekaKlasa.ZenlaRix_ControlState.Default;
            this.butNextLayer.XZenlaRix_InputState = BibliotekaKlasa.ZenlaRix_InputState.Default;
            this.butNextLayer.XZenlaRix_LocationOfImage = BibliotekaKlasa.ZenlaRix_LocationOfImage.Centar;
            this.butNextLayer.XLockedImage = global::AltaZo.Properties.Resources.AspPreviousLock;
            this.butNextLayer.Click += new System.EventHandler(this.MoveButtons_Click);
            // 
            // tlp
            // 
            this.tlp.BackColor = System.Drawing.Color.Transparent;
            this.tlp.ColumnCount = 2;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82.35051F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.64949F));
            this.tlp.Controls.Add(this.toolBar, 0, 0);
            this.tlp.Controls.Add(this.panButtonsMove, 1, 0);
            this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp.Location = new System.Drawing.Point(3, 3);
            this.tlp.Margin = new System.Windows.Forms.Padding(0);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 1;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp.Size = new System.Drawing.Size(249, 74);
            this.tlp.TabIndex = 2;
            // 
            // toolBar
            // 
            this.toolBar.BackColor = System.Drawing.Color.Transparent;
            this.toolBar.ColumnCount = 2;
            this.toolBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.toolBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 481F));
            this.toolBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBar.EpLayerIndex = -1;
            this.toolBar.EpMaxColumnIndex = 7;
            this.toolBar.EpMaxRowIndex = 2;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Margin = new System.Windows.Forms.Padding(0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolBar.RowCount = 2;
            this.toolBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.toolBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.toolBar.Size = new System.Drawing.Size(205, 74);
            this.toolBar.TabIndex = 1;
            // 
            // ZenlaRix_KasaTipMeniBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.tlp);
            this.Name = "ZenlaRix_KasaTipMeniBar";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(255, 80);
            this.panButtonsMove.ResumeLayout(false);
            this.tlp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code

        #region buttons
        private void MoveButtons_Click(object sender, EventArgs e)
        {
            if (sender is ZenlaRix_KasaToolBarMoveButton)
            {
                // Both linked bars are emptied before the move action runs. A bar that was never
                // linked is skipped rather than dereferenced.
                if (TOOL_BAR_MC != null) TOOL_BAR_MC.EpBarItemsClear();
                if (TOOL_BAR_MI != null) TOOL_BAR_MI.EpBarItemsClear();
                // The top button sends GetNextLayer and the lower button sends GetPreviousLayer.
                EpMoveButtonsAction(((ZenlaRix_KasaToolBarMoveButton)sender).EpMoveButtonType);  
            }
        }

        #endregion buttons

        #endregion METODE
    }
}
