/*
 * Extends DataGridView controls at design time with two properties: one turns on header-driven
 * sorting and filtering, the other sets a master-detail mode. Per-grid state lives in a static
 * dictionary that every instance of the component shares. Enabling a grid stores its state, hooks
 * the grid's data-source, header-click, sort and visibility events, and subscribes the component
 * to two static events. Through those events other code either asks for filters to be reapplied or
 * hands over master-detail settings. A right click on a bound header builds or finds that column's
 * filter state and opens a popup form, created by type name through a factory. A left click marks
 * the state so that the next data-source change reapplies filters instead of clearing them, and
 * filtered headers are painted with an icon.
 */
using Albeno.Windows.Controls.GalromexDialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using static BibliotekaKlasa.ZenlaRix_DGV_Sort_Filter_Component;

namespace BibliotekaKlasa
{

    [System.ComponentModel.ProvideProperty("XEnableDGVFilter", typeof(DataGridView))]
    [System.ComponentModel.ProvideProperty("XIsMasterDetailMode", typeof(DataGridView))]
    public class ZenlaRix_DGV_Sort_Filter_Component : Component, IExtenderProvider
    {
        /// <summary>
        /// Static and keyed by grid instance, so every component instance sees the same map. A grid
        /// counts as enabled exactly when it has an entry here, and every handler below looks its
        /// state up through this map.
        /// </summary>
        private static Dictionary<DataGridView, ZenlaRix_DGV_State> _gridMappings = new Dictionary<DataGridView, ZenlaRix_DGV_State>();
        /// <summary>
        /// Reentrancy guard held while filters are applied. OnGridSorted ignores sorts raised
        /// during an apply, and a nested StaticRowFilterChanged is dropped instead of starting a
        /// second apply.
        /// </summary>
        private bool _isUpdating = false;
        /// <summary>
        /// Backing delegates for the two static events. This component's handlers are added when a
        /// grid is enabled and removed once the map becomes empty.
        /// </summary>
        private static RowFilterChangedEventHandler _staticRowFilterChanged;
        private static MasterDetailInitializeEventHandler _masterDetailInitialize;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Loaded from resources in both constructors and drawn by PaintHeaderIcon on filtered
        /// headers.
        /// </summary>
        private System.Drawing.Image _filterImage; // Image for the filter icon

        /// <summary>
        /// Win32 imports used only by IsCalendarActive to read the class name of the foreground
        /// window.
        /// </summary>
        [DllImport("user32.dll")] private static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll", CharSet = CharSet.Auto)] private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        public delegate void RowFilterChangedEventHandler(object sender, EventArgs e);

        public static event RowFilterChangedEventHandler StaticRowFilterChanged
        {
            // Synchronized custom accessors serialize subscribe and unsubscribe calls, so callers
            // on different threads don't overwrite each other's delegate combinations.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _staticRowFilterChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _staticRowFilterChanged -= value; }
        }

        /// <summary>
        /// Passes the grid as sender so the handler can find its state. It does nothing when no
        /// handler is attached.
        /// </summary>
        public static void OnStaticRowFilterChanged(DataGridView dgv)
        {
            if (_staticRowFilterChanged != null)
            {
                _staticRowFilterChanged(dgv, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The arguments carry detail and aggregate column lists, which end up in
        /// ZenlaRix_DGV_State.MD_ARGS for the sending grid.
        /// </summary>
        public delegate void MasterDetailInitializeEventHandler(object sender, ZenlaRix_DatagridViewExtensions.ZenlaRix_MasterDetailInitializeEventArgs e);
        public static event MasterDetailInitializeEventHandler MasterDetailInitialize
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _masterDetailInitialize += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _masterDetailInitialize -= value; }
        }


        /// <summary>
        /// Raise this with the target grid as sender. The component stores e on that grid's state
        /// only if the grid is currently enabled; otherwise the arguments are dropped.
        /// </summary>
        public static void OnMasterDetailInitialize(DataGridView dgv, ZenlaRix_DatagridViewExtensions.ZenlaRix_MasterDetailInitializeEventArgs e)
        {
            if (_masterDetailInitialize != null)
            {
                _masterDetailInitialize(dgv, e);
            }
        }
        /// <summary>
        /// Compares the foreground window's class name with "#32768". The popup's Deactivate check
        /// uses this to keep the form open while that window is in front. A zero handle yields
        /// false without calling GetClassName.
        /// </summary>
        private bool IsCalendarActive()
        {
            IntPtr hwnd = GetForegroundWindow(); if (hwnd == IntPtr.Zero) return false;
            StringBuilder cls = new StringBuilder(256); GetClassName(hwnd, cls, cls.Capacity);
            return cls.ToString() == "#32768";
        }
        /// <summary>
        /// Hidden from the property grid but public, so outside code can read or hold the same
        /// guard that StaticRowFilterChanged and OnGridSorted honour.
        /// </summary>
        [System.ComponentModel.Browsable(false), Category("Albeno")]
        public bool IsUpdating
        {
            get { return _isUpdating; }
            set { _isUpdating = value; }
        }

        /// <summary>
        /// Both constructors load the filter icon after InitializeComponent. The container overload
        /// also registers the component, so the container disposes it with the form.
        /// </summary>
        public ZenlaRix_DGV_Sort_Filter_Component()
        {
            InitializeComponent();
            _filterImage = BibliotekaKlasa.Properties.Resources.AspFilterWhite;
        }

        public ZenlaRix_DGV_Sort_Filter_Component(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            _filterImage = BibliotekaKlasa.Properties.Resources.AspFilterWhite;
        }

        #region extender functions
        /// <summary>
        /// The designer offers the two X properties only on DataGridView instances.
        /// </summary>
        public bool CanExtend(object extendee)
        {
            return extendee is DataGridView;
        }

        /// <summary>
        /// The enabled flag is not stored anywhere; it is derived from whether the grid has an
        /// entry in the shared map.
        /// </summary>
        [System.ComponentModel.Description("Omogucava filtriranje po kolonama grida na kome je porperty postavljen na vrednost true")]
        [System.ComponentModel.DisplayName("XEnableDGVFilter")]
        [System.ComponentModel.Category("Albeno")]
        public bool GetXEnableDGVFilter(DataGridView dgv)
        {
            return _gridMappings.ContainsKey(dgv);
        }
        /// <summary>
        /// A grid that is already enabled is left untouched, so repeated true sets do nothing. On
        /// first enable a fresh state is created and the grid events are hooked. The
        /// remove-then-add on Disposed and on both static events keeps one subscription of this
        /// component's handlers, even though every further grid passes through the same code.
        /// Disabling discards the grid's state, including all column filters.
        /// </summary>
        public void SetXEnableDGVFilter(DataGridView dgv, bool value)
        {
            if (value)
            {
                if (!_gridMappings.ContainsKey(dgv))
                {
                    ZenlaRix_DGV_State newState = new ZenlaRix_DGV_State();
                    _gridMappings.Add(dgv, newState);

                    AttachEvents(dgv);

                    dgv.Disposed -= OnDgvDisposed;
                    dgv.Disposed += OnDgvDisposed;

                    _staticRowFilterChanged -= ZenlaRix_DGV_Sort_Filter_Component_StaticRowFilterChanged;
                    _staticRowFilterChanged += ZenlaRix_DGV_Sort_Filter_Component_StaticRowFilterChanged;

                    _masterDetailInitialize -= ZenlaRix_DGV_Sort_Filter_Component_MasterDetailInitialize;
                    _masterDetailInitialize += ZenlaRix_DGV_Sort_Filter_Component_MasterDetailInitialize;

                }
            }
            else
            {
                if (_gridMappings.ContainsKey(dgv))
                {
                    // Disposal and grid event hooks, CellPainting included, are removed before the
                    // state goes, so the grid no longer calls into this component.
                    dgv.Disposed -= OnDgvDisposed;
                    DetachEvents(dgv);

                    _gridMappings.Remove(dgv);
                    // The shared static handlers go only with the last enabled grid.
                    if (_gridMappings.Count == 0)
                    {
                        _staticRowFilterChanged -= ZenlaRix_DGV_Sort_Filter_Component_StaticRowFilterChanged;
                        _masterDetailInitialize -= ZenlaRix_DGV_Sort_Filter_Component_MasterDetailInitialize;
                    }
                }
            }
        }

        /// <summary>
        /// Mode is kept in the grid's state, so it reads false for a grid that isn't enabled. A
        /// value set before the grid is enabled is not kept; enable the filter first for this
        /// setting to take effect.
        /// </summary>
        [System.ComponentModel.Description("Omogucava Master-detail sortiranje i filtrianje grida na kome je porperty postavljen na vrednost true")]
        [System.ComponentModel.DisplayName("XIsMasterDetailMode")]
        [System.ComponentModel.Category("Albeno")]
        public bool GetXIsMasterDetailMode(DataGridView dgv)
        {
            ZenlaRix_DGV_State state = GetGridState(dgv);
            return state?.IsMasterDetailMode ?? false;
        }

        public void SetXIsMasterDetailMode(DataGridView dgv, bool value)
        {
            ZenlaRix_DGV_State state = GetGridState(dgv);
            if (state != null)
            {
                state.IsMasterDetailMode = value;
            }
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// Mirrors disabling when an enabled grid is disposed. Without it the shared static map
        /// would keep holding the disposed grid and its state.
        /// </summary>
        private void OnDgvDisposed(object sender, EventArgs e)
        {
            
            DataGridView dgv = sender as DataGridView;
            if (dgv != null)
            {
                if (_gridMappings.ContainsKey(dgv))
                {
                    DetachEvents(dgv);
                    _gridMappings.Remove(dgv);
                    // As on disable, the static handlers go only with the last enabled grid.
                    if (_gridMappings.Count == 0)
                    {
                        _staticRowFilterChanged -= ZenlaRix_DGV_Sort_Filter_Component_StaticRowFilterChanged;
                        _masterDetailInitialize -= ZenlaRix_DGV_Sort_Filter_Component_MasterDetailInitialize;
                    }
                }
                // Unhooked even when the grid had no entry, so a disposed grid never keeps this
                // handler.
                dgv.Disposed -= OnDgvDisposed;
            }
        }

        /// <summary>
        /// Detaching first means calling this twice for one grid never leaves duplicate handlers.
        /// CellPainting is not added here; OnGridVisibleChanged adds it once the grid becomes
        /// visible.
        /// </summary>
        private void AttachEvents(DataGridView dgv)
        {
            DetachEvents(dgv);
            dgv.DataSourceChanged += OnDataSourceChanged;
            dgv.ColumnHeaderMouseClick += ColumnHeaderMouseClick;
            dgv.Sorted += OnGridSorted;
            dgv.VisibleChanged += OnGridVisibleChanged;
        }

        /// <summary>
        /// Also removes CellPainting, which only OnGridVisibleChanged adds. Removing a handler that
        /// was never added has no effect on a .NET event.
        /// </summary>
        private void DetachEvents(DataGridView dgv)
        {
            if (dgv == null) return;
            dgv.DataSourceChanged -= OnDataSourceChanged;
            dgv.ColumnHeaderMouseClick -= ColumnHeaderMouseClick;
            dgv.Sorted -= OnGridSorted;
            dgv.VisibleChanged -= OnGridVisibleChanged;
            dgv.CellPainting -= PaintHeaderIcon;
        }

        /// <summary>
        /// Header painting is hooked the first time the grid becomes visible. Remove-then-add keeps
        /// a single subscription across repeated show and hide, and hiding the grid leaves it
        /// hooked.
        /// </summary>
        private void OnGridVisibleChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender; if (dgv.Visible)
            {
                dgv.CellPainting -= PaintHeaderIcon; dgv.CellPainting += PaintHeaderIcon;
            }
        }
        /// <summary>
        /// Stores the master-detail arguments on the sender's state, which IsDetailColumn and
        /// IsAggregateColumn then read. Senders that are not enabled grids are ignored.
        /// </summary>
        private void ZenlaRix_DGV_Sort_Filter_Component_MasterDetailInitialize(object sender,ZenlaRix_DatagridViewExtensions.ZenlaRix_MasterDetailInitializeEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv == null) return;

            if (_gridMappings.ContainsKey(dgv))
            {
                ZenlaRix_DGV_State state = GetGridState(dgv);
                if (state == null) return;
                state.MD_ARGS = e;
            }
        }

        /// <summary>
        /// Right clicks open the filter popup, and left clicks only mark master-detail state; any
        /// other mouse button does nothing.
        /// </summary>
        private void ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            #region desni klik
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                #region desni klik
                // The top-left header cell reports a negative column index and is ignored.
                if (e.ColumnIndex < 0) return;

                DataGridView dgv = sender as DataGridView;
                if (dgv == null) return;

                #region blok filterForm koji je na indirectnoj DataSource koloni
                // A grid bound to a DataSet through DataMember is rejected with an error dialog
                // before any state is read or created.
                if (dgv.DataSource is System.Data.DataSet && !string.IsNullOrEmpty(dgv.DataMember))
                {
                    Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku("Nedozvoljen DataSource grida");
                    return;
                }
                #endregion

                ZenlaRix_DGV_State gridState = GetGridState(dgv);
                if (gridState == null) return;

                DataGridViewColumn col = dgv.Columns[e.ColumnIndex];
                // Only bound columns whose property exists in the underlying DataTable can be
                // filtered. Unbound columns, a null table or a missing column end silently.
                if (string.IsNullOrEmpty(col.DataPropertyName)) return;

                System.Data.DataTable dt = dgv.ZenlaRix_GetDataTableFromDataSource();
                if (dt == null || !dt.Columns.Contains(col.DataPropertyName)) return;

                Debug.WriteLine("----- start ColumnHeaderMouseClick -----");

                // KORAK 1: OTKRIJ TIP PROMENLJIVE
                EpDataTypes currentDataType = ZenlaRix_FilterConditionBuilder.ZenlaRix_GetDataTypeOfFilterString(dt.Columns[col.DataPropertyName].DataType, dgv, col);

                // dodatni opcioni parametri za tip data
                string dateStringValue = "";
                // Time columns get a computed string column named "ZenlaRix_ISO_" plus the property
                // name, created once per table, so that they can be filtered as text. For a column
                // "Start" this adds "ZenlaRix_ISO_Start" with the expression Convert([Start],
                // 'System.String').
                if (currentDataType == EpDataTypes.Time)
                {
                    // za Time tip se dodaje izracunata kolona sa string reprezentacijom vrednosti
                    dateStringValue = "ZenlaRix_ISO_" + col.DataPropertyName;
                    // The check keeps later clicks from adding a second column with the same name,
                    // which DataColumnCollection.Add would reject with an exception.
                    if (!dt.Columns.Contains(dateStringValue))
                    {
                        // The property name is enclosed in brackets and escaped, so names with
                        // spaces or symbols still form a valid DataColumn expression.
                        dt.Columns.Add(dateStringValue, typeof(string), $"Convert([{col.DataPropertyName.Replace("\\", "\\\\").Replace("]", "\\]")}], 'System.String')");
                    }
                }

                // KORAK 2: TRAZI, AKO NE POSTOJI KREIRAJ ZenlaRix_GridFilterState 
                ZenlaRix_GridFilterState filterState = gridState.ColumnFilters.Find(f => f.Column == col);
                // The first right click on a column creates its state, and later clicks reuse it,
                // so filter settings persist between popups. The value type is fixed at creation
                // and not rechecked. SubstringValueForDateTime becomes 10 for Date, 19 for
                // DateTime and 0 for other types. Time columns keep the field default of 10 and
                // instead get InternalColumnName.
                if (filterState == null)
                {
                    filterState = new ZenlaRix_GridFilterState { DGV = dgv, Column = col, ValueType = currentDataType };
                    if(filterState.ValueType == EpDataTypes.Date)
                    {
                        filterState.SubstringValueForDateTime = 10;
                    }
                    else if(filterState.ValueType == EpDataTypes.DateTime)
                    {
                        filterState.SubstringValueForDateTime = 19;
                    }
                    else if (filterState.ValueType == EpDataTypes.Time)
                    {
                        filterState.InternalColumnName = dateStringValue;
                    }
                    else
                        filterState.SubstringValueForDateTime = 0;

                    // Added to the grid's list, which PaintHeaderIcon, OnGridSorted and
                    // OnDataSourceChanged read.
                    gridState.ColumnFilters.Add(filterState);
                }
                // KORAK 3: PROVERI SORTING OF LAST COLUMN OR CLICKED COLUMN AVAILIBILTY
                if (dgv.SortedColumn == col)
                {
                    // Sort flags are refreshed from the grid on every open. The popup therefore
                    // shows a direction only when the grid is currently sorted by this column;
                    // otherwise both flags are false.
                    filterState.SortAsc = (dgv.SortOrder == SortOrder.Ascending);
                    filterState.SortDesc = (dgv.SortOrder == SortOrder.Descending);
                }
                else
                {
                    filterState.SortAsc = false;
                    filterState.SortDesc = false;
                }

                // KORAK 5: KREIRAJ FORMU I PRIKAŽI
                Rectangle cellRect = dgv.GetCellDisplayRectangle(e.ColumnIndex, -1, true);
                // The popup's top-left corner sits at the bottom-left of the clicked header cell,
                // converted to screen coordinates.
                Point screenPoint = dgv.PointToScreen(new Point(cellRect.Left, cellRect.Bottom));

                // The form type is looked up by assembly and full type name. The grid, column,
                // table, column state, grid state and this component are passed to it in this
                // order.
                string assemblyName = "epKontroleNew";
                string formName = "ZenlaRix_DGV_Sort_Filter_Form";
                object[] formArgs = new object[] { dgv, col, dt, filterState, gridState, this };
                string fullFormName = assemblyName.Trim() + "." + formName.Trim();

                try
                {
                    // Any failure in creating or showing the form, including a result that is not
                    // a Form, ends in the catch. The catch shows the exception message and the
                    // handler carries on.
                    Form frm = Albeno.Factory.FormFactory.KreirajFormu(assemblyName, fullFormName, formArgs) as Form;
                    frm.StartPosition = FormStartPosition.Manual;
                    frm.Location = screenPoint;

                    // The close check is posted with BeginInvoke so it runs after the current
                    // message handling. The form stays open if it is already disposed, if focus is
                    // back on it or a child, if it reports an open popup through the interface, or
                    // if IsCalendarActive returns true. A form that doesn't implement the
                    // interface counts as having no popup.
                    frm.Deactivate += (s, ev) => // KORAK 6: ZATVORI FORMU KAD IZGUBI FOKUS
                    {
                        IZenlaRix_DGV_Sort_Filter statusForm = s as IZenlaRix_DGV_Sort_Filter;
                        Form f = s as Form;
                        if (f == null) return;
                        f.BeginInvoke(new Action(() => {
                            if (f.IsDisposed) return;
                            if (f.ContainsFocus) return;
                            bool popupOpen = statusForm != null && statusForm.IsPopupOpen;
                            if (popupOpen) return;
                            if (IsCalendarActive()) return;
                            f.Close();
                        }));
                    };
                    // Shown non-modally with the grid as owner, so this handler returns while the
                    // popup stays open.
                    frm.Show(dgv);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                // KORAK 7: FINAL RETURN
                dgv.InvalidateCell(e.ColumnIndex, -1);
                // The header cell was invalidated just before this trace so it repaints and shows
                // or hides the filter icon.
                Debug.WriteLine("----- Stop ColumnHeaderMouseClick -----");
                #endregion desni klik
            }
            #endregion desni klik
            #region levi klik
            else if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                #region levi klik
                DataGridView dgv = sender as DataGridView;
                if (dgv == null) return;
                #region blok filterForm koji je na indirectnoj DataSource koloni
                if (dgv.DataSource is System.Data.DataSet && !string.IsNullOrEmpty(dgv.DataMember))
                {
                    Albeno.Windows.Controls.GalromexDialogs.PorukaDlg.PrikaziGresku("Nedozvoljen DataSource grida");
                    return;
                }
                #endregion
                ZenlaRix_DGV_State gridState = GetGridState(dgv);
                if (gridState == null) return;


                // In master-detail mode a left click sets PokrenuoSamFilterForm. The next
                // OnDataSourceChanged then reapplies filters instead of clearing them, and
                // StaticRowFilterChanged resets the flag after it applies.
                if (gridState.IsMasterDetailMode)
                {
                    gridState.PokrenuoSamFilterForm = true;
                }
                #endregion
            }
            #endregion levi klik

        }
        // iscrtava ikonu u filtriranoj koloni
        private void PaintHeaderIcon(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only header cells (row -1) of real columns are handled. Columns without a state or
            // without an active filter fall back to default painting.
            if (e.RowIndex != -1 || e.ColumnIndex < 0) return;
            DataGridView dgv = sender as DataGridView;
            if (dgv == null) return;
            List<ZenlaRix_GridFilterState> filters = GetFiltersForGrid(dgv);
            if (filters == null || filters.Count == 0) return;

            DataGridViewColumn col = dgv.Columns[e.ColumnIndex];
            ZenlaRix_GridFilterState state = filters.FirstOrDefault(f => f.Column == col);

            if (state == null || !state.HasFilter) return;

            Rectangle iconRect = new Rectangle(e.CellBounds.Left + 4, e.CellBounds.Top + 4, 10, 10);

            // The header is painted first and the icon drawn over it; e.Handled is then set so the
            // default header painting does not cover the icon.
            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            // The icon is 14 by 14 at the cell's left edge, starting 18 pixels above its bottom.
            // For a header whose bounds run from y 0 to 30, it covers y 12 to 26.
            e.Graphics.DrawImage(_filterImage, new Rectangle(e.CellBounds.Left, e.CellBounds.Bottom - 18, 14, 14));
            e.Handled = true;
        }

        /// <summary>
        /// A new data source's current filter and sort become the grid's defaults. They come from a
        /// BindingSource's Filter and Sort if present, otherwise from the table's DefaultView, and
        /// null becomes an empty string. The column filters are then either reapplied or discarded,
        /// depending on PokrenuoSamFilterForm.
        /// </summary>
        private void OnDataSourceChanged(object sender, EventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv == null) return;
            Debug.WriteLine("----- start OnDataSourceChanged -----");

            ZenlaRix_DGV_State gridState = GetGridState(dgv);
            if (gridState == null) return;

            string baseFilter = string.Empty;
            string baseSort = string.Empty;

            BindingSource bs = dgv.DataSource as BindingSource;
            if (bs != null)
            {
                baseFilter = (bs.Filter != null) ? bs.Filter : string.Empty;
                baseSort = (bs.Sort != null) ? bs.Sort : string.Empty;
            }
            else
            {
                System.Data.DataTable dt = dgv.ZenlaRix_GetDataTableFromDataSource();
                if (dt != null && dt.DefaultView != null)
                {
                    baseFilter = (dt.DefaultView.RowFilter != null) ? dt.DefaultView.RowFilter : string.Empty;
                    baseSort = (dt.DefaultView.Sort != null) ? dt.DefaultView.Sort : string.Empty;
                }
            }

            gridState.DefaultFilterString = baseFilter;
            gridState.DefaultSortString = baseSort;

            // Stops at the first column state with HasFilter set. Only an actual active filter
            // triggers reapplying; states that hold just sort flags do not.
            bool userHasFilters = false;
            if (gridState.ColumnFilters != null && gridState.ColumnFilters.Count > 0)
            {
                for (int i = 0; i < gridState.ColumnFilters.Count; i++)
                {
                    if (gridState.ColumnFilters[i].HasFilter)
                    {
                        userHasFilters = true;
                        break;
                    }
                }
            }
            // The flag is left set here; StaticRowFilterChanged clears it after its own apply.
            // With the flag set but no active filters, nothing is applied and the states are kept.
            if (gridState.PokrenuoSamFilterForm)
            {
                if (userHasFilters)
                {
                    // PRIMENI FILTER ISPRAVKU
                    if (gridState.IsMasterDetailMode)
                    {
                        ZenlaRix_FilterConditionBuilder.ApplyAllFilters_MasterDetail(dgv, gridState);
                    }
                    else
                    {
                        ZenlaRix_FilterConditionBuilder.ApplyAllFilters(dgv, gridState);
                    }
                }
                Debug.WriteLine("Reset preskočen, primenjen auto-apply: Korisnik je u formi.");
            }
            else
            {
                // Without the flag, every column state is dropped. Filters, ranges and sort flags
                // are lost, and the repaint removes all header icons.
                if (gridState.ColumnFilters != null)
                {
                    gridState.ColumnFilters.Clear();
                }
                dgv.Invalidate();
                Debug.WriteLine("----- OnDataSourceChanged -----");
            }
        }
        #endregion

        #region Method Implementations
        /// <summary>
        /// Reapplies all filters for the sending grid through the builder's master-detail or plain
        /// path. A raise that arrives while IsUpdating is set is dropped. The finally clears both
        /// PokrenuoSamFilterForm and IsUpdating even when the apply throws.
        /// </summary>
        private void ZenlaRix_DGV_Sort_Filter_Component_StaticRowFilterChanged(object sender, EventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv == null) return;

            if (_gridMappings.ContainsKey(dgv))
            {
                ZenlaRix_DGV_State gridState = GetGridState(dgv);
                if (gridState == null) return;

                if (IsUpdating) return;
                IsUpdating = true;

                try
                {
                    if (gridState.IsMasterDetailMode)
                    {
                        ZenlaRix_FilterConditionBuilder.ApplyAllFilters_MasterDetail(dgv, gridState);
                    }
                    else
                    {
                        ZenlaRix_FilterConditionBuilder.ApplyAllFilters(dgv, gridState);
                    }

                }
                finally
                {
                    gridState.PokrenuoSamFilterForm = false;
                    IsUpdating = false;
                }
            }
        }

        /// <summary>
        /// Keeps the sort flags in step with the grid by clearing them on every state and then
        /// flagging the sorted column. If the sorted column has no state yet, all flags stay
        /// cleared. It is skipped while filters are being applied and when the grid has no sorted
        /// column.
        /// </summary>
        private void OnGridSorted(object sender, EventArgs e)
        {
            if (IsUpdating) return;
            DataGridView dgv = sender as DataGridView;
            if (dgv == null || dgv.SortedColumn == null) return;

            List<ZenlaRix_GridFilterState> filters = GetFiltersForGrid(dgv);
            if (filters == null) return;

            Debug.WriteLine("----- start OnGridSorted -----");
            // Reset all flags in this grid
            foreach (ZenlaRix_GridFilterState state in filters)
            {
                state.SortAsc = false;
                state.SortDesc = false;
            }

            // Find state for sorted column and flag it
            ZenlaRix_GridFilterState activeState = filters.Find(f => f.Column == dgv.SortedColumn);
            if (activeState != null)
            {
                // At most one of the two flags is true, and both are false for SortOrder.None.
                activeState.SortAsc = (dgv.SortOrder == SortOrder.Ascending);
                activeState.SortDesc = (dgv.SortOrder == SortOrder.Descending);
            }
            Debug.WriteLine("----- OnGridSorted -----");
        }
        /// <summary>
        /// Returns the grid's live list, not a copy, so callers that add or clear entries change
        /// the grid state directly. It returns null for a grid that isn't enabled.
        /// </summary>
        public static List<ZenlaRix_GridFilterState> GetFiltersForGrid(DataGridView dgv)
        {
            ZenlaRix_DGV_State gridState = GetGridState(dgv); // prvo proveri state grida
            if (gridState != null)
            {
                return gridState.ColumnFilters; // ako je ok vrati filtere
            }
            return null;
        }

        /// <summary>
        /// The null test comes first because Dictionary throws on a null key. Callers treat a null
        /// result as "grid not enabled" and return early.
        /// </summary>
        public static ZenlaRix_DGV_State GetGridState(DataGridView dgv)
        {
            if (dgv != null && _gridMappings.ContainsKey(dgv))
            {
                return _gridMappings[dgv];
            }
            return null;
        }

        #endregion
        #region Component Disposal
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

    }
    /// <summary>
    /// Per-column filter and sort state, created on the first right click on a column and kept in
    /// the grid state's ColumnFilters. Serializable is declared, but it holds references to the
    /// grid and the column.
    /// </summary>
    [Serializable]
    public class ZenlaRix_GridFilterState
    {
        public DataGridView DGV;

        public DataGridViewColumn Column;
        /// <summary>
        /// Read by PaintHeaderIcon to draw the icon and by OnDataSourceChanged to decide whether to
        /// reapply filters.
        /// </summary>
        public bool HasFilter;
        /// <summary>
        /// Mirror the grid's sort on this column; both are false when the grid is sorted by another
        /// column or not at all.
        /// </summary>
        public bool SortAsc;
        public bool SortDesc;
        public bool AllowNull;

        // za provere tipova
        public EpDataTypes ValueType;

        // Range Data
        public object RangeFrom;
        /// <summary>
        /// Untyped range bounds. ZenlaRix_RangeHelper.IsRangeValid accepts values like these and
        /// compares them through IComparable.
        /// </summary>
        public object RangeTo;
        // Tocenje za Range checkbox na True
        private bool perzistentnoPrikazi_Range = false;
        /// <summary>
        /// Plain wrappers over private fields with no checks. The Last pair is stored separately
        /// from RangeFrom and RangeTo.
        /// </summary>
        public bool IsRangeActive 
        { 
            get { return perzistentnoPrikazi_Range; }
            set { perzistentnoPrikazi_Range = value; }
        }

        private object perzistentna_RangeFrom;
        private object perzistentna_RangeTo;
        public object LastRangeFrom 
        {
            get { return perzistentna_RangeFrom; }
            set { perzistentna_RangeFrom = value; }
        }
        public object LastRangeTo
        {
            get { return perzistentna_RangeTo; }
            set { perzistentna_RangeTo = value; }
        }

        /// <summary>
        /// For Time columns, holds the name of the computed string column added to the table, for
        /// example "ZenlaRix_ISO_Start".
        /// </summary>
        public string InternalColumnName; // Za transfer u core clasu proveru kolone datatable ili anonimnih tipova

        /// <summary>
        /// Starts as an empty list, so it is never null unless it is replaced.
        /// </summary>
        public List<object> CheckedValues = new List<object>();
      
        /// <summary>
        /// Field default is 10. The right-click path overwrites it with 10, 19 or 0, except for
        /// Time columns, which keep this default.
        /// </summary>
        public int SubstringValueForDateTime = 10;
       
     

        public bool HasTextFilter;
        public string TextValue;
        public ZenlaRix_Sort_FilterComponentTipFiltriranja TextMode;
    }

    /// <summary>
    /// Per-grid state stored in the static map. It holds the column filter list, the filter and
    /// sort strings captured from the data source, the master-detail mode and arguments, and the
    /// left-click flag.
    /// </summary>
    [Serializable]
    public class ZenlaRix_DGV_State
    {
        private List<ZenlaRix_GridFilterState> _columnFilters;
        private string _defaultFilterString;
        private string _defaultSortString;
        private bool _isMasterDetailMode;
        private string _lastUserFilterString;
        private ZenlaRix_DatagridViewExtensions.ZenlaRix_MasterDetailInitializeEventArgs _MD_ARGS = null;

        /// <summary>
        /// Starts with an empty list and empty strings so callers can use them without null checks.
        /// The ColumnFilters setter can still replace the list with null, and OnDataSourceChanged
        /// tolerates that.
        /// </summary>
        public ZenlaRix_DGV_State()
        {
            _columnFilters = new List<ZenlaRix_GridFilterState>();
            _defaultFilterString = string.Empty;
            _defaultSortString = string.Empty;
            _isMasterDetailMode = false;
            _lastUserFilterString = string.Empty;
            _MD_ARGS = null;

        }

        public List<ZenlaRix_GridFilterState> ColumnFilters
        {
            get { return _columnFilters; }
            set { _columnFilters = value; }
        }


        public string LastUserFilterString
        {
            get { return _lastUserFilterString; }
            set { _lastUserFilterString = value; }
        }

        /// <summary>
        /// Overwritten on every data-source change with the BindingSource Filter or the DefaultView
        /// RowFilter.
        /// </summary>
        public string DefaultFilterString
        {
            get { return _defaultFilterString; }
            set { _defaultFilterString = value; }
        }

        public string DefaultSortString
        {
            get { return _defaultSortString; }
            set { _defaultSortString = value; }
        }

        public bool IsMasterDetailMode
        {
            get { return _isMasterDetailMode; }
            set { _isMasterDetailMode = value; }
        }

        /// <summary>
        /// Set by a left header click in master-detail mode and cleared after
        /// StaticRowFilterChanged applies. While it is true, a data-source change reapplies filters
        /// instead of clearing them.
        /// </summary>
        public bool PokrenuoSamFilterForm
        {
            get;
            set;
        }


        /// <summary>
        /// Filled from the MasterDetailInitialize event; both Is methods below return false while
        /// it is null.
        /// </summary>
        public ZenlaRix_DatagridViewExtensions.ZenlaRix_MasterDetailInitializeEventArgs MD_ARGS
        {
            get { return _MD_ARGS; }
            set { _MD_ARGS = value; }
        }

        /// <summary>
        /// Vraća true ako je kolona navedena kao detail kolona u MD_ARGS
        /// </summary>
        /// <param name="columnDataPropertyName"></param>
        /// <returns></returns>
        public bool IsDetailColumn(string columnDataPropertyName)
        {
            // Linear scan with an exact, case-sensitive match on XDetailColumnDataPropertyName. It
            // returns false when the arguments or the list are null.
            if (this == null || MD_ARGS == null) return false;
            if (MD_ARGS.XMASTER_DETAIL_COLUMNS_LIST == null) return false;

            foreach (var mdCol in MD_ARGS.XMASTER_DETAIL_COLUMNS_LIST)
            {
                if (mdCol.XDetailColumnDataPropertyName == columnDataPropertyName) return true;
            }
            return false;
        }
        /// <summary>
        /// Unlike IsDetailColumn, names compare ordinally ignoring case, so "Total" matches
        /// "TOTAL". It returns false when the arguments or the list are null.
        /// </summary>
        public bool IsAggregateColumn(string columnName)
        {
            if (MD_ARGS != null && MD_ARGS.XAGGREGATE_COLUMNS_LIST != null)
            {
                foreach (string name in MD_ARGS.XAGGREGATE_COLUMNS_LIST)
                {
                    if (string.Equals(name, columnName, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Static helper that validates a pair of range bounds of any type.
    /// </summary>
    public class ZenlaRix_RangeHelper
    {
        /// <summary>
        /// HasData reports that at least one bound is set. When IsValid is false, Error holds a
        /// text from the message factory.
        /// </summary>
        public class ZenlaRix_RangeCheckResult
        {
            public bool HasData { get; set; }
            public bool IsValid { get; set; }
            public string Error { get; set; }
        }

        /// <summary>
        /// Checks run in a fixed order. With no bounds the result is invalid with a message. Two
        /// zeros pass at once. With both bounds set they are compared; with one set the result is
        /// valid. For example, (5, 3) fails, (3, 5) and (null, 5) pass, and (1, 2L) fails with the
        /// exception text appended, because Int32.CompareTo throws for a boxed Int64.
        /// </summary>
        public static ZenlaRix_RangeCheckResult IsRangeValid(object rangeFrom, object rangeTo)
        {
            ZenlaRix_RangeCheckResult res = new ZenlaRix_RangeCheckResult
            {
                IsValid = true,
                Error = string.Empty
            };


            bool fromPopulated = IsPopulated(rangeFrom);
            bool toPopulated = IsPopulated(rangeTo);

            res.HasData = fromPopulated || toPopulated;

            if (!res.HasData)
            {
                res.IsValid = false;
                res.Error = PorukeFactory.ZenlaRix_GetTekstPoruke(3483);
                return res;
            }

            // When both bounds convert to decimal zero the comparison is skipped. Mixed values
            // such as 0 and 0.0 pass here even though they would not compare as IComparable.
            if (IsZero(rangeFrom) && IsZero(rangeTo))
            {
                return res;
            }

            if (fromPopulated && toPopulated)
            {
                IComparable c1 = rangeFrom as IComparable;
                IComparable c2 = rangeTo as IComparable;

                if (c1 != null && c2 != null)
                {
                    try
                    {
                        if (c1.CompareTo(c2) > 0)
                        {
                            res.IsValid = false;
                            res.Error = PorukeFactory.ZenlaRix_GetTekstPoruke(8589);
                        }
                    }
                    catch (Exception ex)
                    {
                        res.IsValid = false;
                        // The message text is trimmed, then a space and the exception message are
                        // appended.
                        res.Error = PorukeFactory.ZenlaRix_GetTekstPoruke(8590).Trim() + ' ' + ex.Message;
                    }
                }
                else
                {
                    res.IsValid = false;
                    res.Error = PorukeFactory.ZenlaRix_GetTekstPoruke(8590);
                }
            }

            return res;
        }

        /// <summary>
        /// DBNull counts as empty, like null, so database nulls are treated as a missing bound.
        /// </summary>
        private static bool IsPopulated(object value)
        {
            return value != null && value != DBNull.Value;
        }

        /// <summary>
        /// Values that cannot convert to decimal, such as dates or non-numeric strings, count as
        /// non-zero because the exception is swallowed.
        /// </summary>
        private static bool IsZero(object value)
        {
            if (!IsPopulated(value)) return false;
            try
            {
                return Convert.ToDecimal(value) == 0;
            }
            catch
            {
                return false;
            }
        }
    }


}
