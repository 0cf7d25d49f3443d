using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZvitDocFlowGUI.Rst;
using ZvitDocFlowInterface.Rst;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>The day totals that the document flow register's calendar draws in each day's cell.</summary>
    public class CommonDrawHelperTests
    {
        [Fact]
        public void EachDayFindsItsOwnTotalsAndTheBarsScaleToTheBusiestDay()
        {
            // The server gives the totals ordered by month, then day.
            var totals = new[] { (28, 1, 3, 1), (31, 1, 0, 9), (1, 2, 4, 4), (15, 2, 12, 2), (2, 3, 1, 0) }
                .Select(t => new DayTotalsData { Day = t.Item1, Month = t.Item2, DocsInCount = t.Item3, DocsOutCount = t.Item4 })
                .ToList();

            foreach (var day in totals)
                Assert.Same(day, CommonDrawHelper.GetDayTotals(totals, day.Day, day.Month));
            // A day without documents, and one whose day number stands in another month, have no totals.
            Assert.Null(CommonDrawHelper.GetDayTotals(totals, 16, 2));
            Assert.Null(CommonDrawHelper.GetDayTotals(totals, 31, 2));
            Assert.Null(CommonDrawHelper.GetDayTotals(new List<DayTotalsData>(), 1, 1));

            Assert.Equal(12, CommonDrawHelper.GetMaxVal(totals));
        }
    }
}
