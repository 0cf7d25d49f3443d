/*
 * Checks that a schedule added to a GraphicList through a new row view over its own table is found
 * by code 7 with plan schedule 3, the argument after the date.
 */
using System;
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
    }
}
