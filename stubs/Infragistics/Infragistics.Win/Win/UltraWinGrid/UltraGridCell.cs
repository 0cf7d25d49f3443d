// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridCell): only the members the project calls.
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
    /// <summary>A row's value in one column: read and written through the row's list object (or held, when unbound).</summary>
    public class UltraGridCell : Infragistics.Shared.ISelectableItem
    {
        public bool IsSelected { get { return Selected; } }

        private Appearance appearance;
        private Activation? activation;

        internal protected UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        internal object UnboundValue;

        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }
        public UltraGridBand Band { get { return Column.Band; } }
        public object Tag { get; set; }
        public string ToolTipText { get; set; }
        public IValueList ValueList { get; set; }
        public ColumnStyle Style { get; set; }
        public System.ComponentModel.Component EditorComponent { get; set; }
        public bool IgnoreRowColActivation { get; set; }
        public bool Hidden { get; set; }
        public Appearance ButtonAppearance { get; set; } = new Appearance();
        public Appearance SelectedAppearance { get; set; } = new Appearance();
        public Appearance ActiveAppearance { get; set; } = new Appearance();

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; }
        }

        public bool HasAppearance { get { return appearance != null; } }

        public Activation Activation
        {
            get { return activation ?? (Row.Activation != Activation.AllowEdit ? Row.Activation : Column.CellActivation); }
            set { activation = value; Row.Invalidate(); }
        }

        /// <summary>The value: the list object's property for a bound column, the cell's own for an unbound one.</summary>
        public object Value
        {
            get { return Row.GetCellValue(Column); }
            set { SetValue(value, true); }
        }

        public object OriginalValue { get; internal set; }

        /// <summary>Writes a value; when fireEvents, BeforeCellUpdate may cancel it and AfterCellUpdate follows.</summary>
        public bool SetValue(object value, bool fireEvents)
        {
            UltraGridBase grid = Row.Grid;
            if (fireEvents && grid != null && !grid.RaiseBeforeCellUpdate(this, value)) return false;
            OriginalValue = Value;
            Row.SetCellValue(Column, value);
            if (fireEvents && grid != null) grid.RaiseAfterCellUpdate(this);
            Row.Invalidate();
            return true;
        }

        public EmbeddableEditorBase EditorResolved { get { return Column.Editor; } }

        public string Text
        {
            get
            {
                IValueList list = ValueList ?? Column.ValueList;
                object value = Value;
                if (list != null && value != null && !(value is DBNull)) return list.GetText(value);
                return Column.FormatValue(value);
            }
        }

        public string SelText { get { return Text; } }

        /// <summary>The cell's text; the stand-in's columns hold no input masks, so every mode gives the shown text.</summary>
        public string GetText(Infragistics.Win.UltraWinMaskedEdit.MaskMode maskMode) { return Text; }
        public bool DataChanged { get { return !Equals(OriginalValue, Value); } }

        public bool Selected
        {
            get { return Row.Grid != null && Row.Grid.Selected.Cells.Contains(this); }
            set
            {
                if (Row.Grid == null) return;
                if (value) Row.Grid.Selected.Cells.Add(this);
                else Row.Grid.Selected.Cells.Remove(this);
            }
        }

        public bool IsActiveCell { get { return Row.Grid != null && Row.Grid.ActiveCell == this; } }
        public bool Activated
        {
            get { return IsActiveCell; }
            set
            {
                if (value) Activate();
                else if (IsActiveCell && Row.Grid != null) Row.Grid.ActiveCell = null;
            }
        }
        public bool IsInEditMode { get { return Row.Grid != null && Row.Grid.IsCellInEditMode(this); } }
        /// <summary>
        /// Always false in this stub, unlike Infragistics, where a cell of a band's filter row
        /// reports true.
        /// </summary>
        public bool IsFilterRowCell { get { return false; } }

        public bool Activate()
        {
            if (Row.Grid == null) return false;
            Row.Grid.ActiveCell = this;
            return true;
        }

        public void Refresh()
        {
            Row.Invalidate();
        }

        public void CancelUpdate()
        {
            Row.SetCellValue(Column, OriginalValue);
        }

        public override string ToString()
        {
            return Text;
        }

        public bool IsDataCell { get { return Row.IsDataRow; } }
        public IValueList ValueListResolved { get { return ValueList ?? Column.ValueList; } }
        public EmbeddableEditorBase Editor { get { return Column.Editor; } }
        public object EditorComponentResolved { get { return EditorComponent ?? Column.EditorComponent; } }
        public int SelStart { get; set; }
        public int SelLength { get; set; }
        /// <summary>Applies the filter typed in a filter cell.</summary>
        public void ApplyFilters() { Column.Band.RefreshGrid(); }
        public UIElement GetUIElement()
        {
            return GetUIElement(null, null);
        }

        public UIElement GetUIElement(RowScrollRegion rowScrollRegion, ColScrollRegion colScrollRegion)
        {
            if (Row.Grid == null) return null;
            UIElement root = Row.Grid.BuildUIElement();
            foreach (UIElement row in root.ChildElements)
                foreach (UIElement cell in row.ChildElements)
                    if (cell.Context == this) return cell;
            return null;
        }
    }
}
