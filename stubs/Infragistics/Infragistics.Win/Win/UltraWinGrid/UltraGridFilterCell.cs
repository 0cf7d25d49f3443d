// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridFilterCell): only the members the project calls.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A cell of the filter row, where a column's filter is typed.</summary>
    public class UltraGridFilterCell : UltraGridCell
    {
        internal UltraGridFilterCell(UltraGridRow row, UltraGridColumn column) : base(row, column) { }

        public ColumnFilter ColumnFilter { get { return Column.Band.ColumnFilters[Column]; } }
    }
}
