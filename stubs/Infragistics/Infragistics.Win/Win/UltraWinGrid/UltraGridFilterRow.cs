// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridFilterRow): only the members the project calls.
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
    /// <summary>The row in which filters of a band are typed: a value typed in a cell filters the rows by its column.</summary>
    public class UltraGridFilterRow : UltraGridRow
    {
        private bool hidden;

        internal UltraGridFilterRow(RowsCollection parentCollection) : base(parentCollection, null) { }

        public override bool IsDataRow { get { return false; } }
        public override bool IsFilterRow { get { return true; } }

        /// <summary>Whether the filter row is out of sight: hidden, or the layout's filter UI is not the filter row.</summary>
        public new bool Hidden
        {
            get { return hidden || Band == null || Grid == null || Grid.DisplayLayout.GetOverride(Band).FilterUIType != FilterUIType.FilterRow; }
            set { hidden = value; if (Grid != null) Grid.FilterRowChanged(); }
        }

        internal override UltraGridCell CreateCell(UltraGridColumn column)
        {
            return new UltraGridFilterCell(this, column);
        }

        /// <summary>Keeps the typed value and makes it the column's filter condition.</summary>
        internal override void SetCellValue(UltraGridColumn column, object value)
        {
            Cells[column].UnboundValue = value;
            ColumnFilter filter = column.Band.ColumnFilters[column];
            filter.FilterConditions.Clear();
            string text = value == null || value is DBNull ? string.Empty : value.ToString();
            if (text.Length > 0) filter.FilterConditions.Add(OperatorFor(column), value);
            if (Grid != null) Grid.FilterRowChanged();
        }

        private FilterComparisionOperator OperatorFor(UltraGridColumn column)
        {
            FilterOperatorDefaultValue value = column.FilterOperatorDefaultValue;
            if (value == FilterOperatorDefaultValue.Default && column.Band.Layout != null) value = column.Band.Layout.GetOverride(column.Band).FilterOperatorDefaultValue;
            switch (value)
            {
                case FilterOperatorDefaultValue.Equals: return FilterComparisionOperator.Equals;
                case FilterOperatorDefaultValue.NotEquals: return FilterComparisionOperator.NotEquals;
                case FilterOperatorDefaultValue.Like: return FilterComparisionOperator.Like;
                case FilterOperatorDefaultValue.Contains: return FilterComparisionOperator.Contains;
            }
            return FilterComparisionOperator.StartsWith;
        }
    }
}
