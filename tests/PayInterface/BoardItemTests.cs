using System;
using PayData;
using PayInterface.Envr;
using Xunit;

namespace Tests.PayInterface
{
    public class BoardItemTests
    {
        [Fact]
        public void TheTimeSheetTakesTheHoursOfEachDayByTheirKindAndSkipsAnUnknownKind()
        {
            var byDay = new Boards.BOARDBYDAYDataTable();
            byDay.AddBOARDBYDAYRow(11, 2.5, new DateTime(2026, 3, 3), (short)NORM_HOUR.H_NIGHT_BEG, false, 1);
            byDay.AddBOARDBYDAYRow(12, 8, new DateTime(2026, 3, 7), (short)NORM_HOUR.H_WEEKEND, true, 1);
            byDay.AddBOARDBYDAYRow(13, 4, new DateTime(2026, 3, 9), 9, false, 1);

            var board = new BoardItem();
            board.SetExtendBrd(byDay);

            Assert.Equal(2.5, board.GetNormHour(new DateTime(2026, 3, 3), NORM_HOUR.H_NIGHT_BEG));
            // Hours entered by hand are told apart from the calculated ones.
            Assert.Equal(8, board.GetNormHour((short)7, NORM_HOUR.H_WEEKEND, true));
            Assert.Equal(0, board.GetNormHour((short)7, NORM_HOUR.H_WEEKEND, false));
            Assert.False(board.IsNormHour((short)9));
        }
    }
}
