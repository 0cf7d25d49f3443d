// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGrid): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A grid that shows its data source's rows, lets them be selected, sorted, filtered and edited, and raises the grid's events.</summary>
    public class UltraGrid : UltraGridBase
    {
        private readonly Label caption = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleCenter, Visible = false };
        private readonly Panel filterStrip = new Panel { Dock = DockStyle.Top, Height = 22, Visible = false };
        private bool fillingStrip;
        private readonly Panel summaryStrip = new Panel { Dock = DockStyle.Bottom, Height = 20, Visible = false };
        private UltraGridRow lastActiveRow;

        public UltraGrid()
        {
            View.Dock = DockStyle.Fill;
            Controls.Add(View);
            Controls.Add(filterStrip);
            Controls.Add(summaryStrip);
            Controls.Add(caption);
            View.Scroll += delegate { LayoutFilterStrip(); LayoutSummaryStrip(); };
            Size = new Size(300, 200);
            View.CellDoubleClick += OnViewCellDoubleClick;
            View.CellFormatting += OnViewExpansionFormatting;
            View.CellMouseClick += OnViewCellMouseClick;
            View.CellClick += OnViewCellClick;
            View.MouseUp += OnViewRowHeaderMouseUp;
            View.CellContentClick += OnViewCellContentClick;
            View.ColumnHeaderMouseClick += OnViewColumnHeaderMouseClick;
            View.CurrentCellChanged += OnViewCurrentCellChanged;
            View.SelectionChanged += OnViewSelectionChanged;
            View.CellBeginEdit += OnViewCellBeginEdit;
            View.CellValidating += OnViewCellValidating;
            View.CellEndEdit += delegate (object s, DataGridViewCellEventArgs e) { AfterExitEditMode?.Invoke(this, EventArgs.Empty); };
            View.EditingControlShowing += OnViewEditingControlShowing;
            View.CurrentCellDirtyStateChanged += OnViewCurrentCellDirtyStateChanged;
            View.UserDeletingRow += OnViewUserDeletingRow;
            View.ColumnWidthChanged += OnViewColumnWidthChanged;
            View.ColumnDisplayIndexChanged += OnViewColumnDisplayIndexChanged;
        }

        public override string Text
        {
            get { return caption.Text; }
            set { caption.Text = value; }
        }

        public event CellEventHandler AfterCellUpdate;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;
        public event CellEventHandler CellChange;
        public event CellEventHandler ClickCellButton;
        /// <summary>
        /// Never raised in this stub; the real grid raises it after a cell's drop-down list closes.
        /// </summary>
        public event CellEventHandler AfterCellListCloseUp;
        /// <summary>
        /// Never raised in this stub; the real grid raises it before a cell's drop-down list opens.
        /// </summary>
        public event CancelableCellEventHandler BeforeCellListDropDown;
        public event CancelableCellEventHandler BeforeCellActivate;
        public event CancelEventHandler BeforeCellDeactivate;
        public event ClickCellEventHandler ClickCell;
        public event DoubleClickCellEventHandler DoubleClickCell;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        /// <summary>
        /// Never raised in this stub; the real grid raises it before the selection changes, and it
        /// can be cancelled there.
        /// </summary>
        public event BeforeSelectChangeEventHandler BeforeSelectChange;
        public event BandEventHandler AfterSortChange;
        public event BeforeSortChangeEventHandler BeforeSortChange;
        public event CellDataErrorEventHandler CellDataError;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event EventHandler AfterRowsDeleted;
        public event RowEventHandler AfterRowUpdate;
        /// <summary>
        /// Never raised in this stub; the real grid raises it before a row's changes are written to
        /// the data source.
        /// </summary>
        public event CancelableRowEventHandler BeforeRowUpdate;
        public event RowEventHandler AfterRowInsert;
        public event RowEventHandler AfterRowExpanded;
        public event RowEventHandler AfterRowCollapsed;
        public event RowEventHandler BeforeRowActivate;
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        public event EventHandler AfterExitEditMode;
        public event CancelEventHandler BeforeEnterEditMode;
        public event EventHandler AfterEnterEditMode;
        public event AfterColPosChangedEventHandler AfterColPosChanged;
        /// <summary>
        /// Never raised in this stub; the real grid raises it after a column group is moved or
        /// sized.
        /// </summary>
        public event AfterGroupPosChangedEventHandler AfterGroupPosChanged;
        /// <summary>
        /// Never raised in this stub; the real grid raises it after a column scroll region is
        /// resized.
        /// </summary>
        public event ColScrollRegionEventHandler AfterColRegionSize;
        /// <summary>
        /// Never raised in this stub; the real grid raises it after a row scroll region scrolls.
        /// </summary>
        public event RowScrollRegionEventHandler AfterRowRegionScroll;
        public event BeforeRowFilterChangedEventHandler BeforeRowFilterChanged;
        public event AfterRowFilterChangedEventHandler AfterRowFilterChanged;
        /// <summary>
        /// Never raised in this stub, which has no filter drop-down; the real grid raises it before
        /// a column's filter list drops down.
        /// </summary>
        public event BeforeRowFilterDropDownEventHandler BeforeRowFilterDropDown;
        /// <summary>
        /// Never raised in this stub; the real grid raises it before it fills a filter drop-down.
        /// </summary>
        public event BeforeRowFilterDropDownPopulateEventHandler BeforeRowFilterDropDownPopulate;
        /// <summary>
        /// Never raised in this stub; the real grid raises it after it fills a filter drop-down.
        /// </summary>
        public event AfterRowFilterDropDownPopulateEventHandler AfterRowFilterDropDownPopulate;
        /// <summary>
        /// Never raised in this stub; the real grid raises it before it shows its custom filter
        /// dialog.
        /// </summary>
        public event BeforeCustomRowFilterDialogEventHandler BeforeCustomRowFilterDialog;
        public event FilterCellValueChangedEventHandler FilterCellValueChanged;
        public event FilterRowEventHandler FilterRow;
        /// <summary>
        /// Never raised in this stub; the real grid raises it after a column header's check box
        /// changes state.
        /// </summary>
        public event AfterHeaderCheckStateChangedEventHandler AfterHeaderCheckStateChanged;
        /// <summary>
        /// Never raised in this stub; the real grid raises it when a summary's value changes.
        /// </summary>
        public event SummaryValueChangedEventHandler SummaryValueChanged;
        /// <summary>
        /// Never raised in this stub; the real grid raises it before it shows the dialog for
        /// picking a column's summaries.
        /// </summary>
        public event BeforeSummaryDialogEventHandler BeforeSummaryDialog;
        /// <summary>
        /// Never raised in this stub; the real grid raises it after that summary dialog closes.
        /// </summary>
        public event AfterSummaryDialogEventHandler AfterSummaryDialog;
        public event BeforeColumnChooserDisplayedEventHandler BeforeColumnChooserDisplayed;
        /// <summary>
        /// Never raised in this stub; the real grid raises it when the mouse enters one of its UI
        /// elements.
        /// </summary>
        public event UIElementEventHandler MouseEnterElement;
        /// <summary>
        /// Never raised in this stub; the real grid raises it when the mouse leaves one of its UI
        /// elements.
        /// </summary>
        public event UIElementEventHandler MouseLeaveElement;

        /// <summary>Shows a text box over each column's header for the filter row's values, when the filter row is on.</summary>
        private void LayoutFilterStrip()
        {
            UltraGridFilterRow filterRow = Rows.Band == null ? null : Rows.FilterRow;
            bool show = filterRow != null && !filterRow.Hidden && DisplayLayout.GetOverride(Rows.Band).AllowRowFiltering != DefaultableBoolean.False;
            filterStrip.Visible = show;
            if (!show) return;
            Dictionary<UltraGridColumn, TextBox> boxes = new Dictionary<UltraGridColumn, TextBox>();
            foreach (Control control in filterStrip.Controls) boxes[(UltraGridColumn)control.Tag] = (TextBox)control;
            List<DataGridViewColumn> shown = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in View.Columns) if (column.Visible) shown.Add(column);
            shown.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            int x = (View.RowHeadersVisible ? View.RowHeadersWidth : 0) - View.HorizontalScrollingOffset;
            List<TextBox> kept = new List<TextBox>();
            foreach (DataGridViewColumn viewColumn in shown)
            {
                UltraGridColumn column = viewColumn.Tag as UltraGridColumn;
                if (column == null) continue;
                TextBox box;
                if (!boxes.TryGetValue(column, out box))
                {
                    box = new TextBox { Tag = column, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
                    object value = filterRow.GetCellValue(column);
                    box.Text = value == null ? string.Empty : value.ToString();
                    box.TextChanged += delegate { if (!fillingStrip) OnFilterTyped(column, box.Text); };
                    filterStrip.Controls.Add(box);
                }
                if (!box.Focused)
                {
                    object value = filterRow.GetCellValue(column);
                    fillingStrip = true;
                    box.Text = value == null ? string.Empty : value.ToString();
                    fillingStrip = false;
                }
                box.SetBounds(x, 0, viewColumn.Width, filterStrip.Height);
                kept.Add(box);
                x += viewColumn.Width;
            }
            foreach (TextBox box in boxes.Values)
                if (!kept.Contains(box)) { filterStrip.Controls.Remove(box); box.Dispose(); }
        }

        /// <summary>A value typed in the filter row filters the rows by its column.</summary>
        private void OnFilterTyped(UltraGridColumn column, string text)
        {
            UltraGridFilterRow filterRow = Rows.FilterRow;
            if (filterRow == null) return;
            ColumnFilter filter = column.Band.ColumnFilters[column];
            BeforeRowFilterChangedEventArgs before = new BeforeRowFilterChangedEventArgs(filter);
            BeforeRowFilterChanged?.Invoke(this, before);
            if (before.Cancel) return;
            filterRow.Cells[column].SetValue(text.Length == 0 ? null : text, false);
            FilterCellValueChanged?.Invoke(this, new FilterCellValueChangedEventArgs(filterRow.Cells[column]));
            AfterRowFilterChanged?.Invoke(this, new AfterRowFilterChangedEventArgs(filter));
        }

        internal override void FilterRowChanged()
        {
            base.FilterRowChanged();
            LayoutFilterStrip();
        }

        /// <summary>Shows the band's summaries under the columns they are placed at.</summary>
        private void LayoutSummaryStrip()
        {
            if (summariesSuspended) return;
            UltraGridBand band = Rows.Band;
            // In this stub a strip below the rows is the only place summaries show, for any
            // SummaryDisplayArea other than None; the real grid places them by area, for example
            // at the top or in group-by rows.
            bool show = band != null && band.Summaries.Count > 0 && DisplayLayout.GetOverride(band).SummaryDisplayArea != SummaryDisplayAreas.None;
            summaryStrip.Visible = show;
            if (!show) return;
            summaryStrip.SuspendLayout();
            summaryStrip.Controls.Clear();
            int x = (View.RowHeadersVisible ? View.RowHeadersWidth : 0) - View.HorizontalScrollingOffset;
            List<DataGridViewColumn> shown = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in View.Columns) if (column.Visible) shown.Add(column);
            shown.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            foreach (DataGridViewColumn viewColumn in shown)
            {
                UltraGridColumn column = viewColumn.Tag as UltraGridColumn;
                List<string> texts = new List<string>();
                foreach (SummarySettings summary in band.Summaries)
                    if (!summary.Hidden && summary.SummaryPositionColumn == column)
                    {
                        try { texts.Add(Rows.SummaryValues[summary].SummaryText); }
                        catch (FormatException) { texts.Add(Convert.ToString(Rows.SummaryValues[summary].Value)); }
                    }
                if (texts.Count > 0)
                    summaryStrip.Controls.Add(new Label { Text = string.Join(" ", texts.ToArray()), Bounds = new Rectangle(x, 0, viewColumn.Width, summaryStrip.Height), TextAlign = ContentAlignment.MiddleRight, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle });
                x += viewColumn.Width;
            }
            summaryStrip.ResumeLayout();
        }

        protected override void OnViewSynced()
        {
            LayoutSummaryStrip();
            LayoutFilterStrip();
            caption.Visible = DisplayLayout.CaptionVisible != DefaultableBoolean.False && caption.Text.Length > 0;
            if (FilterRow == null) return;
            foreach (UltraGridRow row in Rows)
                FilterRow(this, new FilterRowEventArgs(row, row.IsFilteredOut));
        }

        internal override bool RaiseBeforeCellUpdate(UltraGridCell cell, object newValue)
        {
            if (BeforeCellUpdate == null) return true;
            BeforeCellUpdateEventArgs args = new BeforeCellUpdateEventArgs(cell, newValue);
            BeforeCellUpdate(this, args);
            return !args.Cancel;
        }

        internal override void RaiseAfterCellUpdate(UltraGridCell cell)
        {
            RefreshView();
            AfterCellUpdate?.Invoke(this, new CellEventArgs(cell));
            if (UpdateMode == UpdateMode.OnCellChange || UpdateMode == UpdateMode.OnCellChangeOrLostFocus)
                cell.Row.Update();
        }

        internal override void RaiseAfterRowUpdate(UltraGridRow row)
        {
            AfterRowUpdate?.Invoke(this, new RowEventArgs(row));
        }

        internal override void RaiseAfterRowInsert(UltraGridRow row)
        {
            AfterRowInsert?.Invoke(this, new RowEventArgs(row));
        }

        internal override bool RaiseBeforeRowsDeleted(UltraGridRow[] rows, bool displayPrompt)
        {
            BeforeRowsDeletedEventArgs args = new BeforeRowsDeletedEventArgs(rows) { DisplayPromptMsg = displayPrompt };
            BeforeRowsDeleted?.Invoke(this, args);
            if (args.Cancel) return false;
            if (args.DisplayPromptMsg && MessageBox.Show(this, "Delete " + rows.Length + " row(s)?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            return true;
        }

        protected override void OnCellDataError(UltraGridCell cell, Exception exception, object value)
        {
            CellDataErrorEventArgs args = new CellDataErrorEventArgs(false) { RaiseErrorEvent = true, RestoreOriginalValue = true };
            CellDataError?.Invoke(this, args);
            if (args.RaiseErrorEvent) base.OnCellDataError(cell, exception, value);
        }

        private void OnViewCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            UltraGridRow row = ViewRow(e.RowIndex);
            if (row == null) return;
            UltraGridCell cell = ViewCell(e.RowIndex, e.ColumnIndex);
            // the cell double-clicked is the active one (its first click activated it)
            if (cell != null && ActiveCell != cell) ActiveCell = cell;
            if (cell != null) DoubleClickCell?.Invoke(this, new DoubleClickCellEventArgs(cell));
            DoubleClickRow?.Invoke(this, new DoubleClickRowEventArgs(row, e.ColumnIndex < 0 ? RowArea.RowSelectorArea : RowArea.Cells));
        }

        /// <summary>The expansion indicator in a row's first shown cell: + (collapsed) or − (expanded) before a row with
        /// child rows; a child row's text indented by its band's depth.</summary>
        private static string ExpansionPrefix(UltraGridRow row)
        {
            int depth = 0;
            for (UltraGridBand band = row.Band.ParentBand; band != null; band = band.ParentBand) depth++;
            string indent = new string(' ', 4 * depth);
            return row.ChildBands.HasChildRows ? indent + (row.Expanded ? "− " : "+ ") : indent;
        }

        private void OnViewExpansionFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            UltraGridRow row = ViewRow(e.RowIndex);
            if (row == null || View.Columns[e.ColumnIndex].DisplayIndex != 0 || !(e.Value is string)) return;
            string prefix = ExpansionPrefix(row);
            if (prefix.Length == 0) return;
            e.Value = prefix + e.Value;
            e.FormattingApplied = true;
        }

        /// <summary>A click on a row's + or − expands or collapses it.</summary>
        private void OnViewCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            UltraGridRow row = ViewRow(e.RowIndex);
            if (row == null || e.Button != MouseButtons.Left || e.ColumnIndex < 0 || View.Columns[e.ColumnIndex].DisplayIndex != 0
                || !row.ChildBands.HasChildRows || e.X > TextRenderer.MeasureText(ExpansionPrefix(row), View.Font).Width + 4) return;
            row.Expanded = !row.Expanded;
            (row.Expanded ? AfterRowExpanded : AfterRowCollapsed)?.Invoke(this, new RowEventArgs(row));
        }

        private void OnViewCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // a click activates its row whether or not the view has the focus (none comes back to it when a modal
            // dialog closes), also on the row the view already shows as current (its first row, when shown)
            if (ViewRow(e.RowIndex) != lastActiveRow) OnViewCurrentCellChanged(sender, e);
            UltraGridCell cell = ViewCell(e.RowIndex, e.ColumnIndex);
            if (cell != null) ClickCell?.Invoke(this, new ClickCellEventArgs(cell));
        }

        /// <summary>A click on a row selector (also with Ctrl or Shift) activates its row and keeps the rows it selected: the view's own keeps its current cell.</summary>
        private void OnViewRowHeaderMouseUp(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = View.HitTest(e.X, e.Y);
            UltraGridRow row = hit.Type == DataGridViewHitTestType.RowHeader ? ViewRow(hit.RowIndex) : null;
            if (e.Button != MouseButtons.Left || row == null || row == ActiveRow) return;
            List<UltraGridRow> selected = new List<UltraGridRow>(Selected.Rows);
            ActiveRow = row;
            foreach (UltraGridRow chosen in selected) chosen.Selected = true;
        }

        private void OnViewCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            UltraGridCell cell = ViewCell(e.RowIndex, e.ColumnIndex);
            if (cell != null && View.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
                ClickCellButton?.Invoke(this, new CellEventArgs(cell));
            // Mono's check box cell toggles on a click without marking the current cell dirty: once the view has done
            // with the click, the toggle is committed (the edit ended: a handler may re-sort the rows) and told
            else if (cell != null && View.CurrentCell is DataGridViewCheckBoxCell && !View.IsCurrentCellDirty)
                BeginInvoke((MethodInvoker)delegate
                {
                    if (!View.IsCurrentCellInEditMode || !(View.CurrentCell is DataGridViewCheckBoxCell)) return;
                    View.EndEdit();
                    CellChange?.Invoke(this, new CellEventArgs(cell));
                });
        }

        /// <summary>A header click sorts by the column (with Ctrl, by it as well, when multi-sort is on).</summary>
        private void OnViewColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            UltraGridColumn column = View.Columns[e.ColumnIndex].Tag as UltraGridColumn;
            if (column == null) return;
            HeaderClickAction action = DisplayLayout.GetOverride(column.Band).HeaderClickAction;
            if (action == HeaderClickAction.Select) return;
            BeforeSortChangeEventArgs args = new BeforeSortChangeEventArgs(column.Band, column.Band.SortedColumns);
            BeforeSortChange?.Invoke(this, args);
            if (args.Cancel) return;
            bool descending = column.SortIndicator == SortIndicator.Ascending;
            if (action != HeaderClickAction.SortMulti || (ModifierKeys & Keys.Control) == 0)
                foreach (UltraGridColumn other in column.Band.Columns)
                    if (other != column && other.SortIndicator != SortIndicator.None) column.Band.SortedColumns.Remove(other);
            column.SortIndicator = descending ? SortIndicator.Descending : SortIndicator.Ascending;
            RefreshView();
            EnsureSynced();
            AfterSortChange?.Invoke(this, new BandEventArgs(column.Band));
        }

        private void OnViewCurrentCellChanged(object sender, EventArgs e)
        {
            // The view moves its current cell by itself when it is shown or refilled; only a move
            // the user makes (the view has focus, or a click on a cell, see OnViewCellClick) changes the active row.
            if (!View.ContainsFocus && !(e is DataGridViewCellEventArgs)) return;
            UltraGridCell cell = ActiveCell;
            UltraGridRow row = View.CurrentCell == null ? null : ViewRow(View.CurrentCell.RowIndex);
            if (row != null && row != lastActiveRow)
            {
                BeforeRowActivate?.Invoke(this, new RowEventArgs(row));
                if (lastActiveRow != null && lastActiveRow.DataChanged && UpdateMode != UpdateMode.OnUpdate) lastActiveRow.Update();
            }
            lastActiveRow = row;
            if (row != null)
            {
                UltraGridCell newCell = View.CurrentCell == null ? null : ViewCell(View.CurrentCell.RowIndex, View.CurrentCell.ColumnIndex);
                // A handler's Cancel is ignored in this stub, so the cell is activated anyway; in
                // the real grid, cancelling keeps the cell from being activated.
                if (newCell != null) BeforeCellActivate?.Invoke(this, new CancelableCellEventArgs(newCell));
            }
            SetActiveFromView();
            RaiseAfterCellActivate();
        }

        private void OnViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The user leaves a cell: a handler of BeforeCellDeactivate may keep it active.
            if (!View.ContainsFocus || BeforeCellDeactivate == null) return;
            CancelEventArgs args = new CancelEventArgs();
            BeforeCellDeactivate(this, args);
            e.Cancel = args.Cancel;
        }

        private void OnViewSelectionChanged(object sender, EventArgs e)
        {
            SelectionFromView();
            AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs(typeof(UltraGridRow)));
        }

        private void OnViewCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            UltraGridCell cell = ViewCell(e.RowIndex, e.ColumnIndex);
            if (cell == null) return;
            // a click on a cell of a CellSelect column selects it (a double click reaches DoubleClickRow), typing or F2 edits it
            if (cell.Activation != Activation.AllowEdit || !DisplayLayout.AllowsUpdate(cell.Band)
                || Control.MouseButtons != MouseButtons.None && ClickAction(cell.Column) == CellClickAction.CellSelect)
            {
                e.Cancel = true;
                return;
            }
            CancelEventArgs args = new CancelEventArgs();
            BeforeEnterEditMode?.Invoke(this, args);
            e.Cancel = args.Cancel;
            if (!e.Cancel) AfterEnterEditMode?.Invoke(this, EventArgs.Empty);
        }

        private void OnViewEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.TextChanged -= OnEditingTextChanged;
            e.Control.TextChanged += OnEditingTextChanged;
        }

        private void OnEditingTextChanged(object sender, EventArgs e)
        {
            UltraGridCell cell = ActiveCell;
            if (cell != null && View.IsCurrentCellInEditMode) CellChange?.Invoke(this, new CellEventArgs(cell));
        }

        private void OnViewCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (View.IsCurrentCellDirty && View.CurrentCell is DataGridViewCheckBoxCell)
            {
                View.CommitEdit(DataGridViewDataErrorContexts.Commit);
                UltraGridCell cell = ActiveCell;
                if (cell != null) CellChange?.Invoke(this, new CellEventArgs(cell));
            }
        }

        private void OnViewUserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
            List<UltraGridRow> doomed = new List<UltraGridRow>(Selected.Rows);
            if (doomed.Count == 0 && ActiveRow != null) doomed.Add(ActiveRow);
            DeleteRows(doomed.ToArray(), true);
        }

        private void DeleteRows(UltraGridRow[] doomed, bool displayPrompt)
        {
            if (doomed.Length == 0 || !RaiseBeforeRowsDeleted(doomed, displayPrompt)) return;
            foreach (UltraGridRow row in doomed) row.ParentCollection.DeleteRow(row);
            Selected.Rows.Set(new UltraGridRow[0]);
            AfterRowsDeleted?.Invoke(this, EventArgs.Empty);
        }

        private void OnViewColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            UltraGridColumn column = e.Column.Tag as UltraGridColumn;
            if (column != null && column.Width != e.Column.Width)
            {
                LayoutFilterStrip();
                LayoutSummaryStrip();
                column.SetWidthFromView(e.Column.Width);
                AfterColPosChanged?.Invoke(this, new AfterColPosChangedEventArgs(PosChanged.Sized, new ColumnHeader[] { column.Header }));
            }
        }

        private void OnViewColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            UltraGridColumn column = e.Column.Tag as UltraGridColumn;
            if (column != null && column.Header.VisiblePosition != e.Column.DisplayIndex)
            {
                column.Header.VisiblePosition = e.Column.DisplayIndex;
                AfterColPosChanged?.Invoke(this, new AfterColPosChangedEventArgs(PosChanged.Moved, new ColumnHeader[] { column.Header }));
            }
        }

        /// <summary>Carries out a keyboard action of the grid.</summary>
        public bool PerformAction(UltraGridAction action)
        {
            return PerformAction(action, false, false);
        }

        public bool PerformAction(UltraGridAction action, bool shift, bool control)
        {
            EnsureSynced();
            List<UltraGridRow> shown = VisibleRowsList;
            int index = ActiveRow == null ? -1 : shown.IndexOf(ActiveRow);
            switch (action)
            {
                case UltraGridAction.ExitEditMode:
                    return ExitEditMode();
                case UltraGridAction.AddNew:
                    ExitEditMode();
                    return AddNewRow();
                case UltraGridAction.EnterEditMode:
                // In this stub this only begins editing without dropping down the cell's list,
                // whereas the real EnterEditModeAndDropdown also opens that list.
                case UltraGridAction.EnterEditModeAndDropdown:
                    return View.BeginEdit(true);
                case UltraGridAction.CommitRow:
                    ExitEditMode();
                    if (ActiveRow != null) ActiveRow.Update();
                    return true;
                case UltraGridAction.UndoRow:
                // UndoCell undoes the whole active row in this stub, whereas in the real grid it
                // undoes only the active cell.
                case UltraGridAction.UndoCell:
                    View.CancelEdit();
                    if (ActiveRow != null) ActiveRow.CancelUpdate();
                    return true;
                case UltraGridAction.DeleteRows:
                    DeleteRows(Selected.Rows.Count > 0 ? new List<UltraGridRow>(Selected.Rows).ToArray() : ActiveRow != null ? new[] { ActiveRow } : new UltraGridRow[0], true);
                    return true;
                case UltraGridAction.NextRow:
                case UltraGridAction.BelowRow:
                case UltraGridAction.BelowCell:
                    return Go(shown, index + 1);
                case UltraGridAction.PrevRow:
                case UltraGridAction.AboveRow:
                case UltraGridAction.AboveCell:
                    return Go(shown, index - 1);
                case UltraGridAction.FirstRowInBand:
                case UltraGridAction.FirstRowInGrid:
                    return Go(shown, 0);
                case UltraGridAction.LastRowInBand:
                case UltraGridAction.LastRowInGrid:
                    return Go(shown, shown.Count - 1);
                case UltraGridAction.ToggleRowSelection:
                    if (ActiveRow != null) ActiveRow.Selected = !ActiveRow.Selected;
                    return true;
                case UltraGridAction.ToggleCheckSelectedRows:
                    return true;
                case UltraGridAction.ShowColumnChooser:
                    ShowColumnChooser();
                    return true;
                case UltraGridAction.NextCell:
                case UltraGridAction.NextCellByTab:
                    return MoveCell(1);
                case UltraGridAction.PrevCell:
                case UltraGridAction.PrevCellByTab:
                    return MoveCell(-1);
                // In this stub this reports success without doing anything, whereas the real grid
                // activates the cell.
                case UltraGridAction.ActivateCell:
                    return true;
                // In this stub this reports success without doing anything, whereas the real grid
                // toggles the active cell's selection.
                case UltraGridAction.ToggleCellSel:
                    return true;
            }
            return false;
        }

        private bool Go(List<UltraGridRow> shown, int index)
        {
            if (index < 0 || index >= shown.Count) return false;
            ActiveRow = shown[index];
            return true;
        }

        private bool MoveCell(int step)
        {
            if (View.CurrentCell == null) return false;
            int column = View.CurrentCell.ColumnIndex + step;
            if (column < 0 || column >= View.Columns.Count) return false;
            View.CurrentCell = View[column, View.CurrentCell.RowIndex];
            return true;
        }

        private bool ExitEditMode()
        {
            if (!View.IsCurrentCellInEditMode) return true;
            BeforeExitEditModeEventArgs args = new BeforeExitEditModeEventArgs(false, false);
            BeforeExitEditMode?.Invoke(this, args);
            if (args.Cancel) return false;
            return View.EndEdit();
        }

        private bool summariesSuspended;

        /// <summary>Stops the summaries from being shown again until ResumeSummaryUpdates.</summary>
        public void SuspendSummaryUpdates() { summariesSuspended = true; }

        /// <summary>Lets the summaries be shown again, at once when refreshSummaries is set.</summary>
        public void ResumeSummaryUpdates(bool refreshSummaries)
        {
            summariesSuspended = false;
            if (refreshSummaries) LayoutSummaryStrip();
        }

        /// <summary>Writes pending edits of the active row to the data source.</summary>
        public void UpdateData()
        {
            ExitEditMode();
            foreach (UltraGridRow row in Rows)
                if (row.DataChanged) row.Update();
        }

        /// <summary>Lets the user choose which columns of the first band show.</summary>
        public void ShowColumnChooser()
        {
            if (Rows.Band == null) return;
            BeforeColumnChooserDisplayedEventArgs args = new BeforeColumnChooserDisplayedEventArgs();
            BeforeColumnChooserDisplayed?.Invoke(this, args);
            if (args.Cancel) return;
            using (Form form = new Form { Text = "Columns", FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.CenterParent, Size = new Size(250, 350) })
            {
                CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                List<UltraGridColumn> columns = Rows.Band.OrderedColumns;
                foreach (UltraGridColumn column in columns) list.Items.Add(column.Header.Caption, !column.Hidden);
                list.ItemCheck += delegate (object s, ItemCheckEventArgs e) { columns[e.Index].Hidden = e.NewValue != CheckState.Checked; };
                form.Controls.Add(list);
                form.ShowDialog(this);
            }
        }

        public void ShowColumnChooser(string caption)
        {
            // The caption is ignored in this stub, so the dialog is always titled "Columns"; the
            // real grid gives the column chooser this caption.
            ShowColumnChooser();
        }

        public void Print()
        {
            Print(null);
        }

        /// <summary>Prints the shown rows as a table.</summary>
        public void Print(System.Drawing.Printing.PrintDocument document)
        {
            UltraGridPrintDocument print = new UltraGridPrintDocument { Grid = this };
            print.Print();
        }

        /// <summary>
        /// Prints the shown rows as a table on the printer and pages of <paramref name="document"/> (its orientation
        /// and margins); the layout is the grid's own copy, so the grid prints as it is shown.
        /// </summary>
        public void Print(UltraGridLayout layout, System.Drawing.Printing.PrintDocument document)
        {
            // The layout argument is ignored in this stub, whereas the real grid formats the
            // printout with the layout passed in.
            UltraGridPrintDocument print = new UltraGridPrintDocument { Grid = this };
            if (document != null)
            {
                print.PrinterSettings = document.PrinterSettings;
                print.DefaultPageSettings = document.DefaultPageSettings;
            }
            print.Print();
        }

        public void PrintPreview()
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = new UltraGridPrintDocument { Grid = this } })
                dialog.ShowDialog(this);
        }

        /// <summary>
        /// Never raised in this stub; the real grid raises it before the active row loses
        /// activation, and it can be cancelled there.
        /// </summary>
        public event CancelEventHandler BeforeRowDeactivate;
        /// <summary>
        /// Never raised in this stub; the real grid raises it when the user starts dragging the
        /// selection.
        /// </summary>
        public event CancelEventHandler SelectionDrag;
        /// <summary>Deletes the selected rows.</summary>
        public void DeleteSelectedRows(bool displayPrompt) { DeleteRows(new List<UltraGridRow>(Selected.Rows).ToArray(), displayPrompt); }
        public void DeleteSelectedRows() { DeleteSelectedRows(true); }

        /// <summary>The data rows of the selected rows (or of the active row when none is selected).</summary>
        public IEnumerable<DataRow> GetGridSelectedRows()
        {
            List<DataRow> result = new List<DataRow>();
            IEnumerable<UltraGridRow> rows = Selected.Rows.Count > 0 ? (IEnumerable<UltraGridRow>)Selected.Rows : ActiveRow != null ? new[] { ActiveRow } : new UltraGridRow[0];
            foreach (UltraGridRow row in rows)
                if (row.ListObject is DataRowView) result.Add(((DataRowView)row.ListObject).Row);
            return result;
        }
    }
}
