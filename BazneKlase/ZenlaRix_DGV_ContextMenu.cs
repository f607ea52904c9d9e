/*
 * Supplies a shared right-click menu for the DataGridViews of a form derived from
 * BaznaFormaApstract, offering clipboard copies, file exports and a column layout dialog. At
 * runtime EndInit fills this strip with its items. When the owner form is shown, parent_Shown
 * finds the form's layout helper by reflection and attaches the menu to each grid, but only if the
 * form sets KoristimLayoutDGV_Helper. A grid that already has a strip gets a freshly built copy of
 * the items merged into it. Each Opening records the right-clicked grid in DGV_OWNER, and every
 * click handler then works on that grid, so Opening has to run before any action does. Clicks are
 * routed by CUSTOM_PODATAK.ID to copy routines that change and then restore grid selection state,
 * or to export routines that hand the grid to one shared export helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Albeno.Windows.Controls.GalromexDialogs;
using System.Reflection;
using System.Data;
using Albeno.Forme;
using Albeno.Windows.Controls;
using System.Linq;
using BibliotekaKlasa;

namespace BazneKlase
{
    /// <summary>
    /// Implements ISupportInitialize so that designer code wraps its property assignments in
    /// BeginInit and EndInit; EndInit is where the runtime items are built, after XOwnerForm has
    /// been assigned.
    /// </summary>
    public class ZenlaRix_DGV_ContextMenu : BibliotekaKlasa.ZenlaRix_ContextStripMenuBase, ISupportInitialize
    {
        /// <summary>
        /// Backing field for XOwnerForm; at design time EndInit can also fill it from the designer
        /// host's root component when nothing else assigned it.
        /// </summary>
        private BaznaFormaApstract _parentForm;

        /// <summary>
        /// Disposes the container created in InitializeComponent, then lets the base strip dispose
        /// itself.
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
        /// Only creates the components container; all menu items are added later by SetContextMenu,
        /// not here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #region Postavke za Layout
        /// <summary>
        /// Automatski cu se postavljati prilikom [!!RUN TIME]
        ///  ako je setovan OWNER forme = this;
        /// </summary>
        private BibliotekaKlasa.ZenlaRix_LayoutHelper fORM_OWNER_LAYOUT = null;
        /// <summary>
        /// Automatski cu se postavljati prilikom [!!RUN TIME] 
        /// ako je setovan OWNER forme = this;
        /// </summary>
        private DataGridView dGV_OWNER = null;
        /// <summary>
        /// export
        /// </summary>
        private BibliotekaKlasa.ZenlaRix_ExportHelperComponent EXPORT = new BibliotekaKlasa.ZenlaRix_ExportHelperComponent();
        private bool xKoristimContextMenu = false;

        public ZenlaRix_DGV_ContextMenu()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components = null;

        public ZenlaRix_DGV_ContextMenu(System.ComponentModel.IContainer container)
        {
            // Adding itself to the form's container means the form's own disposal also disposes
            // this menu.
            container.Add(this);
            InitializeComponent();
        }
        /// <summary>
        /// Za [!!RUN TIME] 
        /// Automatski cu se postavljati prilikom [!!RUN TIME] 
        ///  ako je setovan OWNER forme = this;
        /// </summary>
        private BibliotekaKlasa.ZenlaRix_LayoutHelper FORM_OWNER_LAYOUT
        {
            get { return fORM_OWNER_LAYOUT; }
            set { fORM_OWNER_LAYOUT = value; }
        }
        /// <summary>
        /// Rezervibano
        /// Za [!!RUN TIME] 
        /// Automatski cu se postavljati prilikom [!!RUN TIME]  
        /// ako je setovan OWNER forme = this;
        /// </summary>
        private DataGridView DGV_OWNER
        {
            get { return dGV_OWNER; }
            set { dGV_OWNER = value; }
        }
        /// <summary>
        /// Za [!!RUN TIME]  -od OWNER objekta
        /// Koristim context meni ili ne, handler za menu je u ovoj komponenti 'ZenlaRix_DGV_ContextMenu.cs'
        /// </summary>
        public bool XKoristimContextMenu
        {
            get { return xKoristimContextMenu; }
            set { xKoristimContextMenu = value; }
        }

        /// <summary>
        /// Za [!!RUN TIME]  -od OWNER objekta
        ///  u OWNERU:: koriti se dgv.RowsCount()
        /// </summary>
        public int DGV_OWNER_ROWS_COUNT
        {
            get
            {
                int rowsCount = 0;
                // Reading through a null DGV_OWNER throws, and the empty catch turns that into a
                // count of 0, for example before any Opening has run or after the menu was opened
                // from a control that is not a grid.
                try { rowsCount = DGV_OWNER.Rows.Count; }
                catch { }
                return rowsCount;
            }
        }

        /// <summary>
        /// Za [!!RUN TIME]  - u OWNER objektu
        /// u OWNERU:: uzima se ime grida kada se poziva context meni; /// koristi se pri exportu...
        /// </summary>
        public string DGV_OWNER_NAME
        {
            get
            {
                string dgvName = "";
                // Same pattern as the row count: with no grid set the exception is swallowed and
                // the name keeps its initial value.
                try { dgvName = DGV_OWNER.Name; }
                catch { }
                return dgvName;
            }
        }

        #endregion

        /// <summary>
        /// Zbog studija
        /// </summary>
        public void BeginInit()
        {
          
        }
        /// <summary>
        /// Svi parenti su setovane forme
        /// </summary>
        public BaznaFormaApstract XOwnerForm
        {
            get
            {
                return _parentForm;
            }

            set
            {
                // The form is stored before its Shown event is hooked, so parent_Shown can read
                // XOwnerForm when it fires.
                _parentForm = value;
                SetParentForm(value);
            }
        }
        /// <summary>
        /// Setuje se parent forma info iz dizajn-a (za context menu)
        /// </summary>
        /// <param name="parent"></param>
        private void SetParentForm(BaznaFormaApstract parent)
        {
            // A null form is only stored; no Shown handler is attached, so parent_Shown never runs
            // for it.
            if (parent != null)
            {
                // At design time the form is never really shown, so nothing is hooked.
                if (!IsInDesignMode)
                {
                    // Removing the handler before adding it keeps exactly one subscription when
                    // the setter runs several times with the same form, so the grids are not wired
                    // twice on one Shown.
                    parent.Shown -= parent_Shown;
                    parent.Shown += parent_Shown;
                }
            } 
        }


        #region Obrada handler-a: EVENT: FORMA je prikazana-start gridLayout-a - i trazi se cela Hijerarhija 
        //***********
        /// <summary>
        /// Block za hidraciju - layouta, kada je forma prikazana; kod runtime poziva se: LoadGridLayout
        /// </summary>
        private void parent_Shown(object sender, EventArgs e)
        {

           System.ComponentModel.Component layoutComponent;


           
           IEnumerable<DataGridView> agvs;

          

            // Grids are wired only at runtime and only when the form opts in through
            // KoristimLayoutDGV_Helper; otherwise this handler attaches the menu to no grid.
            if (!IsInDesignMode)
            {
                if (XOwnerForm.KoristimLayoutDGV_Helper)
                {
                    try
                    {
                        // Looks up a ZenlaRix_LayoutHelper field on the form by reflection. A null
                        // result leaves FORM_OWNER_LAYOUT null, which makes Opening hide the "LO"
                        // item and makes ShowPickerColumnsList do nothing.
                        layoutComponent = GetComponents(XOwnerForm);
                        if (layoutComponent != null)
                        {
                            if (layoutComponent is BibliotekaKlasa.ZenlaRix_LayoutHelper)
                            {
                                FORM_OWNER_LAYOUT = layoutComponent as BibliotekaKlasa.ZenlaRix_LayoutHelper;
                            }
                        }
                    }
                    catch { }

                    //   hvataj se svih datagrida u hijerarhiji, 
                    //   setuj context menu sa mergom na opening eventu
                    try
                    {
                        // OfType narrows the returned controls to DataGridView instances. A
                        // failure during lookup or wiring is swallowed, and grids already
                        // processed stay wired.
                        agvs= XOwnerForm.ZenlaRix_GetAll_I(typeof(DataGridView)).OfType<DataGridView>();
                        // Select is used only for its side effect on each grid; ToList forces the
                        // lazy sequence to run, and without it no grid would be touched.
                        agvs.Select(c =>
                        {
                            // A grid with no menu gets this component directly. A grid that
                            // already has its own strip keeps that strip, and GetMergedMenu adds
                            // this menu's items into it and returns the same strip.
                            c.ContextMenuStrip = c.ContextMenuStrip == null ? this : GetMergedMenu(c.ContextMenuStrip, this, c); return c;
                        }).ToList();

                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Strips that have already received the merged items, so that several grids sharing one
        /// existing strip do not get the items merged in again.
        /// </summary>
        private readonly List<ContextMenuStrip> mergedStrips = new List<ContextMenuStrip>();
        private ContextMenuStrip GetMergedMenu(ContextMenuStrip parent, ContextMenuStrip child, DataGridView dgv)
        {
            // A strip seen before is returned unchanged, so a strip shared by two grids ends up
            // with one set of items and one pair of handlers, not duplicates.
            if (mergedStrips.Contains(parent))
                return parent;
            mergedStrips.Add(parent);
            // A ToolStripItem can belong to only one strip, and this instance's items may already
            // be shown on grids without their own menu, so a fresh strip is built and filled here
            // instead.
            BibliotekaKlasa.ZenlaRix_ContextStripMenuBase merged = new BibliotekaKlasa.ZenlaRix_ContextStripMenuBase();
            SetContextMenu(merged);
            // ToolStripManager.Merge moves the items from merged, the source, into parent, the
            // target.
            bool ok = ToolStripManager.Merge(merged, parent);
            // The target strip needs these handlers on itself: its Opening must set DGV_OWNER, and
            // clicks on the merged items must reach the same dispatch.
            parent.Opening += ZenlaRix_DGV_ContextMenu_Opening;
            parent.ItemClicked += ZenlaRix_DGV_ContextMenu_ItemClicked;
            dgv.ContextMenuStripChanged += DGV_OWNER_ContextMenuStripChanged;
            return parent;
        }


        /// <summary>
        /// Runs after the designer has set the properties. At design time it tries to recover the
        /// owner form from the designer host; at runtime it fills this strip with items.
        /// </summary>
        public void EndInit()
        {
            try
            {
                // Runs only when XOwnerForm was never assigned. The fallback writes the field
                // directly, so the setter's Shown subscription is not made here.
                if (_parentForm == null)
                {
                    if (this.Site != null)
                    {
                        IDesignerHost host = this.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
                        if (host != null)
                        {
                            // The host's root component is the form being designed; it is taken
                            // only if it derives from BaznaFormaApstract.
                            if (host.RootComponent is BaznaFormaApstract)
                                _parentForm = (BaznaFormaApstract)host.RootComponent;
                        }
                    }

                }
            }
            catch
            { }
            finally
            {
                // Placed in finally so the runtime items are built even if the designer-host
                // lookup throws.
                if (!IsInDesignMode)
                {
                    SetContextMenu(this);
                }
            }

        }
      
        #endregion
        /// <summary>
        /// Kada se desi vec ContextMenuStrip="cm" - onda samo za to vazi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGV_OWNER_ContextMenuStripChanged(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// DesignMode is false inside constructors and in some nested designer cases; also checking
        /// LicenseManager.UsageMode catches those design-time cases as well.
        /// </summary>
        protected bool IsInDesignMode
        {
            get
            {
                return DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            }
        }
        /// <summary>
        /// Postavljanje samog context menija sa svim szvsodnim itemima
        /// </summary>
        /// <param name="contextMenu"></param>
        /// 
        private void SetContextMenu(BibliotekaKlasa.ZenlaRix_ContextStripMenuBase contextMenu)
        {

            // Builds the whole item list into the given strip; it is called for this instance from
            // EndInit and for each fresh strip from GetMergedMenu. Every call appends items and
            // subscribes handlers again, so each strip must be filled only once.
            if (!IsInDesignMode)
            {
                

                contextMenu.Items.Add(new ToolStripSeparator());

                //  Copy na clipbord podmenu
               


                BibliotekaKlasa.ZenlaRix_ContextStripMenuHeaderBase cmhExport = new BibliotekaKlasa.ZenlaRix_ContextStripMenuHeaderBase(1085);

                contextMenu.Items.Add(cmhExport);
               
                contextMenu.Items.Add(new ToolStripSeparator());

                //Column picker podmenu

                BibliotekaKlasa.ZenlaRix_CustomPodatak customPodatak = new BibliotekaKlasa.ZenlaRix_CustomPodatak();
                // The ID serves as the lexeme key for the caption and as the dispatch key in
                // ItemClicked; 16640 has no case there, so clicking the submenu parent itself does
                // nothing.
                customPodatak.ID = 16640;
                customPodatak.Naziv = GetTextLekseme(customPodatak.ID);
                BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase cmiColumnPicker = new BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase(customPodatak);

                //*****************************************************
                // copy celije
                customPodatak = new BibliotekaKlasa.ZenlaRix_CustomPodatak() { ID = 17286, Sifra = "17286", Naziv = BazneFunkcije.bfMojCaption("17286") };
                // Each copy entry's ID matches a case in ItemClicked: 17286 for the cell, 17541
                // for the column, 17285 for the row and 17284 for the whole grid.
                cmiColumnPicker.DropDown.Items.Add(new BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase(customPodatak));
                //*****************************************************
                // copy kolone
                customPodatak = new BibliotekaKlasa.ZenlaRix_CustomPodatak() { ID = 17541, Sifra = "17541", Naziv = BazneFunkcije.bfMojCaption("17541") };
                cmiColumnPicker.DropDown.Items.Add(new BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase(customPodatak));
                //*****************************************************
                // copy reda
                customPodatak = new BibliotekaKlasa.ZenlaRix_CustomPodatak() { ID = 17285, Sifra = "17285", Naziv = BazneFunkcije.bfMojCaption("17285") };
                cmiColumnPicker.DropDown.Items.Add(new BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase(customPodatak));
                //*****************************************************
                // copy celog Grida
                customPodatak = new BibliotekaKlasa.ZenlaRix_CustomPodatak() { ID = 17284, Sifra = "17284", Naziv = BazneFunkcije.bfMojCaption("17284") };
                cmiColumnPicker.DropDown.Items.Add(new BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase(customPodatak));
                //*****************************************************
                cmiColumnPicker.DropDown.ItemClicked += ZenlaRix_DGV_ContextMenu_ItemClicked;
                // Clicks on the four copy entries are raised on the submenu's DropDown, not on the
                // top strip, which is why the DropDown gets its own ItemClicked subscription just
                // before this line.
                contextMenu.Items.Add(cmiColumnPicker);
                //*******************
                customPodatak = new BibliotekaKlasa.ZenlaRix_CustomPodatak();
                customPodatak.ID = 16937;
                customPodatak.Naziv = GetTextLekseme(customPodatak.ID);
                BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase cmiLayout = new BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase(customPodatak);
                // Opening finds this item through the "LO" tag and hides it when the form has no
                // layout helper; ID 16937 routes its clicks to ShowPickerColumnsList.
                cmiLayout.Tag = "LO";
                contextMenu.Items.Add(cmiLayout);

                contextMenu.Items.Add(new ToolStripSeparator());

                BibliotekaKlasa.ZenlaRix_ContextStripMenuHeaderBase cmhExportFormat = new BibliotekaKlasa.ZenlaRix_ContextStripMenuHeaderBase(2066);

                contextMenu.Items.Add(cmhExportFormat);

                contextMenu.Items.Add(new ToolStripSeparator());

                // excell 
                customPodatak = new BibliotekaKlasa.ZenlaRix_CustomPodatak();
                customPodatak.ID = 16643;
                customPodatak.Naziv = GetTextLekseme(customPodatak.ID);
                contextMenu.Items.Add(new BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase(customPodatak));
                customPodatak = new BibliotekaKlasa.ZenlaRix_CustomPodatak();
                // 166431 is not a lexeme id. The caption reuses the Excel entry's text 16643 with
                // a suffix, and the ID only selects ExportToExcelRaw in ItemClicked.
                customPodatak.ID = 166431;
                customPodatak.Naziv = GetTextLekseme(16643) + "-RAW";
                BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase cmiExcellRaw = new BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase(customPodatak);
                contextMenu.Items.Add(cmiExcellRaw);

                //****************************
                //   TExt
                customPodatak = new BibliotekaKlasa.ZenlaRix_CustomPodatak();
                customPodatak.ID = 16641;
                customPodatak.Naziv = GetTextLekseme(customPodatak.ID);
                BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase cmiTXT = new BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase(customPodatak);
                contextMenu.Items.Add(cmiTXT);

                //*************************************
                //   CSV
                customPodatak = new BibliotekaKlasa.ZenlaRix_CustomPodatak();
                customPodatak.ID = 16642;
                customPodatak.Naziv = GetTextLekseme(customPodatak.ID);
                BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase cmiCSV = new BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase(customPodatak);
                contextMenu.Items.Add(cmiCSV);

                //*************************************
                //xml
                customPodatak = new BibliotekaKlasa.ZenlaRix_CustomPodatak();
                customPodatak.ID = 16644;
                customPodatak.Naziv = GetTextLekseme(customPodatak.ID);
                BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase cmiXML = new BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase(customPodatak);
                contextMenu.Items.Add(cmiXML);

                // handler za dio iz menua

                contextMenu.ItemClicked += ZenlaRix_DGV_ContextMenu_ItemClicked;

                // opening handler - za dio iz menua

                contextMenu.Opening += ZenlaRix_DGV_ContextMenu_Opening;

                
            }

        }
        /// <summary>
        /// Za meni:Ovo je samo handler - 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZenlaRix_DGV_ContextMenu_Opening(object sender, CancelEventArgs e)
        {
            // Runs each time a strip carrying these items opens and decides which grid the
            // following click acts on. Any exception is swallowed, and the menu still opens.
            try
            {
                // sender is whichever strip opened, either this instance or a merged target;
                // SourceControl is the control that was right-clicked.
                ContextMenuStrip cm = sender as ContextMenuStrip;
                DataGridView dgv = cm.SourceControl as DataGridView;
                if (dgv != null)
                {                   
                    // Control.MousePosition is in screen coordinates; converting it to the grid's
                    // client coordinates lets HitTest tell which part of the grid is under the
                    // mouse.
                    Point tackaDGV = dgv.PointToClient(Control.MousePosition);//uzmi poziciju miša u odnosu na dgv
                    DataGridView.HitTestInfo grid = dgv.HitTest(tackaDGV.X, tackaDGV.Y);
                    // A right-click on a column or row header cancels the opening, so the menu
                    // appears only over cells or empty grid area, and DGV_OWNER keeps its previous
                    // value.
                    if (grid.Type == DataGridViewHitTestType.ColumnHeader || grid.Type == DataGridViewHitTestType.RowHeader)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Shared state: every copy and export handler reads DGV_OWNER, which is set
                    // here just before the user can click an item.
                    DGV_OWNER = dgv;

                }
                else
                {
                    // When the menu was opened from a control that is not a grid, every action
                    // afterwards shows the "not set" message instead of acting.
                    DGV_OWNER = null;
                }

                // Scans this instance's own Items for the "LO" tag and hides the match when
                // reflection found no layout helper.
                if (FORM_OWNER_LAYOUT == null)
                {
                    foreach (ToolStripItem tsi in this.Items)
                    {
                        if (tsi.Tag != null && tsi.Tag.Equals("LO"))
                            tsi.Visible = false;
                    }
                }
              
            }
            catch
            { }
        }
        /// <summary>
        /// .. Za meni: Handler za kopiranje, export i postavke izgleda
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZenlaRix_DGV_ContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Closes this instance before the action runs, whether the click came from this strip,
            // a merged target or the copy submenu.
            this.Close(ToolStripDropDownCloseReason.ItemClicked);
            // Only ZenlaRix_ContextStripMenuItemBase entries carry CUSTOM_PODATAK; separators and
            // other item kinds are ignored.
            if (e.ClickedItem is BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase)
            {
                // Dispatches on the ID assigned in SetContextMenu, and an ID with no case does
                // nothing. For example, the Excel-RAW entry carries 166431, so clicking it calls
                // ExportToExcelRaw.
                switch (((BibliotekaKlasa.ZenlaRix_ContextStripMenuItemBase)e.ClickedItem).CUSTOM_PODATAK.ID)
                {

                    case 17284:
                        CopyToClipboardGridContent();
                        break;

                    case 17285:
                        CopyToClipboardRow();
                        break;
                    case 17541:
                        CopyToClipboardColumn();
                        break;
                    case 17286:
                        CopyToClipboardCell();
                        break;
                    case 16643:
                        ExportToExcel();
                        break;
                    case 166431:
                        ExportToExcelRaw();
                        break;
                    case 16641:
                        ExportToTxt();
                        break;
                    case 16642:
                        ExportToCSV();
                        break;
                    case 16644:
                        ExportToXML();
                        break;
                    case 16937:
                        ShowPickerColumnsList();
                        break;
                }
            }
          
        }
        #region Export
        /// <summary>
        /// Za meni:Export u XML
        /// </summary>
        private void ExportToXML()
        {
            // Every export has the same shape: it requires a grid recorded by Opening and at least
            // one row, then hands the grid to EXPORT and selects the routine by a method-name key
            // plus an export type.
            if (DGV_OWNER != null)
            {
                if (DGV_OWNER.Rows.Count > 0)
                {
                    // EXPORT is one helper instance shared by all exports; its DGV and method name
                    // are overwritten on every call, so nothing carries over from an earlier grid.
                    EXPORT.DGV = DGV_OWNER;
                    EXPORT.ZenlaRix_ExportMethodName = "ZenlaRix_ExportXml_UNI_DGV";// key from  Method List; // 'BIBLIOTEKAKlasa-ZenlaRix_ExportHelperComponent.cs'
                    EXPORT.ZenlaRix_ExportMethod(BibliotekaKlasa.ZenlaRix_ExportType.XML);
                }
                else
                {
                    // With zero rows nothing is exported; only the message text looked up by id
                    // 3788 is shown.
                    PorukaDlg.PrikaziInfoPoruku(GetTekstPoruke(3788));
                }
            }
            else
            {
                PorukaDlg.PrikaziInfoPoruku("Data grid nije setovan");
            }

        }
        /// <summary>
        /// Za meni:Export u CSV
        /// </summary>
        private void ExportToCSV()
        {
            if (DGV_OWNER != null)
            {
                if (DGV_OWNER.Rows.Count > 0)
                {
                    EXPORT.DGV = DGV_OWNER;
                    EXPORT.ZenlaRix_ExportMethodName = "ZenlaRix_ExportCSV_UNI_DGV";//  key from  Method List; // 'BIBLIOTEKAKlasa-ZenlaRix_ExportHelperComponent.cs'
                    EXPORT.ZenlaRix_ExportMethod(BibliotekaKlasa.ZenlaRix_ExportType.CSV);
                }
                else
                {
                    PorukaDlg.PrikaziInfoPoruku(GetTekstPoruke(3788));
                }
            }
            else
            {
                PorukaDlg.PrikaziInfoPoruku("Data grid nije setovan");
            }
        }
        /// <summary>
        /// Za meni:Export u Txt
        /// </summary>
        private void ExportToTxt()
        {
            if (DGV_OWNER != null)
            {
                if (DGV_OWNER.Rows.Count > 0)
                {
                    EXPORT.DGV = DGV_OWNER;
                    EXPORT.ZenlaRix_ExportMethodName = "ZenlaRix_ExportTxT_UNI_DGV";// key from  Method List; // 'BIBLIOTEKAKlasa-ZenlaRix_ExportHelperComponent.cs'
                    EXPORT.ZenlaRix_ExportMethod(BibliotekaKlasa.ZenlaRix_ExportType.TXT);
                }
                else
                {
                    PorukaDlg.PrikaziInfoPoruku(GetTekstPoruke(3788));
                }
            }
            else
            {
                PorukaDlg.PrikaziInfoPoruku("Data grid nije setovan");
            }
        }
        /// <summary>
        /// Za meni: Export u excell
        /// </summary>
        private void ExportToExcel()
        {
            if (DGV_OWNER != null)
            {
                if (DGV_OWNER.Rows.Count > 0)
                {
                    EXPORT.DGV = DGV_OWNER;
                    EXPORT.ZenlaRix_ExportMethodName = "ZenlaRix_ExportExcel_UNI_DGV"; // key from  Method List; // 'BIBLIOTEKAKlasa-ZenlaRix_ExportHelperComponent.cs'
                    // Excel and Excel-RAW both pass ZenlaRix_ExportType.XLS; only the method-name
                    // key differs between them.
                    EXPORT.ZenlaRix_ExportMethod(BibliotekaKlasa.ZenlaRix_ExportType.XLS);
                }
                else
                {
                    PorukaDlg.PrikaziInfoPoruku(GetTekstPoruke(3788));
                }
            }
            else
            {
                PorukaDlg.PrikaziInfoPoruku("Data grid nije setovan");
            }
        }
        /// <summary>
        /// Za meni: Export u excell - RAW
        /// </summary>
        private void ExportToExcelRaw()
        {
            if (DGV_OWNER != null)
            {
                if (DGV_OWNER.Rows.Count > 0)
                {
                    EXPORT.DGV = DGV_OWNER;
                    EXPORT.ZenlaRix_ExportMethodName = "ZenlaRix_ExportExcel_UNI_DGV_RAW"; // key from  Method List; // 'BIBLIOTEKAKlasa-ZenlaRix_ExportHelperComponent.cs'
                    // Same XLS type as ExportToExcel, with the RAW method-name key.
                    EXPORT.ZenlaRix_ExportMethod(BibliotekaKlasa.ZenlaRix_ExportType.XLS);
                }
                else
                {
                    PorukaDlg.PrikaziInfoPoruku(GetTekstPoruke(3788));
                }
            }
            else
            {
                PorukaDlg.PrikaziInfoPoruku("Data grid nije setovan");
            }
        }
        #endregion
        #region Copy na Clipbord
        private void CopyToClipboard()
        {
            // Selects every cell and copies it. MultiSelect is then forced off whatever its
            // earlier value was, and the selection moves to row 0, column 0.
            if (DGV_OWNER != null)
            {
                if (DGV_OWNER.Rows.Count > 0)
                {
                    try
                    {
                        DGV_OWNER.MultiSelect = true;
                        DGV_OWNER.SelectAll();
                        Clipboard.SetDataObject(DGV_OWNER.GetClipboardContent());
                        DGV_OWNER.MultiSelect = false;
                        try
                        {
                            DGV_OWNER.ZenlaRix_SetSpecificRow(0, 0);
                        }
                        catch
                        { }
                    }
                    catch
                    {

                    }
                }
                else
                {
                    PorukaDlg.PrikaziInfoPoruku(GetTekstPoruke(138));
                }
            }
            else
            {
                PorukaDlg.PrikaziInfoPoruku("Data grid nije setovan");
            }
        }

        /// <summary>
        /// Za meni:Copy cijeli GridView
        /// </summary>
        private void CopyToClipboardGridContent()
        {
            if (DGV_OWNER != null)
            {
                if (DGV_OWNER.Rows.Count > 0)
                {
                    try
                    {
                        // The indices default to 0, so when the grid has no current cell and
                        // reading it throws, the selection afterwards moves to the first row and
                        // column.
                        int selectedRowIndex = 0;
                        int selectedColumnIndex = 0;
                        try
                        {
                            selectedRowIndex = DGV_OWNER.CurrentCell.RowIndex;
                            selectedColumnIndex = DGV_OWNER.CurrentCell.ColumnIndex;
                        }
                        catch
                        { }
                        // With MultiSelect false, SelectAll selects nothing. The grid's own
                        // MultiSelect setting is restored afterwards.
                        bool oldMultiSelect = DGV_OWNER.MultiSelect;
                        DGV_OWNER.MultiSelect = true;
                        DGV_OWNER.SelectAll();
                        // GetClipboardContent returns the selected cells, which after SelectAll
                        // means every cell of the grid.
                        Clipboard.SetDataObject(DGV_OWNER.GetClipboardContent());
                        DGV_OWNER.MultiSelect = oldMultiSelect;
                        // vrati markirani element na kome je dugme miša kliknuto tako da ostane markiran
                        try
                        {
                            DGV_OWNER.ZenlaRix_SetSpecificRow(selectedRowIndex, selectedColumnIndex);
                        }
                        catch
                        { }
                    }
                    catch
                    {

                    }
                }
                else
                {
                    PorukaDlg.PrikaziInfoPoruku(GetTekstPoruke(138));
                }
            }
            else
            {
                PorukaDlg.PrikaziInfoPoruku("Data grid nije setovan");
            }
        }

        /// <summary>
        /// Za meni: Copy  celije
        /// </summary>
        private void CopyToClipboardCell()
        {
            if (DGV_OWNER != null)
            {
                if (DGV_OWNER.Rows.Count > 0)
                {
                    try
                    {
                        // With no current cell, or a null Value, the call throws and the catch
                        // leaves the clipboard unchanged. The false argument means the text is not
                        // kept on the clipboard after the application exits.
                        Clipboard.SetDataObject(DGV_OWNER.CurrentCell.Value.ToString(), false);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    PorukaDlg.PrikaziInfoPoruku(GetTekstPoruke(138));
                }
            }
            else
            {
                PorukaDlg.PrikaziInfoPoruku("Data grid nije setovan");
            }

        }
        /// <summary>
        /// Za meni:  Copy reda
        /// </summary>
        private void CopyToClipboardRow()
        {
            if (DGV_OWNER != null)
            {
                if (DGV_OWNER.Rows.Count > 0)
                {
                    try
                    {
                        // označiti specificni datagridview row
                        DGV_OWNER.ZenlaRix_SetSpecificRow(DGV_OWNER.CurrentCell.RowIndex, DGV_OWNER.CurrentCell.ColumnIndex);
                        //
                        //  posalji na clipbord taj markirani dgv row
                        //
                        if (DGV_OWNER.SelectedRows != null)
                        {
                            // GetClipboardContent copies whatever cells are selected. The copy is
                            // made only when at least one whole row ends up selected; otherwise
                            // nothing is placed on the clipboard.
                            if (DGV_OWNER.SelectedRows.Count > 0)
                            {
                                Clipboard.SetDataObject(DGV_OWNER.GetClipboardContent(), false);
                            }
                        }
                    }
                    catch
                    { }

                }
                else
                {
                    PorukaDlg.PrikaziInfoPoruku(GetTekstPoruke(138));
                }
            }
            else
            {
                PorukaDlg.PrikaziInfoPoruku("Data grid nije setovan");
            }
        }
        /// <summary>
        /// Za meni: Copy kolone
        /// </summary>
        private void CopyToClipboardColumn()
        {
            if (DGV_OWNER != null)
            {
                if (DGV_OWNER.Rows.Count > 0)
                {
                    try
                    {
                        // The current cell is saved here so it can be put back at the end, after
                        // the selection mode and column selection have been changed.
                        DataGridViewCell currentCell = DGV_OWNER.CurrentCell;
                        int columnIndex = DGV_OWNER.CurrentCell.OwningColumn.Index;
                        DataGridViewSelectionMode oldSelectionMode = DGV_OWNER.SelectionMode;
                        List<DataGridViewColumnSortMode> oldColumnModes = new List<DataGridViewColumnSortMode>();
                        // WinForms refuses FullColumnSelect while any column uses Automatic sort
                        // mode, so every column is first made NotSortable, with its old mode saved
                        // in column order.
                        foreach (DataGridViewColumn column in DGV_OWNER.Columns)
                        {
                            oldColumnModes.Add(column.SortMode);
                            column.SortMode = DataGridViewColumnSortMode.NotSortable;
                            column.Selected = false;
                        }
                        // Only the right-clicked column is selected now; for example, a current
                        // cell in column 2 selects every cell of column 2.
                        DGV_OWNER.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
                        DGV_OWNER.Columns[columnIndex].Selected = true;
                        // If no cell ended up selected, nothing is copied, but the grid state
                        // below is still restored.
                        if (DGV_OWNER.GetCellCount(DataGridViewElementStates.Selected) > 0)
                        {
                            try
                            {
                                // Clipboard raises ExternalException when it cannot be opened. The
                                // copy is then skipped, but the restore steps below still run.
                                Clipboard.SetDataObject(DGV_OWNER.GetClipboardContent());
                            }
                            catch (System.Runtime.InteropServices.ExternalException)
                            {
                                
                            }
                                   
                        }
                        // The selection mode is restored before the sort modes, because putting
                        // Automatic back while FullColumnSelect is still active would throw.
                        DGV_OWNER.SelectionMode = oldSelectionMode;
                        foreach (DataGridViewColumn column in DGV_OWNER.Columns)
                        {
                            // The saved modes were added in Columns enumeration order, which is
                            // index order, so column.Index finds each column's own saved value.
                            column.SortMode = oldColumnModes[column.Index];
                            column.Selected = false;
                        }
                        // Reassigning the saved cell puts the current position back where it was
                        // before the column copy.
                        DGV_OWNER.CurrentCell = currentCell;
                    }
                    catch
                    { }

                }
                else
                {
                    PorukaDlg.PrikaziInfoPoruku(GetTekstPoruke(138));
                }
            }
            else
            {
                PorukaDlg.PrikaziInfoPoruku("Data grid nije setovan");
            }
        }
        #endregion

        #region Column picker
        /// <summary>
        /// za meni: postavke izgleda: sirina kolona, redosljed, alignment, formatiranja  i dr
        /// </summary>
        private void ShowPickerColumnsList()
        {
            try
            {
                // With no layout helper, FORM_OWNER_LAYOUT is null, the exception is swallowed and
                // no dialog appears; DGV_INDEX is taken from the helper itself.
                FORM_OWNER_LAYOUT.ZenlaRix_ShowPickerList(DGV_OWNER, FORM_OWNER_LAYOUT.DGV_INDEX);
            }
            catch { }
           
        }
        /// <summary>
        /// Lex za meni
        /// </summary>
        /// <param name="idLex"></param>
        /// <returns></returns>
        private string GetTextLekseme(int idLex)
        {
            // The id is passed as a string, so 16643 becomes "16643" for the caption lookup.
            return BazneFunkcije.bfMojCaption(idLex.ToString());

        }
        /// <summary>
        /// Poruka za upozorenje da nema podataka
        /// </summary>
        /// <param name="idPoruke"></param>
        /// <returns></returns>
        private string GetTekstPoruke(int idPoruke)
        {
            // Same string conversion, but the lookup goes to message texts instead of captions.
            return BazneFunkcije.dajTextPoruke(idPoruke.ToString());
        }
        #endregion

         /// <summary>
         /// Finds a layout helper held in an instance field of the runtime type of c, public or
         /// not. Private fields declared only in base classes are not returned by GetFields with
         /// these flags.
         /// </summary>
         public System.ComponentModel.Component GetComponents(Control c)
         {
             System.ComponentModel.Component test=null;
                
             try
             {
                 IEnumerable<System.ComponentModel.Component> drugi = Enumerable.Empty<Component>();

                 // Reads fields whose type is ZenlaRix_LayoutHelper or derives from it; OfType
                 // drops null values, so a field that was never assigned is skipped.
                 drugi = c.GetType()
                           .GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                           .Where(f => typeof(BibliotekaKlasa.ZenlaRix_LayoutHelper).IsAssignableFrom(f.FieldType))
                           .Select(f => f.GetValue(c))
                           .OfType<System.ComponentModel.Component>();

                 // First throws when no field qualifies, and the catch then leaves test null,
                 // which parent_Shown treats as having no helper. If there are two helper fields,
                 // the one reflection lists first is used.
                 test = drugi.First();
             }
             catch { }
             return test;
         }
        




    }
}
