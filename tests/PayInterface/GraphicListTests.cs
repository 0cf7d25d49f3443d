/*
 * Checks GraphicList in memory, with no database: a schedule record added through a row view of
 * its own TabGraphics table is read back by code through GetGraphic, and setCalendar stores each
 * year's calendar of a schedule so that getCalendar returns those same objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PayInterface.Envr;
using Xunit;

namespace Tests.PayInterface
{
    public class GraphicListTests
    {
        [Fact]
        public void AScheduleAddedThroughARowViewKeepsItsPlanSchedule()
        {
            var graphics = new GraphicList();
            DataRowView drv = new DataView(graphics.TabGraphics).AddNew();

            graphics.AddGraphicRec(drv, 7, 7, "Змінний", 7, 1, 8, 1, 0, 1, 1, 0, 1, 1, 0, new DateTime(2024, 1, 1), 3, 0);

            Assert.Equal(3, graphics.GetGraphic(7).GRAPHICPLAN);
        }

        [Fact]
        public void CalendarsOfANewScheduleForTwoYearsAreBothMerged()
        {
            var graphics = new GraphicList();
            var years = new Dictionary<int, CalendarItem> { { 2023, new CalendarItem() }, { 2024, new CalendarItem() } };

            // The outer key (7) is the first argument later given to getCalendar, and the inner
            // keys are years; Assert.Same checks that the stored objects themselves come back for
            // both years.
            graphics.setCalendar(new Dictionary<int, Dictionary<int, CalendarItem>> { { 7, years } });

            Assert.Same(years[2023], graphics.getCalendar(7, 2023));
            Assert.Same(years[2024], graphics.getCalendar(7, 2024));
        }
    }
}
