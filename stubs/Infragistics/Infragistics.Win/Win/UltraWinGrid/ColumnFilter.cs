// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ColumnFilter): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The conditions that a column's values must meet for a row to stay shown.</summary>
    public class ColumnFilter
    {
        internal ColumnFilter(UltraGridColumn column)
        {
            Column = column;
            FilterConditions = new FilterConditionsCollection(this);
        }

        public UltraGridColumn Column { get; private set; }
        public FilterConditionsCollection FilterConditions { get; private set; }
        public FilterLogicalOperator LogicalOperator { get; set; }

        public void ClearFilterConditions()
        {
            FilterConditions.Clear();
        }

        public bool DoesRowPassFilters(UltraGridRow row)
        {
            if (FilterConditions.Count == 0) return true;
            foreach (FilterCondition condition in FilterConditions)
            {
                bool met = condition.MeetsCriteria(row);
                if (LogicalOperator == FilterLogicalOperator.Or && met) return true;
                if (LogicalOperator == FilterLogicalOperator.And && !met) return false;
            }
            return LogicalOperator == FilterLogicalOperator.And;
        }

        internal void Changed()
        {
            if (Column.Band != null) Column.Band.RefreshGrid();
        }
    }
}
