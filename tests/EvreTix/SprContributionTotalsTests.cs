using System.Data;
using EvreTix.TELDANEX.Contribution.UGrids;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Tests.EvreTix
{
    /// <summary>
    /// The totals under the payment tables of the social-contribution forms: each money column is summed by its
    /// calculator, the returned and earlier-period payment types counting against the total.
    /// </summary>
    public class SprContributionTotalsTests
    {
        // The total of SUM_TOTAL as the forms set it up on their grid.
        private static object Total(ICustomSummaryCalculator calculator, params object[][] rows)
        {
            var table = new DataTable();
            table.Columns.Add("PAY_TP", typeof(string));
            table.Columns.Add("SUM_TOTAL", typeof(decimal));
            foreach (object[] row in rows) table.Rows.Add(row);
            using (var grid = new UltraGrid())
            {
                grid.DataSource = table;
                UltraGridBand band = grid.DisplayLayout.Bands[0];
                band.Summaries.Add("SUM_TOTAL", SummaryType.Custom, calculator, band.Columns["SUM_TOTAL"], SummaryPosition.UseSummaryPositionColumn, null);
                object first = grid.Rows.SummaryValues["SUM_TOTAL"].Value;
                Assert.Equal(first, grid.Rows.SummaryValues["SUM_TOTAL"].Value); // a second pass starts again from nothing
                return first;
            }
        }

        [Fact]
        public void Table6ReturnTypesCountAgainstTheTotal()
        {
            // types 3, 5, 7, 9 and 12 are taken off; an empty amount is skipped; a type that is no number adds
            Assert.Equal(100.0 - 30 - 10 + 5, Total(new Tab6Calc(),
                new object[] { "1", 100m }, new object[] { "5", 30m }, new object[] { "12", 10m },
                new object[] { "3", null }, new object[] { "x", 5m }));
        }

        [Fact]
        public void Table8PreviousYearTypesCountAgainstTheTotal()
        {
            // types 2 and 4 are taken off, all others add, so the total may be below zero
            Assert.Equal(10.0 - 25 - 5 + 7, Total(new Tab8Calc(),
                new object[] { "1", 10m }, new object[] { "2", 25m }, new object[] { "4", 5m }, new object[] { "5", 7m }));
        }
    }
}
