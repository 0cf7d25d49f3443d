// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ColumnFiltersCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The column filters of a band.</summary>
    public class ColumnFiltersCollection : IEnumerable<ColumnFilter>
    {
        private readonly UltraGridBand band;
        private readonly Dictionary<UltraGridColumn, ColumnFilter> filters = new Dictionary<UltraGridColumn, ColumnFilter>();

        internal ColumnFiltersCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public FilterLogicalOperator LogicalOperator { get; set; }
        public int Count { get { return filters.Count; } }

        public ColumnFilter this[UltraGridColumn column]
        {
            get
            {
                ColumnFilter filter;
                if (!filters.TryGetValue(column, out filter)) filters[column] = filter = new ColumnFilter(column);
                return filter;
            }
        }

        public ColumnFilter this[string key] { get { return this[band.Columns[key]]; } }

        public void ClearAllFilters()
        {
            foreach (ColumnFilter filter in filters.Values) filter.FilterConditions.Clear();
        }

        /// <summary>True when the row meets every column's filter (or any, when joined by Or).</summary>
        internal bool Passes(UltraGridRow row)
        {
            bool any = false, all = true, used = false;
            foreach (ColumnFilter filter in filters.Values)
            {
                if (filter.FilterConditions.Count == 0) continue;
                used = true;
                bool passes = filter.DoesRowPassFilters(row);
                any |= passes;
                all &= passes;
            }
            if (!used) return true;
            return LogicalOperator == FilterLogicalOperator.Or ? any : all;
        }

        public IEnumerator<ColumnFilter> GetEnumerator() { return new List<ColumnFilter>(filters.Values).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public void CopyFrom(ColumnFiltersCollection source)
        {
            LogicalOperator = source.LogicalOperator;
            foreach (ColumnFilter filter in source)
            {
                if (!band.Columns.Exists(filter.Column.Key)) continue;
                ColumnFilter target = this[filter.Column.Key];
                target.FilterConditions.Clear();
                target.LogicalOperator = filter.LogicalOperator;
                foreach (FilterCondition condition in filter.FilterConditions)
                    target.FilterConditions.Add(condition.ComparisionOperator, condition.CompareValue);
            }
        }
    }
}
