/*
 * Tests for the payroll's timesheet item, which takes its extra hours from a per-day table through
 * SetExtendBrd or its worked days from arrays passed to the constructor. Each test then reads back
 * totals or single lookups, or writes the day rows out again.
 */
using System;
using System.Linq;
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
            // Kind 9 is not among the NORM_HOUR values used here, so this row should give the item
            // nothing.
            byDay.AddBOARDBYDAYRow(13, 4, new DateTime(2026, 3, 9), 9, false, 1);

            var board = new BoardItem();
            board.SetExtendBrd(byDay);

            Assert.Equal(2.5, board.GetNormHour(new DateTime(2026, 3, 3), NORM_HOUR.H_NIGHT_BEG));
            // Hours entered by hand are told apart from the calculated ones.
            Assert.Equal(8, board.GetNormHour((short)7, NORM_HOUR.H_WEEKEND, true));
            // The same day and kind with the flag false gives 0, because the only row for that day
            // carries the flag true.
            Assert.Equal(0, board.GetNormHour((short)7, NORM_HOUR.H_WEEKEND, false));
            Assert.False(board.IsNormHour((short)9));
        }

        [Fact]
        public void ATimeSheetBuiltFromItsDaysCountsTheWorkedDaysAndHours()
        {
            var codes = new int[31];
            var hours = new double[31];
            // Only days 1 and 2 have a nonzero code, so the worked time is 2 days and 8 + 7.5 =
            // 15.5 hours.
            codes[1] = codes[2] = 1;
            hours[1] = 8;
            hours[2] = 7.5;

            var board = new BoardItem(1, 5, new DateTime(2026, 3, 1), 0, 1, 0, false, codes, hours, DateTime.MinValue, 0,
                new Boards.BOARDBYDAYDataTable());

            Assert.Equal(2, board.FactTime.Days);
            Assert.Equal(15.5, board.FactTime.Hours);
        }

        [Fact]
        public void TheExtraHoursOfSeveralDaysAreWrittenOutOnTheirOwnDays()
        {
            var byDay = new Boards.BOARDBYDAYDataTable();
            byDay.AddBOARDBYDAYRow(11, 2.5, new DateTime(2026, 3, 3), (short)NORM_HOUR.H_NIGHT_BEG, false, 1);
            byDay.AddBOARDBYDAYRow(12, 4, new DateTime(2026, 3, 9), (short)NORM_HOUR.H_NIGHT_BEG, false, 1);
            var board = new BoardItem(1, 5, new DateTime(2026, 3, 1), 0, 1, 0, false, DateTime.MinValue, 0);
            board.SetExtendBrd(byDay);

            var written = new Boards.BOARDBYDAYDataTable();
            board.ToAddRowByDay(written);

            // The rows are sorted before comparing, so the order in which ToAddRowByDay writes
            // them does not matter.
            Assert.Equal(new[] { "2026-03-03 2.5", "2026-03-09 4" }, written.Rows.Cast<Boards.BOARDBYDAYRow>()
                .Select(r => r.DT_RP.ToString("yyyy-MM-dd") + " " + r.DHOUR.ToString(System.Globalization.CultureInfo.InvariantCulture)).OrderBy(r => r));
        }
    }
}
