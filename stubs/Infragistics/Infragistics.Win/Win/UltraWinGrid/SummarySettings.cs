// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SummarySettings): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A summary of a band: what it works out over which column, and where it is shown.</summary>
    public class SummarySettings : UltraGridSummary
    {
        public SummarySettings() { }

        public SummarySettings(string key, SummaryType summaryType, ICustomSummaryCalculator customSummaryCalculator, string sourceColumnKey, int sourceColumnIndex, bool sourceColumnIsInCurrentBand,
            string bandKey, int bandIndex, SummaryPosition summaryPosition, string summaryPositionColumnKey, int summaryPositionColumnIndex, bool summaryPositionColumnIsInCurrentBand)
        {
            Key = key;
            SummaryType = summaryType;
            CustomSummaryCalculator = customSummaryCalculator;
            SourceColumnKey = sourceColumnKey;
            SummaryPosition = summaryPosition;
            SummaryPositionColumnKey = summaryPositionColumnKey;
        }

        internal string SourceColumnKey, SummaryPositionColumnKey;
        private UltraGridColumn sourceColumn, summaryPositionColumn;

        public UltraGridBand Band { get; internal set; }
        public SummaryType SummaryType { get; set; }
        public ICustomSummaryCalculator CustomSummaryCalculator { get; set; }
        public SummaryPosition SummaryPosition { get; set; }
        public string Formula { get; set; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public int Lines { get; set; } = 1;
        public bool Hidden { get; set; }
        public IFormatProvider DisplayFormatProvider { get; set; }
        public string ToolTipText { get; set; }

        public UltraGridColumn SourceColumn
        {
            get
            {
                if (sourceColumn == null && SourceColumnKey != null && Band != null && Band.Columns.Exists(SourceColumnKey))
                    sourceColumn = Band.Columns[SourceColumnKey];
                return sourceColumn;
            }
            set { sourceColumn = value; }
        }

        public UltraGridColumn SummaryPositionColumn
        {
            get
            {
                if (summaryPositionColumn == null && SummaryPositionColumnKey != null && Band != null && Band.Columns.Exists(SummaryPositionColumnKey))
                    summaryPositionColumn = Band.Columns[SummaryPositionColumnKey];
                return summaryPositionColumn ?? SourceColumn;
            }
            set { summaryPositionColumn = value; }
        }

        public void Refresh()
        {
            if (Band != null) Band.RefreshGrid();
        }

        /// <summary>Works the summary out over the rows that the filters keep.</summary>
        internal object Calculate(RowsCollection rows)
        {
            if (SummaryType == SummaryType.Custom)
            {
                if (CustomSummaryCalculator == null) return null;
                CustomSummaryCalculator.BeginCustomSummary(this, rows);
                foreach (UltraGridRow row in rows)
                    if (!row.IsFilteredOut) CustomSummaryCalculator.AggregateCustomSummary(this, row);
                return CustomSummaryCalculator.EndCustomSummary(this, rows);
            }
            // A formula summary is not evaluated in this stub: its value is null, whereas the real
            // grid works its Formula out through a calculation manager.
            if (SummaryType == SummaryType.Formula) return null;
            int count = 0;
            decimal sum = 0;
            object min = null, max = null;
            foreach (UltraGridRow row in rows)
            {
                if (row.IsFilteredOut) continue;
                object value = SourceColumn == null ? null : row.GetCellValue(SourceColumn);
                if (SummaryType == SummaryType.Count) { count++; continue; }
                if (value == null || value is DBNull) continue;
                count++;
                if (min == null || RowsCollection.CompareValues(value, min) < 0) min = value;
                if (max == null || RowsCollection.CompareValues(value, max) > 0) max = value;
                if (value is IConvertible && !(value is string) && !(value is DateTime)) sum += Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            }
            switch (SummaryType)
            {
                case SummaryType.Count: return count;
                case SummaryType.Sum: return sum;
                case SummaryType.Average: return count == 0 ? 0m : sum / count;
                case SummaryType.Minimum: return min;
                case SummaryType.Maximum: return max;
            }
            return null;
        }

        public Appearance GroupBySummaryValueAppearance { get; set; } = new Appearance();
    }
}
