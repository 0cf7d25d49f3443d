/*
 * Computes a custom column summary for an Infragistics grid. The grid calls BeginCustomSummary to
 * zero both running totals, then AggregateCustomSummary once per row, then EndCustomSummary to
 * read the total. Only a source column keyed FLOATVAL (summed as double) or LONGVAL (summed as
 * long) produces a value. Hidden rows and null or DBNull cells add nothing.
 */
using System;
using Infragistics.Win.UltraWinGrid;

namespace EvreTix.Doc
{
    public class ConsHistorySummaryCalculator : ICustomSummaryCalculator
    {
        private double _FloatSum;
        private long _LongSum;

        public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
        {
            if (summarySettings.SourceColumn == null)
                return;
            if (row.HiddenResolved)
                return;

            UltraGridColumn col = summarySettings.SourceColumn;
            object         val  = row.GetCellValue(col);
            if (val == null || val == DBNull.Value) return;

            if (col.Key == "FLOATVAL") _FloatSum += Convert.ToDouble(val);
            else if (col.Key == "LONGVAL") _LongSum += Convert.ToInt64(val);
        }

        public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            _FloatSum = 0;
            _LongSum  = 0;
        }

        public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            if (summarySettings.SourceColumn == null)
                return null;

            // The total is returned boxed, so FLOATVAL yields a double and LONGVAL a long; any
            // other key yields null.
            if (summarySettings.SourceColumn.Key == "FLOATVAL") return _FloatSum;
            if (summarySettings.SourceColumn.Key == "LONGVAL") return _LongSum;

            return null;
        }
    }
}
