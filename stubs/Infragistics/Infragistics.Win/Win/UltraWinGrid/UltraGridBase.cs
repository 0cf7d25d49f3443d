// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridBase): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>What the grid, the combo and the drop down share: a layout of bands bound to a data source, and its rows.</summary>
    public abstract class UltraGridBase : UltraControlBase, ISupportInitialize, IUltraControl
    {
        internal readonly GridView View = new GridView();
        /// <summary>The grid's events switched on and off (InitializeRow is raised only while they are on).</summary>
        public GridEventManager EventManager { get; } = new GridEventManager();
        private readonly UltraGridLayout layout;
        private object dataSource;
        private string dataMember = string.Empty;
        private RowsCollection rows;
        private IBindingList boundList;
        // the binding source the grid is bound to: a member or source set later that gives another list (a data set
        // without a member shows its first table) binds the grid again
        private BindingSource boundSource;
        private List<UltraGridRow> visibleRows = new List<UltraGridRow>();
        private string columnSignature;
        private bool dirty, posted, syncing, addingNew;
        private int updateLevel;
        private UltraGridRow activeRow;

        protected UltraGridBase()
        {
            layout = new UltraGridLayout(this);
            Selected = new Selected(this);
            View.CellValueNeeded += OnViewCellValueNeeded;
            View.CellValuePushed += OnViewCellValuePushed;
            View.CellFormatting += OnViewCellFormatting;
            View.DataError += delegate (object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            View.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            View.KeyUp += delegate (object s, KeyEventArgs e) { OnKeyUp(e); };
            View.KeyPress += delegate (object s, KeyPressEventArgs e) { OnKeyPress(e); };
            View.MouseDown += delegate (object s, MouseEventArgs e) { OnMouseDown(e); };
            View.MouseUp += delegate (object s, MouseEventArgs e) { OnMouseUp(e); };
            View.MouseMove += delegate (object s, MouseEventArgs e) { OnMouseMove(e); };
            View.MouseClick += delegate (object s, MouseEventArgs e) { OnMouseClick(e); };
            View.Click += delegate { OnClick(EventArgs.Empty); };
            View.DoubleClick += delegate { OnDoubleClick(EventArgs.Empty); };
            View.Enter += delegate { OnEnter(EventArgs.Empty); };
        }

        public UltraGridLayout DisplayLayout { get { return layout; } }
        public Selected Selected { get; private set; }
        public ImageList ImageList { get; set; }
        public UpdateMode UpdateMode { get; set; }
        public bool SyncWithCurrencyManager { get; set; } = true;
        public IUIElementDrawFilter DrawFilter { get; set; }
        public IUIElementCreationFilter CreationFilter { get; set; }
        public bool IsUpdating { get { return updateLevel > 0; } }
        public new UIElementBorderStyle BorderStyle { get; set; }

        /// <summary>The rows of the first band.</summary>
        public RowsCollection Rows
        {
            get
            {
                if (rows == null) rows = new RowsCollection(this, layout.Bands.Count > 0 ? layout.Bands[0] : EnsureBand(null), null);
                // the rows follow the bound list when read, as Infragistics' own: a handler of the list's change that runs
                // before the grid's (whose handler, bound again, comes last) reads the rows the list has now
                else if (boundList != null && rows.List == boundList && rows.Count != boundList.Count && !BoundListStale())
                    foreach (UltraGridRow row in rows.Load(boundList))
                        RaiseInitializeRow(row, false);
                return rows;
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { SetDataBinding(value, dataMember); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { SetDataBinding(dataSource, value); }
        }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            SetDataBinding(dataSource, dataMember, false);
        }

        /// <summary>Binds the grid: makes the bands and columns of the list's schema, raises InitializeLayout, then InitializeRow for each row.</summary>
        public void SetDataBinding(object dataSource, string dataMember, bool hideNewColumns)
        {
            this.dataSource = dataSource;
            this.dataMember = dataMember ?? string.Empty;
            if (boundList != null) boundList.ListChanged -= OnListChanged;
            boundList = null;
            if (boundSource != null)
            {
                boundSource.DataMemberChanged -= OnBoundSourceChanged;
                boundSource.DataSourceChanged -= OnBoundSourceChanged;
                boundSource.AddingNew -= OnBoundSourceAddingNew;
                boundSource = null;
            }
            Selected.Rows.Set(new UltraGridRow[0]);
            Selected.Cells.Set(new UltraGridCell[0]);
            activeRow = null;
            if (dataSource == null)
            {
                rows = null;
                RefreshView();
                return;
            }
            IList list = BindingHelper.GetList(dataSource, this.dataMember);
            if (dataSource is BindingSource)
            {
                boundSource = (BindingSource)dataSource;
                boundSource.DataMemberChanged += OnBoundSourceChanged;
                boundSource.DataSourceChanged += OnBoundSourceChanged;
                boundSource.AddingNew += OnBoundSourceAddingNew;
            }
            PropertyDescriptorCollection properties = BindingHelper.GetItemProperties(list);
            string listName = list is ITypedList ? ((ITypedList)list).GetListName(null) : this.dataMember;
            UltraGridBand band = EnsureBand(listName);
            bool childBands = layout.MaxBandDepth > 1 && layout.ViewStyle != ViewStyle.SingleBand;
            if (childBands)
                for (int i = 1; i < layout.Bands.Count; i++) layout.Bands[i].ListProperty = null;
            BindColumns(band, list, properties, hideNewColumns || layout.NewColumnLoadStyle == NewColumnLoadStyle.Hide);
            // a column made for a list bound before that this list (giving its items' properties) does not give goes
            if (properties != null && properties.Count > 0)
                foreach (UltraGridColumn column in band.Columns)
                    if (column.AutoMade && !column.IsBound) band.Columns.Remove(column);
            // The child bands are those of the bound list's relations: a band of the designer's or of a list bound before
            // that this list does not give is dropped.
            if (childBands)
                for (int i = layout.Bands.Count - 1; i > 0; i--)
                    if (layout.Bands[i].ListProperty == null) layout.Bands.RemoveAt(i);
            rows = new RowsCollection(this, band, null);
            boundList = list as IBindingList;
            if (boundList != null) boundList.ListChanged += OnListChanged;
            layoutInitialized = false;
            InitializeLayoutOnce(band);
            LoadRows(list);
        }

        private bool layoutInitialized;

        /// <summary>Raises InitializeLayout once the bound list has given the band its columns.</summary>
        private void InitializeLayoutOnce(UltraGridBand band)
        {
            if (layoutInitialized) return;
            bool bound = false;
            foreach (UltraGridColumn column in band.Columns) bound |= column.IsBound;
            if (!bound) return;
            layoutInitialized = true;
            OnInitializeLayout(new InitializeLayoutEventArgs(layout));
        }

        private UltraGridBand EnsureBand(string key)
        {
            if (layout.Bands.Count == 0)
                layout.Bands.Add(new UltraGridBand(string.IsNullOrEmpty(key) ? "Band 0" : key, -1) { AutoMade = true });
            return layout.Bands[0];
        }

        /// <param name="root">the bound typed list and path the relations from it to this band's list (a grandchild band's
        /// items are those the root gives for the path)</param>
        private void BindColumns(UltraGridBand band, IList list, PropertyDescriptorCollection properties, bool hideNew, ITypedList root = null, PropertyDescriptor[] path = null)
        {
            foreach (UltraGridColumn column in band.Columns) column.Property = null;
            if (properties == null) return;
            DataView view = (list is BindingSource ? ((BindingSource)list).List : list) as DataView;
            foreach (PropertyDescriptor property in properties)
            {
                if (typeof(IList).IsAssignableFrom(property.PropertyType) && property.PropertyType != typeof(byte[]))
                {
                    if (layout.MaxBandDepth <= 1 || layout.ViewStyle == ViewStyle.SingleBand) continue;
                    string key = property.Name;
                    // A table related to itself (a tree of groups): each level a band of its own with the same items'
                    // properties, as deep as MaxBandDepth.
                    bool self = band.ListProperty != null && band.ListProperty.Name == property.Name;
                    if (self)
                    {
                        int depth = 1;
                        for (UltraGridBand parent = band.ParentBand; parent != null; parent = parent.ParentBand) depth++;
                        if (depth >= layout.MaxBandDepth) continue;
                        key = property.Name + " " + depth;
                    }
                    int existing = layout.Bands.IndexOf(key);
                    UltraGridBand child = existing >= 0 ? layout.Bands[existing] : new UltraGridBand(key, band.Index);
                    child.ListProperty = property;
                    if (existing < 0) layout.Bands.Add(child);
                    PropertyDescriptor[] childPath = (path ?? new PropertyDescriptor[0]).Concat(new[] { property }).ToArray();
                    BindColumns(child, null, self ? properties : list == null && root != null ? root.GetItemProperties(childPath)
                        : BindingHelper.GetChildItemProperties(list, property), hideNew, root ?? list as ITypedList, childPath);
                    continue;
                }
                UltraGridColumn column;
                if (band.Columns.Exists(property.Name)) column = band.Columns[property.Name];
                else
                {
                    column = new UltraGridColumn(property.Name) { AutoMade = true };
                    column.Header.VisiblePosition = band.Columns.Count;
                    column.Hidden = hideNew;
                    band.Columns.Add(column);
                }
                column.Property = property;
                column.DataCaption = view != null && view.Table.Columns.Contains(property.Name) ? view.Table.Columns[property.Name].Caption : null;
            }
        }

        private void LoadRows(IList list)
        {
            foreach (UltraGridRow row in rows.Load(list))
                RaiseInitializeRow(row, false);
            RefreshView();
        }

        /// <summary>A new item of the bound list (its edit ended, so a data view lists it), its row the active one.</summary>
        internal bool AddNewRow()
        {
            if (boundList == null || !boundList.AllowNew) return false;
            object item = boundSource != null ? boundSource.AddNew() : boundList.AddNew();
            (item as IEditableObject)?.EndEdit();
            LoadRows(boundList);
            UltraGridRow row = rows.GetRowWithListIndex(boundList.IndexOf(item));
            ActiveRow = row;
            if (row != null) RaiseAfterRowInsert(row);
            return row != null;
        }

        /// <summary>The grid's add row, under its rows, where the band shows a template or fixed add row (Yes adds rows by the
        /// code only): a value typed in it adds the new row.</summary>
        private bool AddRowShown()
        {
            AllowAddNew allow = rows == null ? AllowAddNew.No : layout.GetOverride(rows.Band).AllowAddNew;
            if (allow == AllowAddNew.Default) allow = layout.Override.AllowAddNew;
            return this is UltraGrid && boundList != null && boundList.AllowNew && allow != AllowAddNew.Default && allow != AllowAddNew.No && allow != AllowAddNew.Yes;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            // the binding source, reset over a data set without a member, shows its first table
            if (boundSource != null && boundList == boundSource && BoundListStale())
            {
                DataBind();
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemChanged && rows != null && e.NewIndex >= 0 && e.NewIndex < boundList.Count)
            {
                UltraGridRow row = rows.GetRowWithListIndex(e.NewIndex);
                if (row != null) RaiseInitializeRow(row, true);
                RefreshView();
                return;
            }
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                BindColumns(rows.Band, boundList, BindingHelper.GetItemProperties(boundList), layout.NewColumnLoadStyle == NewColumnLoadStyle.Hide);
                InitializeLayoutOnce(rows.Band);
            }
            LoadRows(boundList);
            // the item the binding source's AddNew added becomes its current one and the grid's active row, as in .NET
            // (Mono's BindingSource.AddNew leaves the position where it was)
            if (addingNew && e.ListChangedType == ListChangedType.ItemAdded)
            {
                addingNew = false;
                boundSource.Position = e.NewIndex;
                if (SyncWithCurrencyManager) ActiveRow = rows.GetRowWithListIndex(e.NewIndex);
            }
        }

        private void OnBoundSourceAddingNew(object sender, AddingNewEventArgs e)
        {
            addingNew = boundList == boundSource;
        }

        private void OnBoundSourceChanged(object sender, EventArgs e)
        {
            if (BoundListStale())
                DataBind();
        }

        /// <summary>The binding source now gives another list than the bound one (a view of another table).</summary>
        private bool BoundListStale()
        {
            IList now = BindingHelper.GetList(dataSource, dataMember);
            if (now == boundList)
                return false;
            DataView view = now as DataView, bound = boundList as DataView;
            return view == null || bound == null || view.Table != bound.Table;
        }

        /// <summary>Binds again to the same source, reloading bands and rows.</summary>
        public void DataBind()
        {
            SetDataBinding(dataSource, dataMember);
        }

        public void ResetDisplayLayout()
        {
            layout.Bands.Clear();
            RefreshView();
        }

        // ----- events shared by every grid

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event ErrorEventHandler Error;
        public event InitializeGroupByRowEventHandler InitializeGroupByRow;
        public event InitializeRowsCollectionEventHandler InitializeRowsCollection;

        protected virtual void OnInitializeLayout(InitializeLayoutEventArgs e)
        {
            InitializeLayout?.Invoke(this, e);
        }

        private UltraGridRow initializingRow;

        /// <summary>Raises InitializeRow; a change the handler makes to the row it initializes raises none again.</summary>
        internal void RaiseInitializeRow(UltraGridRow row, bool reInitialize)
        {
            if (row == initializingRow || !EventManager.IsEnabled(EventGroups.AllEvents)) return;
            UltraGridRow outer = initializingRow;
            initializingRow = row;
            try
            {
                InitializeRow?.Invoke(this, new InitializeRowEventArgs(row, reInitialize));
            }
            finally
            {
                initializingRow = outer;
            }
        }

        internal bool RaiseError(ErrorEventArgs e)
        {
            Error?.Invoke(this, e);
            return e.Cancel;
        }

        internal virtual bool RaiseBeforeCellUpdate(UltraGridCell cell, object newValue) { return true; }
        internal virtual void RaiseAfterCellUpdate(UltraGridCell cell) { }
        internal virtual void RaiseAfterRowUpdate(UltraGridRow row) { }
        internal virtual void RaiseAfterRowInsert(UltraGridRow row) { }
        internal virtual bool RaiseBeforeRowsDeleted(UltraGridRow[] rows, bool displayPrompt) { return true; }

        // ----- active row and cell

        public UltraGridRow ActiveRow
        {
            get { return activeRow; }
            set
            {
                if (value == activeRow) return;
                EnsureSynced();
                int index = visibleRows.IndexOf(value);
                if (value == null || index < 0)
                {
                    activeRow = value;
                    // a row not shown (a child row under a collapsed parent) becomes the active one all the same
                    if (value != null) OnAfterRowActivate(EventArgs.Empty);
                    return;
                }
                int column = View.CurrentCell != null ? View.CurrentCell.ColumnIndex : FirstVisibleViewColumn();
                if (column >= 0)
                {
                    try { View.CurrentCell = View[column, index]; }
                    catch (InvalidOperationException) { }
                }
                activeRow = value;
                OnAfterRowActivate(EventArgs.Empty);
            }
        }

        private UltraGridCell activeChildCell;

        public UltraGridCell ActiveCell
        {
            get
            {
                if (activeRow == null) return null;
                // a child row's cell that the view does not show (its parent collapsed) is the one set
                if (activeChildCell != null && activeChildCell.Row == activeRow) return activeChildCell;
                if (View.CurrentCell == null) return null;
                bool shown = visibleRows.IndexOf(activeRow) == View.CurrentCell.RowIndex;
                UltraGridColumn column = ViewColumn(shown ? activeRow.Band : null, View.CurrentCell.ColumnIndex);
                return column == null || column.Band != activeRow.Band ? null : activeRow.Cells[column];
            }
            set
            {
                if (value == null) { View.CurrentCell = null; return; }
                ActiveRow = value.Row;
                EnsureSynced();
                int index = visibleRows.IndexOf(value.Row);
                activeChildCell = index < 0 ? value : null;
                foreach (DataGridViewColumn column in View.Columns)
                    if (index >= 0 && ViewColumn(value.Row.Band, column.Index) == value.Column)
                    {
                        try { View.CurrentCell = View[column.Index, index]; }
                        catch (InvalidOperationException) { }
                    }
            }
        }

        public event EventHandler AfterRowActivate;
        public event EventHandler AfterCellActivate;

        protected virtual void OnAfterRowActivate(EventArgs e)
        {
            // the active row of the first band is the binding source's current item (SyncWithCurrencyManager), which views read
            if (SyncWithCurrencyManager && !syncing && boundSource != null && boundList == boundSource && activeRow != null
                && activeRow.ParentCollection == rows && activeRow.ListIndex >= 0) boundSource.Position = activeRow.ListIndex;
            AfterRowActivate?.Invoke(this, e);
        }

        protected void RaiseAfterCellActivate()
        {
            AfterCellActivate?.Invoke(this, EventArgs.Empty);
        }

        private int FirstVisibleViewColumn()
        {
            foreach (DataGridViewColumn column in View.Columns)
                if (column.Visible) return column.Index;
            return -1;
        }

        internal bool IsCellInEditMode(UltraGridCell cell)
        {
            return View.IsCurrentCellInEditMode && ActiveCell == cell;
        }

        // ----- the view

        /// <summary>The rows shown, in order: the first band's rows that are neither hidden nor filtered out, each expanded one's child rows under it.</summary>
        internal List<UltraGridRow> VisibleRowsList
        {
            get { EnsureSynced(); return visibleRows; }
        }

        public void BeginUpdate()
        {
            updateLevel++;
        }

        public void EndUpdate()
        {
            EndUpdate(true);
        }

        public void EndUpdate(bool invalidate)
        {
            if (updateLevel > 0) updateLevel--;
            if (updateLevel == 0) RefreshView();
        }

        public void SuspendRowSynchronization() { BeginUpdate(); }
        public void ResumeRowSynchronization() { EndUpdate(); }

        public void BeginInit() { BeginUpdate(); }
        /// <summary>Ends the designer's set-up; a grid bound before the designer's bands came in (BandsSerializer) binds
        /// again, to those bands.</summary>
        public void EndInit()
        {
            EndUpdate();
            if (dataSource != null && rows != null && layout.Bands.Count > 0)
            {
                int index = layout.Bands.IndexOf(rows.Band.Key);
                if (index < 0 || layout.Bands[index] != rows.Band) SetDataBinding(dataSource, dataMember);
            }
        }

        /// <summary>Marks the view for rebuilding from the layout and rows; it rebuilds once the messages are done.</summary>
        internal void RefreshView()
        {
            dirty = true;
            if (rows != null) rows.OrderDirty = true;
            if (updateLevel > 0 || posted || !IsHandleCreated) return;
            posted = true;
            BeginInvoke(new MethodInvoker(delegate { posted = false; EnsureSynced(); }));
        }

        internal void InvalidateRow(UltraGridRow row)
        {
            if (dirty) return;
            int index = visibleRows.IndexOf(row);
            if (index >= 0 && index < View.RowCount) View.InvalidateRow(index);
        }

        public override void Refresh()
        {
            RefreshView();
            EnsureSynced();
            base.Refresh();
        }

        // the rows are clicked in the inner view: the grid counts as focused while its view is
        public override bool Focused { get { return base.Focused || View.ContainsFocus; } }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            dirty = true;
            EnsureSynced();
        }

        /// <summary>Rebuilds the view's columns and row count when the layout or rows changed.</summary>
        internal void EnsureSynced()
        {
            if (!dirty || syncing || updateLevel > 0) return;
            syncing = true;
            try
            {
                dirty = false;
                if (rows != null) rows.ApplySortAndFilter();
                List<UltraGridRow> shown = new List<UltraGridRow>();
                if (rows != null) AddShown(shown, rows);
                visibleRows = shown;
                SyncColumns();
                UltraGridRow active = activeRow;
                // the column the user is in stays current: a value committed as another cell is entered re-syncs the view, whose
                // refill (Mono) moves to the first cell
                int current = View.CurrentCell != null ? View.CurrentCell.ColumnIndex : -1;
                View.RowCount = 0;
                if (View.Columns.Count > 0) View.RowCount = shown.Count + (AddRowShown() ? 1 : 0);
                if (active != null && shown.Contains(active) && View.Columns.Count > 0)
                {
                    int column = FirstVisibleViewColumn();
                    if (column >= 0)
                    {
                        try { View.CurrentCell = View[column, shown.IndexOf(active)]; }
                        catch (InvalidOperationException) { }
                    }
                }
                // a child row the view does not show (its parent collapsed) stays active
                else if (active != null && !shown.Contains(active) && active.Band.ParentBand == null) activeRow = null;
                if (current >= 0 && current < View.Columns.Count && View.CurrentCell != null && View.CurrentCell.ColumnIndex != current)
                {
                    try { View.CurrentCell = View[current, View.CurrentCell.RowIndex]; }
                    catch (InvalidOperationException) { }
                }
                SelectionToView();
                View.Invalidate();
                OnViewSynced();
            }
            finally
            {
                syncing = false;
            }
        }

        protected virtual void OnViewSynced() { }

        /// <summary>The rows of a collection that show, each expanded one's child rows under it (the view is one list).</summary>
        private static void AddShown(List<UltraGridRow> shown, RowsCollection collection)
        {
            foreach (UltraGridRow row in collection)
            {
                if (row.HiddenResolved) continue;
                shown.Add(row);
                if (row.Expanded)
                    foreach (UltraGridChildBand child in row.ChildBands) AddShown(shown, child.Rows);
            }
        }

        /// <summary>Called when the filter row's values or visibility change.</summary>
        internal virtual void FilterRowChanged()
        {
            RefreshView();
        }

        private void SyncColumns()
        {
            UltraGridBand band = rows != null ? rows.Band : layout.Bands.Count > 0 ? layout.Bands[0] : null;
            // a top band that shows no column (rows that only group others, as a pay sheet's months) gives the view the
            // columns of the first band under it that shows some: the grouping rows show empty
            for (int i = 0; i < layout.Bands.Count && band != null && !band.OrderedColumns.Exists(c => !c.Hidden && (c.Group == null || !c.Group.Hidden)); i++)
                if (layout.Bands[i].ParentBand == band) band = layout.Bands[i];
            List<UltraGridColumn> columns = new List<UltraGridColumn>();
            System.Text.StringBuilder signature = new System.Text.StringBuilder();
            if (band != null)
                foreach (UltraGridColumn column in band.OrderedColumns)
                {
                    if (column.Hidden || (column.Group != null && column.Group.Hidden)) continue;
                    columns.Add(column);
                    signature.Append(column.Key).Append('|').Append(column.Header.Caption).Append('|').Append(column.Width).Append('|')
                        .Append(column.Style).Append('|').Append(column.SortIndicator).Append(';');
                }
            UltraGridOverride settings = layout.GetOverride(band);
            View.RowHeadersVisible = settings.RowSelectors != DefaultableBoolean.False;
            View.ColumnHeadersVisible = band == null || band.ColHeadersVisible;
            View.SelectionMode = settings.CellClickAction == CellClickAction.RowSelect || settings.CellClickAction == CellClickAction.Default && settings.SelectTypeCell == SelectType.None
                ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
            View.MultiSelect = settings.SelectTypeRow != SelectType.Single && settings.SelectTypeRow != SelectType.None;
            View.AllowUserToDeleteRows = settings.AllowDelete != DefaultableBoolean.False;
            View.ReadOnly = !layout.AllowsUpdate(band);
            View.AutoSizeColumnsMode = layout.AutoFitStyle == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (layout.Appearance != null && !layout.Appearance.BackColor.IsEmpty) View.BackgroundColor = layout.Appearance.BackColor;
            // a column's activation (which views switch as a row is activated, while a cell is edited) is kept in place
            foreach (DataGridViewColumn viewColumn in View.Columns)
                if (viewColumn.Tag is UltraGridColumn) viewColumn.ReadOnly = IsReadOnly((UltraGridColumn)viewColumn.Tag);
            if (signature.ToString() == columnSignature) return;
            columnSignature = signature.ToString();
            View.Columns.Clear();
            foreach (UltraGridColumn column in columns)
            {
                DataGridViewColumn viewColumn;
                if (column.Style == ColumnStyle.CheckBox || column.DataType == typeof(bool) && column.ValueList == null)
                    viewColumn = new DataGridViewCheckBoxColumn { ThreeState = column.DataType != typeof(bool) };
                else if (column.Style == ColumnStyle.Button)
                    viewColumn = new DataGridViewButtonColumn();
                else
                    viewColumn = new DataGridViewTextBoxColumn();
                viewColumn.Name = column.Key;
                viewColumn.HeaderText = column.Header.Caption;
                viewColumn.Width = Math.Max(column.Width, 5);
                viewColumn.MinimumWidth = Math.Max(column.MinWidth, 5);
                viewColumn.ReadOnly = IsReadOnly(column);
                viewColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                viewColumn.Tag = column;
                if (column.Header.Fixed) viewColumn.Frozen = true;
                View.Columns.Add(viewColumn);
                viewColumn.HeaderCell.SortGlyphDirection = column.SortIndicator == SortIndicator.Ascending ? SortOrder.Ascending
                    : column.SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
            }
        }

        private bool IsReadOnly(UltraGridColumn column)
        {
            // a row selected by a click is not edited (a cell selected by a click is, by typing or F2: OnViewCellBeginEdit)
            return column.CellActivation != Activation.AllowEdit || ClickAction(column) == CellClickAction.RowSelect;
        }

        internal CellClickAction ClickAction(UltraGridColumn column)
        {
            // a column's click action left default is its band's
            CellClickAction click = column.CellClickAction == CellClickAction.Default ? layout.GetOverride(column.Band).CellClickAction : column.CellClickAction;
            return click == CellClickAction.Default ? layout.Override.CellClickAction : click;
        }

        internal UltraGridRow ViewRow(int index)
        {
            return index >= 0 && index < visibleRows.Count ? visibleRows[index] : null;
        }

        internal UltraGridCell ViewCell(int rowIndex, int columnIndex)
        {
            UltraGridRow row = ViewRow(rowIndex);
            if (row == null) return null;
            UltraGridColumn column = ViewColumn(row.Band, columnIndex);
            return column == null ? null : row.Cells[column];
        }

        /// <summary>The column of a band a view column shows: the view's columns are the top band's, a child row shows its
        /// own band's shown columns in their order.</summary>
        internal UltraGridColumn ViewColumn(UltraGridBand band, int columnIndex)
        {
            if (columnIndex < 0 || columnIndex >= View.Columns.Count) return null;
            UltraGridColumn column = View.Columns[columnIndex].Tag as UltraGridColumn;
            if (column == null || band == null || column.Band == band) return column;
            List<UltraGridColumn> own = band.OrderedColumns.FindAll(c => !c.Hidden && (c.Group == null || !c.Group.Hidden));
            return columnIndex < own.Count ? own[columnIndex] : null;
        }

        private void OnViewCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            UltraGridCell cell = ViewCell(e.RowIndex, e.ColumnIndex);
            if (cell == null) return;
            if (View.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                object value = cell.Value;
                e.Value = value == null || value is DBNull ? (object)CheckState.Indeterminate : (IsTrue(value) ? CheckState.Checked : CheckState.Unchecked);
            }
            else
                e.Value = cell.Text;
        }

        private static bool IsTrue(object value)
        {
            if (value is bool) return (bool)value;
            if (value is string) return ((string)value).Length > 0 && ((string)value) != "0" && !string.Equals((string)value, "false", StringComparison.OrdinalIgnoreCase);
            try { return Convert.ToDecimal(value) != 0; }
            catch (Exception) { return false; }
        }

        private void OnViewCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // The view is synced once the value is in, not while it commits it: a box its handlers show (a refused value's)
            // runs the messages, and a sync then changed the rows under the commit (Mono's view committed the value again
            // and was left with its current cell in a removed row).
            BeginUpdate();
            try
            {
                PushValue(e);
            }
            finally
            {
                EndUpdate();
            }
        }

        private void PushValue(DataGridViewCellValueEventArgs e)
        {
            UltraGridCell cell = ViewCell(e.RowIndex, e.ColumnIndex);
            UltraGridColumn column = ViewColumn(null, e.ColumnIndex);
            // a value typed in the add row: the new row takes it (the view shows it once its rows are synced)
            if (cell == null && e.RowIndex == visibleRows.Count && column != null && AddNewRow()) cell = ActiveRow.Cells[column];
            if (cell == null) return;
            object value = e.Value;
            if (value is CheckState)
            {
                CheckState state = (CheckState)value;
                Type type = cell.Column.DataType;
                value = state == CheckState.Indeterminate ? null : (object)(state == CheckState.Checked);
                if (value != null && type != typeof(bool) && type != typeof(object))
                    value = Convert.ChangeType((bool)value ? 1 : 0, System.Nullable.GetUnderlyingType(type) ?? type);
            }
            else if (value is string)
            {
                IValueList list = cell.ValueList ?? cell.Column.ValueList;
                if (list != null) value = list.GetValue((string)value);
            }
            try
            {
                cell.SetValue(value, true);
            }
            catch (Exception ex)
            {
                OnCellDataError(cell, ex, value);
            }
        }

        /// <summary>Reports a value the data source refused: CellDataError first, then Error, then a message.</summary>
        protected virtual void OnCellDataError(UltraGridCell cell, Exception exception, object value)
        {
            string text = "Unable to update the data value: " + exception.Message;
            ErrorEventArgs args = new ErrorEventArgs(ErrorType.Data, new DataErrorInfo(exception, value, cell.Row, cell, text), exception);
            args.ErrorText = text;
            if (!RaiseError(args)) MessageBox.Show(this, args.ErrorText, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void OnViewCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            UltraGridCell cell = ViewCell(e.RowIndex, e.ColumnIndex);
            if (cell == null) return;
            UltraGridOverride settings = layout.GetOverride(cell.Band);
            Apply(e.CellStyle, settings.CellAppearance);
            Apply(e.CellStyle, settings.RowAppearance);
            if (e.RowIndex % 2 == 1) Apply(e.CellStyle, settings.RowAlternateAppearance);
            Apply(e.CellStyle, cell.Column.CellAppearance);
            if (cell.Row.HasAppearance) Apply(e.CellStyle, cell.Row.Appearance);
            if (cell.HasAppearance) Apply(e.CellStyle, cell.Appearance);
            if (cell.Activation == Activation.Disabled) e.CellStyle.ForeColor = SystemColors.GrayText;
            HAlign align = cell.HasAppearance && cell.Appearance.TextHAlign != HAlign.Default ? cell.Appearance.TextHAlign : cell.Column.CellAppearance.TextHAlign;
            if (align == HAlign.Right) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            else if (align == HAlign.Center) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void Apply(DataGridViewCellStyle style, Appearance appearance)
        {
            if (appearance == null) return;
            if (!appearance.BackColor.IsEmpty && appearance.BackColor.A == 255) style.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) style.ForeColor = appearance.ForeColor;
            if (appearance.FontData.ShouldApply) style.Font = appearance.FontData.CreateFont(style.Font ?? Font);
        }

        /// <summary>Shows the Selected collections in the view.</summary>
        internal void SelectionToView()
        {
            if (syncing && !dirty) { }
            for (int i = 0; i < visibleRows.Count && i < View.RowCount; i++)
            {
                bool selected = Selected.Rows.Contains(visibleRows[i]);
                if (View.Rows[i].Selected != selected && (selected || View.SelectionMode == DataGridViewSelectionMode.FullRowSelect || View.Rows[i].Selected))
                    View.Rows[i].Selected = selected;
            }
        }

        /// <summary>Takes the view's selection into the Selected collections.</summary>
        protected void SelectionFromView()
        {
            List<UltraGridRow> selectedRows = new List<UltraGridRow>();
            foreach (DataGridViewRow viewRow in View.SelectedRows)
            {
                UltraGridRow row = ViewRow(viewRow.Index);
                if (row != null) selectedRows.Add(row);
            }
            selectedRows.Sort((a, b) => visibleRows.IndexOf(a).CompareTo(visibleRows.IndexOf(b)));
            Selected.Rows.Set(selectedRows);
            List<UltraGridCell> selectedCells = new List<UltraGridCell>();
            if (View.SelectionMode != DataGridViewSelectionMode.FullRowSelect)
                foreach (DataGridViewCell viewCell in View.SelectedCells)
                {
                    UltraGridCell cell = ViewCell(viewCell.RowIndex, viewCell.ColumnIndex);
                    if (cell != null) selectedCells.Add(cell);
                }
            Selected.Cells.Set(selectedCells);
        }

        private UltraGridRow viewActiveRow;

        internal void SetActiveFromView()
        {
            UltraGridRow row = View.CurrentCell == null ? null : ViewRow(View.CurrentCell.RowIndex);
            UltraGridRow previous = viewActiveRow;
            viewActiveRow = row;
            if (row == activeRow) return;
            // a row the code activated that the view does not show (a child row) stays active while the view's row stays
            if (row == previous && activeRow != null && !visibleRows.Contains(activeRow)) return;
            activeRow = row;
            OnAfterRowActivate(EventArgs.Empty);
        }

        internal UIElement BuildUIElement()
        {
            UIElement root = new UIElement(null) { Rect = ClientRectangle, Control = this, Context = this };
            for (int i = 0; i < View.RowCount && i < visibleRows.Count; i++)
            {
                Rectangle rowRect = View.GetRowDisplayRectangle(i, true);
                if (rowRect.IsEmpty) continue;
                RowUIElement rowElement = new RowUIElement(root, visibleRows[i]) { Rect = rowRect, Control = this };
                for (int c = 0; c < View.Columns.Count; c++)
                {
                    Rectangle cellRect = View.GetCellDisplayRectangle(c, i, true);
                    if (cellRect.IsEmpty) continue;
                    UltraGridCell cell = ViewCell(i, c);
                    new CellUIElement(rowElement, cell) { Rect = cellRect, Control = this };
                }
            }
            return root;
        }

        public RowScrollRegion ActiveRowScrollRegion { get { return new RowScrollRegion(this); } }
        public ColScrollRegion ActiveColScrollRegion { get { return layout.ColScrollRegions.Count > 0 ? layout.ColScrollRegions[0] : new ColScrollRegion(Width); } }
        public GridKeyActionMappings KeyActionMappings { get; } = new GridKeyActionMappings();
        public RowLayoutsCollection Layouts { get; } = new RowLayoutsCollection();
        /// <summary>The first or last row of the grid.</summary>
        public UltraGridRow GetRow(ChildRow child)
        {
            RowsCollection all = Rows;
            if (all.Count == 0) return null;
            return child == ChildRow.Last ? all[all.Count - 1] : all[0];
        }
        internal void ScrollRowIntoView(UltraGridRow row)
        {
            EnsureSynced();
            int index = visibleRows.IndexOf(row);
            if (index < 0 || index >= View.RowCount) return;
            int shown = View.DisplayedRowCount(false);
            if (index < View.FirstDisplayedScrollingRowIndex || index >= View.FirstDisplayedScrollingRowIndex + shown)
                View.FirstDisplayedScrollingRowIndex = index;
        }
    }
}
