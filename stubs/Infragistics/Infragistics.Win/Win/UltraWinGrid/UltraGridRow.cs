// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridRow): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using Infragistics.Win;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A row of a band, standing for one object of the bound list.</summary>
    public class UltraGridRow : Infragistics.Shared.ISelectableItem
    {
        public bool IsSelected { get { return Selected; } }

        private readonly CellsCollection cells;
        private Appearance appearance;
        private bool hidden;
        private ChildBandsCollection childBands;

        internal UltraGridRow(RowsCollection parentCollection, object listObject)
        {
            ParentCollection = parentCollection;
            ListObject = listObject;
            cells = new CellsCollection(this);
        }

        public RowsCollection ParentCollection { get; internal set; }
        public object ListObject { get; internal set; }
        public CellsCollection Cells { get { return cells; } }
        public virtual UltraGridBand Band { get { return ParentCollection.Band; } }
        public UltraGridBase Grid { get { return ParentCollection.Grid; } }
        public UltraGridRow ParentRow { get { return ParentCollection.ParentRow; } }
        public object Tag { get; set; }
        public string Description { get; set; }
        public string ToolTipText { get; set; }
        public int Height { get; set; }
        private bool expanded;

        /// <summary>An expanded row shows its child rows under it.</summary>
        public bool Expanded
        {
            get { return expanded; }
            set { if (expanded == value) return; expanded = value; if (Grid != null) Grid.RefreshView(); }
        }
        public bool IsFilteredOut { get; internal set; }
        public Activation Activation { get; set; }
        public bool Fixed { get; set; }
        public object RowSelectorNumber { get { return Index + 1; } }
        public Appearance RowSelectorAppearance { get; set; } = new Appearance();
        public Appearance PreviewAppearance { get; set; } = new Appearance();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance SelectedAppearance { get; set; } = new Appearance();

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; Invalidate(); }
        }

        public bool HasAppearance { get { return appearance != null; } }

        public int Index { get { return ParentCollection.IndexOf(this); } }

        /// <summary>The position of the list object in the bound list.</summary>
        public int ListIndex { get { return ParentCollection.List == null || ListObject == null ? -1 : ParentCollection.List.IndexOf(ListObject); } }

        public int VisibleIndex { get { return Grid == null ? -1 : Grid.VisibleRowsList.IndexOf(this); } }

        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; if (Grid != null) Grid.RefreshView(); }
        }

        public bool HiddenResolved { get { return hidden || IsFilteredOut || Band.Hidden; } }

        public bool Selected
        {
            get { return Grid != null && Grid.Selected.Rows.Contains(this); }
            set
            {
                if (Grid == null) return;
                if (value) Grid.Selected.Rows.Add(this);
                else Grid.Selected.Rows.Remove(this);
            }
        }

        public bool Activated
        {
            get { return Grid != null && Grid.ActiveRow == this; }
            set
            {
                if (Grid == null) return;
                if (value) Grid.ActiveRow = this;
                else if (Grid.ActiveRow == this) Grid.ActiveRow = null;
            }
        }
        public bool IsActiveRow { get { return Activated; } }
        public virtual bool IsGroupByRow { get { return false; } }
        public virtual bool IsDataRow { get { return ListObject != null; } }
        public bool IsAddRow { get; internal set; }
        /// <summary>
        /// This is always false in this stub, like IsSummaryRow and IsEmptyRow below, whereas
        /// Infragistics returns true for its template add-row, summary rows and empty rows.
        /// </summary>
        public bool IsTemplateAddRow { get { return false; } }
        public virtual bool IsFilterRow { get { return false; } }
        public bool IsSummaryRow { get { return false; } }
        public bool IsUnmodifiedTemplateAddRow { get { return false; } }
        public bool IsEmptyRow { get { return false; } }
        public bool IsStandAlone { get { return ParentCollection.Grid == null; } }
        public bool DataChanged { get; internal set; }
        /// <summary>
        /// Only the first child band is checked here, so rows of a second child band do not count;
        /// Infragistics checks all child bands.
        /// </summary>
        public bool HasChild() { return ChildBands.Count > 0 && ChildBands[0].Rows.Count > 0; }
        /// <summary>
        /// includeHidden is ignored here; Infragistics counts hidden child rows only when it is
        /// true.
        /// </summary>
        public bool HasChild(bool includeHidden) { return HasChild(); }
        public bool HasParent() { return ParentRow != null; }
        public bool HasParent(UltraGridBand band) { return ParentRow != null && (band == null || ParentRow.Band == band); }
        public bool HasNextSibling() { return Index + 1 < ParentCollection.Count; }
        public bool HasPrevSibling() { return Index > 0; }

        /// <summary>The row's child rows, one set per child band.</summary>
        public ChildBandsCollection ChildBands
        {
            get { return childBands ?? (childBands = new ChildBandsCollection(this)); }
        }

        /// <summary>
        /// Only the first child band is used here.
        /// </summary>
        public UltraGridRow GetChild(ChildRow child)
        {
            return HasChild() ? ChildBands[0].Rows[child == ChildRow.Last ? ChildBands[0].Rows.Count - 1 : 0] : null;
        }

        public UltraGridRow GetSibling(SiblingRow sibling)
        {
            int index = Index + (sibling == SiblingRow.Next ? 1 : sibling == SiblingRow.Previous ? -1 : 0);
            if (sibling == SiblingRow.First) index = 0;
            if (sibling == SiblingRow.Last) index = ParentCollection.Count - 1;
            return index >= 0 && index < ParentCollection.Count ? ParentCollection[index] : null;
        }

        public object GetCellValue(UltraGridColumn column)
        {
            if (column.Property != null && ListObject != null)
            {
                try { return column.Property.GetValue(ListObject); }
                catch (Exception) { return null; }
            }
            if (cells.Has(column) && cells[column].UnboundValue != null) return cells[column].UnboundValue;
            return column.UnboundDefault();
        }

        public object GetCellValue(string key)
        {
            return GetCellValue(Band.Columns[key]);
        }

        public string GetCellText(UltraGridColumn column)
        {
            return cells[column].Text;
        }

        internal virtual UltraGridCell CreateCell(UltraGridColumn column)
        {
            return new UltraGridCell(this, column);
        }

        internal virtual void SetCellValue(UltraGridColumn column, object value)
        {
            if (column.Property != null && ListObject != null)
            {
                Type type = column.Property.PropertyType;
                if (value == null && ListObject is DataRowView) value = DBNull.Value;
                else if (value != null && !(value is DBNull) && !type.IsInstanceOfType(value))
                {
                    Type target = System.Nullable.GetUnderlyingType(type) ?? type;
                    if (value is string && ((string)value).Length == 0 && target != typeof(string)) value = ListObject is DataRowView ? (object)DBNull.Value : null;
                    else value = Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
                }
                column.Property.SetValue(ListObject, value);
                DataChanged = true;
            }
            else
            {
                // an unbound column given a data type holds its values as that type (a check box column's 1 is true)
                if (column.DataTypeGiven && value != null && !(value is DBNull) && !column.DataType.IsInstanceOfType(value))
                    value = Convert.ChangeType(value, column.DataType, CultureInfo.CurrentCulture);
                cells[column].UnboundValue = value;
            }
        }

        /// <summary>Commits the edits of the list object (ends its edit).</summary>
        public bool Update()
        {
            IEditableObject editable = ListObject as IEditableObject;
            if (editable != null) editable.EndEdit();
            DataChanged = false;
            if (Grid != null) Grid.RaiseAfterRowUpdate(this);
            // This always returns true; in Infragistics a failed or cancelled update returns
            // false.
            return true;
        }

        public void CancelUpdate()
        {
            IEditableObject editable = ListObject as IEditableObject;
            if (editable != null) editable.CancelEdit();
            DataChanged = false;
            Invalidate();
        }

        /// <summary>Deletes the row from the bound list.</summary>
        public bool Delete()
        {
            return Delete(true);
        }

        public bool Delete(bool displayPrompt)
        {
            if (Grid != null && !Grid.RaiseBeforeRowsDeleted(new UltraGridRow[] { this }, displayPrompt)) return false;
            ParentCollection.DeleteRow(this);
            return true;
        }

        public void Refresh()
        {
            Invalidate();
        }

        /// <summary>Redraws the row, or raises InitializeRow again for it.</summary>
        public void Refresh(RefreshRow action)
        {
            if (action == RefreshRow.FireInitializeRow && Grid != null) Grid.RaiseInitializeRow(this, true);
            Invalidate();
        }

        /// <summary>
        /// refreshDescendants is ignored here, so child rows are not refreshed.
        /// </summary>
        public void Refresh(RefreshRow action, bool refreshDescendants)
        {
            Refresh(action);
        }

        public bool Activate()
        {
            if (Grid == null) return false;
            Grid.ActiveRow = this;
            return true;
        }

        /// <summary>
        /// Only this row is expanded or collapsed here, whereas Infragistics also expands or
        /// collapses all its descendant rows.
        /// </summary>
        public void ExpandAll() { Expanded = true; }
        public void CollapseAll() { Expanded = false; }

        public void Invalidate()
        {
            if (Grid != null) Grid.InvalidateRow(this);
        }

        /// <summary>
        /// This is empty, so the row height never changes; Infragistics sizes the row to its
        /// content.
        /// </summary>
        public void PerformAutoSize() { }

        public ShowExpansionIndicator ExpansionIndicator { get; set; }
        public int RowSpacingBefore { get; set; }
        public int RowSpacingAfter { get; set; }
        public bool IsExpandable { get { return ChildBands.Count > 0; } }
        /// <summary>
        /// Here this is true when the cell appearance sets a back or fore color; in Infragistics it
        /// is true once a cell appearance has been created.
        /// </summary>
        public bool HasCellAppearance { get { return CellAppearance != null && (!CellAppearance.BackColor.IsEmpty || !CellAppearance.ForeColor.IsEmpty); } }
    }
}
