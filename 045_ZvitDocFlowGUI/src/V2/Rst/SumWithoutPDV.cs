/*
 * Computes a grid custom summary that adds up the SUMWITHOUTPDV cells of the summarised rows,
 * resetting the total at the start of each summary.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace ZvitDocFlowGUI.V2.Rst {
    class SumWithoutPDV :ICustomSummaryCalculator {

        /// <summary>
        /// Running sum; reset in BeginCustomSummary and returned by EndCustomSummary.
        /// </summary>
        decimal totals;
        internal SumWithoutPDV() {}

        public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            this.totals = 0;
        }

        public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
        {
            // Both columns are looked up by name in the band of the summary's source column.
            var nal = row.GetCellValue(summarySettings.SourceColumn.Band.Columns["SUMWITHOUTPDV"]);

            var p = row.GetCellValue(summarySettings.SourceColumn.Band.Columns["SUMPDV"]);

            // A row with DBNull in either column is left out of the total.
            if (nal is DBNull || p is DBNull)
                return;

            try
            {
                var v = Convert.ToDecimal(nal);
                // SUMPDV is converted but not added. A conversion failure in either value is
                // caught, and that row is skipped.
                var val = Convert.ToDecimal(p);

                totals += (v);
            }
            catch (Exception) { 
            }

        }

        public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            return this.totals;
        }
    }
}
