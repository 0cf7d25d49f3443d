/*
 * Computes a signed total for a grid custom summary: the grid calls Begin to reset the total,
 * Aggregate for each row, then End to read it. Rows whose PAY_TP parses to 3, 5, 7, 9 or 12
 * subtract their source-column value, and other rows add it.
 */
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using System;

namespace EvreTix.TELDANEX.Contribution.UGrids
{
    public class Tab6Calc : ICustomSummaryCalculator
    {
        private double sum;
        public Tab6Calc()
        {            
        }

        public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
        {            
            var v1 = row.GetCellValue("PAY_TP");
            var v2 = row.GetCellValue(summarySettings.SourceColumn.Key);
            // DBNull values are skipped, so they leave the total unchanged.
            if (v2 != DBNull.Value)
            {
                int pay_code = 0;
                // If PAY_TP does not parse, pay_code is 0 and the value is added.
                int.TryParse(v1.ToString(), out pay_code);
                switch (pay_code)
                {
                    case 3:
                    case 5:                    
                    case 7:
                    case 9:
                    case 12:
                        sum -= Convert.ToDouble(v2);
                        break;
                    default:
                        sum += Convert.ToDouble(v2);
                        break;
                }

            }
        }

        public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            // Clearing here keeps totals from earlier passes out of this one.
            sum = 0;
        }

        public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            return sum;
        }
    }
}
