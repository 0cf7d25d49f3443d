using System;
using EvreTix;
using Infragistics.Win.UltraWinGrid;

namespace EvreTix.TELDANEX.Contribution.UGrids
{
    /// <summary>
    /// Signed column total: PAY_TP 2 and 4 rows are subtracted, every other row is added, so a
    /// total can come out negative.
    /// </summary>
    public class Tab8Calc : ICustomSummaryCalculator
    {
        private double sum;

        public Tab8Calc()
        {
        }
        
        #region ICustomSummaryCalculator Members

        public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
        {
            object payTP = row.GetCellValue("PAY_TP");
            
            object o = row.GetCellValue(summarySettings.SourceColumn.Key);
            if (o != DBNull.Value)
            {
                int payType = 0;
                // A PAY_TP that doesn't parse leaves payType at 0, so the row is added rather than
                // subtracted.
                int.TryParse(payTP.ToString(), out payType);
                //line 8.1
                //payTP = 2 The amount of the accrued allowance minus the payments made of the difference immediately (accrued to previous year).
                if (payType == 2)
                    sum -= Convert.ToDouble(o);
                //line 8.2
                //payTP = 4 the amount was allocated to previous financial year;
                else if  (payType == 4)
                    sum -= Convert.ToDouble(o);
                //8.3.- 8.5.
                else
                    sum += Convert.ToDouble(o);
            }
        }

        public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            // The sum is kept between calls, so it must be reset before each new aggregation pass.
            sum = 0;
        }

        public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            return sum;
        }

        #endregion
    }
}
