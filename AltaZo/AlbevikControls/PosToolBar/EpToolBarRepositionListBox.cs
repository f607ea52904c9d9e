/*
 * A collapsible panel with a list box that holds toolbar buttons dragged off a toolbar
 * (TOOL_BAR_CONTROL) until they are dragged back. A 25-pixel header strip is painted with a
 * gradient and title. Clicking the header or btnPushOpen toggles between height 25 and
 * EpMaxHeight, and the button's ImageIndex (5 expanded, 6 collapsed) is the only record of which
 * state is current. Dropping an IEpPosToolBarItem on the list resets its grid placement and adds
 * it, while dragging an unplaced item out starts a DoDragDrop toward the toolbar; OnDrop then
 * removes a given item. Expanding and collapsing raise EpToolBarRepositionColapse, whose handler
 * chooses the Dock style, and all drag handling is inactive while TOOL_BAR_CONTROL is null.
 */
using BazneKlase;
using BibliotekaKlasa;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Albeno.Windows.Controls.GalromexDialogs;

namespace AltaZo.AlbevikControls.PosToolBar
{
    public class EpToolBarRepositionListBox : UserControl
    {
        /// <summary>
        /// Raised after a dropped item has been reset and added, with the list box rather than this
        /// control as sender.
        /// </summary>
        public event EpDragDropEvenHandler EpListBoxDragDrop;
        [Description("Obradjuje DragDrop listbox-a"), Category("Custom Events")]
        protected virtual void OnEpListBoxDragDrop(object sender, EpDragDropEventArgs e)
        {
            if (EpListBoxDragDrop != null)
            {
                EpListBoxDragDrop(sender, e);
            }
        }

        /// <summary>
        /// Raised on every expand or collapse through the button, header or EpExpandTrashBag. Dock
        /// is then set from EpDockStyle on the args, so it becomes DockStyle.None unless a handler
        /// changes it.
        /// </summary>
        public event EpToolBarRepositionColapseEventHandler EpToolBarRepositionColapse;
        [Description("Obradjuje Colapse button state"), Category("Custom Events")]
        protected virtual void OnEpToolBarRepositionColapse(object sender, EpToolBarRepositionColapseEventArgs e)
        {
            if (EpToolBarRepositionColapse != null)
            {
                EpToolBarRepositionColapse(sender, e);
            }
        }

        #region Variables

        private int epIdLex = 123;
        private string naslov = "";
        /// <summary>
        /// Height used when expanded; the collapsed height is fixed at 25, the height of the header
        /// strip.
        /// </summary>
        private int epMaxHeight = 377;
        /// <summary>
        /// Starts false, matching btnPushOpen being disabled in InitializeComponent.
        /// </summary>
        private bool epAlloweExpand = false;

        #endregion

        public EpToolBarRepositionListBox()
        {
            SetStyle(ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.DoubleBuffer |
                     ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }

        /// <summary>
        /// While null, DragEnter sets no effect, MouseMove starts no drag and expanding leaves
        /// dropping disabled.
        /// </summary>
        [Category("Custom Properties")]
        public EpPosToolBar TOOL_BAR_CONTROL { get; set; }

        [Category("Custom Properties")]
        public int EpIdLex
        {
            get
            {
                return epIdLex;
            }
            set
            {
                // Each time the id changes, the title is replaced by the caption looked up for it.
                // Until the setter first runs, the title stays empty even though the id field
                // holds 123.
                epIdLex = value;
                naslov = BazneKlase.BazneFunkcije.bfMojCaption(value.ToString());
            }
        }

        private string Naslov
        {
            get
            {
                return naslov;
            }
            set
            {
                naslov = value;
            }
        }

        [Category("Custom Properties")]
        public int EpMaxHeight
        {
            get
            {
                return epMaxHeight;
            }
            set
            {
                epMaxHeight = value;
            }
        }

        [Category("Custom Properties")]
        public bool EpAlloweExpand
        {
            get
            {
                return epAlloweExpand;
            }
            set
            {
                epAlloweExpand = value;
                // Setting true only enables the button and does not expand the panel; setting
                // false collapses it and discards the held items.
                ManageExpandButton(value);
            }
        }

        public int EpTrashItemsCount
        {
            get
            {
                // Counts every list entry, whatever its type.
                return lbTrashBag.Items.Count;
            }
        }

        #region Helper Fns

        private static BibliotekaKlasa.EpColorStyleEntity.AltaZoColorTableBase ASP_COLORTABLE
        {
            get
            {
                // Reads the shared application color table through a cast on every access, so
                // OnPaint and DrawItem always use the current table.
                return (BibliotekaKlasa.EpColorStyleEntity.AltaZoColorTableBase)EpAplUtilities.ASP_COLORTABLE;
            }
        }

        /// <summary>
        /// Managuje stanje expand button-a
        /// </summary>
        private void ManageExpandButton(bool value)
        {
            // A disabled button also blocks header clicks, because those go through PerformClick
            // on this button.
            btnPushOpen.Enabled = value;

            // Collapsing here empties the list and sets Dock to Top directly without raising
            // EpToolBarRepositionColapse, unlike the collapse in btnPushOpen_Click.
            if (!value)
            {
                Height = 25;
                btnPushOpen.ImageIndex = 6;
                btnPushOpen.XButtonImage = Util.XImageList.Images[6];
                AllowDrop = lbTrashBag.AllowDrop = false;
                Dock = System.Windows.Forms.DockStyle.Top;
                lbTrashBag.Items.Clear();
                Invalidate(true);
            }
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // InitializeComponent leaves XButtonImage null, so the collapsed image (index 6) is
            // assigned once the control loads.
            btnPushOpen.XButtonImage = Util.XImageList.Images[6];
            btnPushOpen.ImageIndex = 6;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Gradient stops at 0, 0.4 and 1 of the height, running from the background color into
            // two lightened band colors.
            Color[] xColor = { ASP_COLORTABLE.Background, ControlPaint.Light(ASP_COLORTABLE.BandCollapsedBgColor1), ControlPaint.Light(ASP_COLORTABLE.BandCollapsedBgColor2) };
            float[] xRelacija = { 0.0f, 0.4f, 1 };
            // Covers the 25-pixel header plus the 23-pixel label21 beneath it, so the gradient
            // spans y 0 to 48.
            Rectangle r = new Rectangle(0, 0, Width, 48);


            using (System.Drawing.Drawing2D.LinearGradientBrush LGB = ZenlaRix_GraphicsUtil.ZenlaRix_GetLGB(r, xColor, xRelacija))
            {
                // interpolates colors 
                e.Graphics.FillRectangle(LGB, r);

                using (Pen p = ZenlaRix_ColorExtensions.ZenlaRix_PenFromColor(ZenlaRix_GraphicsUtil.ZenlaRix_InterpolateColors(ASP_COLORTABLE.HeaderColor1, Color.Black, 0.25f)))
                {
                    e.Graphics.DrawLine(p, new Point(r.X, r.Bottom), new Point(r.Right, r.Bottom));
                    // Draw a border around the whole thing
                    Rectangle rr = e.ClipRectangle;
                    // The border follows the repaint clip, not the whole control: a clip of
                    // (0,0,233,25) is offset to (-1,-1,233,25) and then shrunk to (0,0,231,23).
                    rr.Offset(-1, -1);
                    rr.Inflate(-1, -1);
                    e.Graphics.DrawRectangle(p, rr);
                }
            }
            // The title is limited to the space left of the button and cut with an ellipsis: with
            // btnPushOpen.Left at 199 the text box is 197 pixels wide and 25 high.
            TextRenderer.DrawText(e.Graphics, naslov, this.Font, new Rectangle(0, 0, btnPushOpen.Left - 2, 25), ASP_COLORTABLE.Text,
                                  TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        #region Button Event

        private void btnPushOpen_Click(object sender, EventArgs e)
        {
            // ImageIndex 5 means expanded, so this branch collapses. Collapsing keeps the held
            // items, unlike ManageExpandButton.
            if (btnPushOpen.ImageIndex == 5)
            {
                Height = 25;
                btnPushOpen.ImageIndex = 6;
                btnPushOpen.XButtonImage = Util.XImageList.Images[6];
                AllowDrop = lbTrashBag.AllowDrop = false;
                // The first argument is true for a collapse and false for an expand, and the dock
                // style starts as None.
                EpToolBarRepositionColapseEventArgs eptba = new EpToolBarRepositionColapseEventArgs(true, DockStyle.None);
                OnEpToolBarRepositionColapse(this, eptba);
                Dock = eptba.EpDockStyle;
                Invalidate(true);
            }
            else
            {
                Height = epMaxHeight;
                btnPushOpen.ImageIndex = 5;
                btnPushOpen.XButtonImage = Util.XImageList.Images[5];
                // Dropping is only enabled when there is a toolbar to drag items back to.
                if (TOOL_BAR_CONTROL != null)
                {
                    AllowDrop = lbTrashBag.AllowDrop = true;
                }

                EpToolBarRepositionColapseEventArgs eptba = new EpToolBarRepositionColapseEventArgs(false, DockStyle.None);
                OnEpToolBarRepositionColapse(this, eptba);
                Dock = eptba.EpDockStyle;
                Invalidate(true);

            }
        }

        #endregion

        #region ListBox Event

        private void lbTrashBag_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is negative when the list is empty and there is nothing to draw.
            if (e.Index < 0)
                return;

            SolidBrush bkBrush = new SolidBrush(ControlPaint.Light(ASP_COLORTABLE.ButtonNormalColor1));
            Color foreColor = ASP_COLORTABLE.ComboBoxNormalForeColor;

            // Even rows get the lighter background and odd rows a slightly darker one; a selected
            // row overrides both.
            if ((e.Index % 2) == 0)
            {
                foreColor = ASP_COLORTABLE.ComboBoxNormalForeColor;
                bkBrush = new SolidBrush(ControlPaint.LightLight(ASP_COLORTABLE.ButtonNormalColor1));
            }
            if ((e.State & DrawItemState.Selected) > 0)
            {
                bkBrush = new SolidBrush(ControlPaint.LightLight(ASP_COLORTABLE.CollapseButtonClickedColor2));
                foreColor = ASP_COLORTABLE.ComboBoxNormalForeColor;
            }

            e.Graphics.FillRectangle(bkBrush, e.Bounds);
            // Drawing assumes every list entry is an EpPosToolBarButton, since its Text and Font
            // supply the row caption.
            EpPosToolBarButton tbb = lbTrashBag.Items[e.Index] as EpPosToolBarButton;

            TextRenderer.DrawText(e.Graphics, tbb.Text, tbb.Font, e.Bounds, foreColor, TextFormatFlags.VerticalCenter);
        }

        private void lbTrashBag_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Only the first format the drag source offers is read.
                object o = e.Data.GetData(e.Data.GetFormats()[0]);

                if (o == null)
                {
                    return;
                }

                if (o is IEpPosToolBarItem)
                {
                    IEpPosToolBarItem tbb = (IEpPosToolBarItem)o;
                    // The item becomes unplaced: column, row and layer are set to -1 and spans to
                    // 1, which MouseMove later checks through TB_LayerIndex < 0.
                    tbb.TB_Column = -1;
                    tbb.TB_Row = -1;
                    tbb.TB_LayerIndex = -1;
                    tbb.TB_ColumnSpan = 1;
                    tbb.TB_RowSpan = 1;
                    tbb.InLayer = false;
                    tbb.TB_Unassigned = true;

                    lbTrashBag.Items.Add(tbb);
                    // Selects the newly added item, so a following drag-out picks it up.
                    lbTrashBag.SelectedIndex = lbTrashBag.Items.Count - 1;

                    EpDragDropEventArgs epddea = new EpDragDropEventArgs(e);
                    OnEpListBoxDragDrop(lbTrashBag, epddea);
                }
            }
            catch { }
        }

        private void lbTrashBag_DragEnter(object sender, DragEventArgs e)
        {
            if (TOOL_BAR_CONTROL != null)
            {
                // Also enables dropping on the toolbar, so the item can be dragged back there.
                e.Effect = DragDropEffects.Move;
                TOOL_BAR_CONTROL.AllowDrop = true;
            }
        }

        private void lbTrashBag_MouseMove(object sender, MouseEventArgs e)
        {
            if (TOOL_BAR_CONTROL != null)
            {
                // Starts a drag only while the left button is held and the list is not empty; the
                // dragged item is the current selection.
                if (e.Button == MouseButtons.Left)
                {
                    if (lbTrashBag.Items.Count > 0)
                    {
                        EpPosToolBarButton tbb = lbTrashBag.SelectedItem as EpPosToolBarButton;
                        // Only unplaced items (layer below 0) may be dragged out; an item that is
                        // already placed shows an error dialog instead.
                        if (tbb.TB_LayerIndex < 0)
                        {
                            // Dropping is turned off for the duration of the drag, so the item
                            // cannot be dropped back onto this list.
                            AllowDrop = lbTrashBag.AllowDrop = false;
                            // DoDragDrop blocks until the drag ends, so the lines below run after
                            // the drop or cancel.
                            lbTrashBag.DoDragDrop(tbb, DragDropEffects.All);
                            // Dropping is re-enabled only if the panel is still expanded (image
                            // 5).
                            if (btnPushOpen.ImageIndex == 5)
                            {
                                AllowDrop = lbTrashBag.AllowDrop = true;
                            }
                            TOOL_BAR_CONTROL.AllowDrop = true;
                        }
                        else
                        {
                            PorukaDlg.PrikaziGresku("Akcija je vec ubacena u tool bar !!!");
                        }
                    }
                }
            }
        }

        private void lbTrashBag_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Move shows the PanSE cursor, Copy a cross and None the AppStarting cursor; any other
            // effect keeps the default cursors.
            if (e.Effect == DragDropEffects.Move)
            {
                Cursor.Current = Cursors.PanSE;
                e.UseDefaultCursors = false;
            }
            else if (e.Effect == DragDropEffects.Copy)
            {
                e.UseDefaultCursors = false;
                Cursor.Current = Cursors.Cross;
            }
            else if (e.Effect == DragDropEffects.None)
            {
                e.UseDefaultCursors = false;
                Cursor.Current = Cursors.AppStarting;
            }
            else
            {
                e.UseDefaultCursors = true;
            }
        }
        #endregion

        #region Public Events

        public void OnDrop(object sender)
        {
            try
            {
                // Removes the given item; if it is not in the list nothing is removed.
                lbTrashBag.Items.Remove(sender);
                // Selects the last remaining item; on an empty list this sets -1, which clears the
                // selection.
                lbTrashBag.SelectedIndex = lbTrashBag.Items.Count - 1;

                // Re-enables dropping even when the panel is collapsed.
                AllowDrop = lbTrashBag.AllowDrop = true;
            }
            catch { }
        }

        /// <summary>
        /// Obrise korpu
        /// </summary>
        public void OnCancelDragDopAction()
        {
            // Unlike the Delete key, clearing does not reset InLayer or TB_Unassigned on the
            // removed items.
            lbTrashBag.Items.Clear();
        }

        /// <summary>
        /// Setuje naslov  kontrole
        /// </summary>
        /// <param name="naslovKontrole"></param>
        public void OnSetControlText(string naslovKontrole)
        {
            // The title stays until EpIdLex is set again, which replaces it.
            naslov = naslovKontrole;
            Invalidate();
        }

        #endregion

        #region Mouse Events

        private void EpToolBarRepositionListBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Only clicks inside the 25-pixel header strip toggle the panel, taking the same path
            // as a button click.
            Rectangle r = new Rectangle(0, 0, Width, 25);
            if (r.Contains(e.Location))
            {
                btnPushOpen.PerformClick();
            }
        }

        #endregion


        public bool EpCheckIfExists(EpPosToolBarButton tbb)
        {
            bool moze = false;
            try
            {
                // OfType skips list entries that are not EpPosToolBarButton; a match is any entry
                // whose TB_DataObject equals the one passed in.
                int cnt = (from k in lbTrashBag.Items.OfType<EpPosToolBarButton>()
                           where k.TB_DataObject.Equals(tbb.TB_DataObject)
                           select k).Count();
                if (cnt > 0)
                {
                    moze = true;
                }
            }
            catch { }
            // Any exception during the comparison is swallowed and reported as false.
            return moze;
        }

        /// <summary>
        /// Expands the same way as the button does, but does not check EpAlloweExpand or whether
        /// the panel is already expanded.
        /// </summary>
        public void EpExpandTrashBag()
        {
            Height = epMaxHeight;
            btnPushOpen.ImageIndex = 5;
            btnPushOpen.XButtonImage = Util.XImageList.Images[5];
            if (TOOL_BAR_CONTROL != null)
            {
                AllowDrop = lbTrashBag.AllowDrop = true;
            }

            EpToolBarRepositionColapseEventArgs eptba = new EpToolBarRepositionColapseEventArgs(false, DockStyle.None);
            OnEpToolBarRepositionColapse(this, eptba);
            Dock = eptba.EpDockStyle;
            Invalidate(true);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Delete)
            {
                try
                {
                    // Delete marks the selected item as unassigned and outside any layer, then
                    // drops it from the list.
                    EpPosToolBarButton tbb = lbTrashBag.SelectedItem as EpPosToolBarButton;
                    int no = lbTrashBag.SelectedIndex;

                    if (tbb != null)
                    {
                        tbb.InLayer = false;
                        tbb.TB_Unassigned = true;

                        lbTrashBag.Items.Remove(tbb);    
                    }

                    // Keeps the selection at the same position, or moves it up one if the last
                    // item was removed: with 3 items and index 2 deleted, Count becomes 2 and the
                    // index becomes 1. Deleting the only item gives -1, which clears the
                    // selection.
                    if (no > lbTrashBag.Items.Count - 1)
                    {
                       no--;
                    }

                    lbTrashBag.SelectedIndex = no;
                }
                catch { }
            }

            // The key is always passed on to the base handling, including Delete.
            return base.ProcessDialogKey(keyData);
        }


        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ListBox lbTrashBag;
        private AltaZo.Kontrole.EpDugme btnPushOpen;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Padding reserves the top 25 pixels for the painted header, label21 docks as a column
        /// heading at y 25 to 48, and the list box fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.label21 = new System.Windows.Forms.Label();
            this.lbTrashBag = new System.Windows.Forms.ListBox();
            this.btnPushOpen = new AltaZo.Kontrole.EpDugme();
            this.SuspendLayout();
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Dock = System.Windows.Forms.DockStyle.Top;
            this.label21.Location = new System.Drawing.Point(0, 25);
            this.label21.Margin = new System.Windows.Forms.Padding(0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(233, 23);
            this.label21.TabIndex = 20;
            this.label21.Text = "Naziv";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTrashBag
            // 
            this.lbTrashBag.AllowDrop = true;
            this.lbTrashBag.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbTrashBag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTrashBag.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lbTrashBag.FormattingEnabled = true;
            this.lbTrashBag.ItemHeight = 20;
            this.lbTrashBag.Location = new System.Drawing.Point(0, 48);
            this.lbTrashBag.Name = "lbTrashBag";
            this.lbTrashBag.Size = new System.Drawing.Size(233, 0);
            this.lbTrashBag.TabIndex = 21;
            this.lbTrashBag.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbTrashBag_DrawItem);
            this.lbTrashBag.DragDrop += new System.Windows.Forms.DragEventHandler(this.lbTrashBag_DragDrop);
            this.lbTrashBag.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbTrashBag_MouseMove);
            this.lbTrashBag.DragEnter += new System.Windows.Forms.DragEventHandler(this.lbTrashBag_DragEnter);
            this.lbTrashBag.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.lbTrashBag_GiveFeedback);
            // 
            // btnPushOpen
            // 
            this.btnPushOpen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnPushOpen.BackColor = System.Drawing.SystemColors.Control;
            this.btnPushOpen.DefColor = true;
            this.btnPushOpen.Enabled = false;
            this.btnPushOpen.FlatAppearance.BorderSize = 0;
            this.btnPushOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPushOpen.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPushOpen.ForeColor = System.Drawing.Color.Black;
            this.btnPushOpen.Location = new System.Drawing.Point(199, 3);
            this.btnPushOpen.Margin = new System.Windows.Forms.Padding(55, 3, 0, 1);
            this.btnPushOpen.mojDefColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164)))));
            this.btnPushOpen.mojDefForeColor = System.Drawing.Color.White;
            this.btnPushOpen.Name = "btnPushOpen";
            this.btnPushOpen.pBojaOkvira = System.Drawing.SystemColors.Control;
            this.btnPushOpen.pIdLexeme = 0;
            this.btnPushOpen.pKojiRpt = null;
            this.btnPushOpen.pKoristimFlatStyle = true;
            this.btnPushOpen.Size = new System.Drawing.Size(31, 19);
            this.btnPushOpen.TabIndex = 16;
            this.btnPushOpen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPushOpen.UseVisualStyleBackColor = false;
            this.btnPushOpen.XButtonImage = null;
            this.btnPushOpen.XZenlaRix_ControlState = BibliotekaKlasa.ZenlaRix_ControlState.Normal;
            this.btnPushOpen.XZenlaRix_InputState = BibliotekaKlasa.ZenlaRix_InputState.Normal;
            this.btnPushOpen.XZenlaRix_LocationOfImage = BibliotekaKlasa.ZenlaRix_LocationOfImage.Center;
            this.btnPushOpen.XLockedImage = null;
            this.btnPushOpen.Click += new System.EventHandler(this.btnPushOpen_Click);
            // 
            // EpToolBarRepositionListBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.lbTrashBag);
            this.Controls.Add(this.btnPushOpen);
            this.Controls.Add(this.label21);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EpToolBarRepositionListBox";
            this.Padding = new System.Windows.Forms.Padding(0, 25, 0, 0);
            this.Size = new System.Drawing.Size(233, 25);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.EpToolBarRepositionListBox_MouseClick);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
