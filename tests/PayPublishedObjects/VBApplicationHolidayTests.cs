using System;
using System.Data;
using PayPublishedObjects.Calculation;
using Xunit;

namespace Tests.PayPublishedObjects
{
    /// <summary>
    /// The calculation's holiday rule (VBApplication.IsHolidayDate over the holiday book's rows): a one-off holiday only on its
    /// date, a yearly one on its day and month from its first year up to its end, and, for the methods 9 and 10, not when the
    /// kind of pay starts in or before the holiday's first month.
    /// </summary>
    public class VBApplicationHolidayTests
    {
        [Fact]
        public void OneOffAndYearlyHolidaysMatchAsTheirBookRowsSay()
        {
            DataTable book = new DataTable();
            book.Columns.Add("DT_BEG", typeof(DateTime));
            book.Columns.Add("DT_END", typeof(DateTime));
            book.Columns.Add("HOLIDAYCONST", typeof(int));
            book.Rows.Add(new DateTime(2024, 3, 8), DBNull.Value, 0);
            book.Rows.Add(new DateTime(2010, 5, 9), DBNull.Value, 1);
            book.Rows.Add(new DateTime(2000, 7, 16), new DateTime(2015, 12, 31), 1);
            VBApplication app = new VBApplication();

            Assert.True(app.IsHolidayDate(book, new DateTime(2024, 3, 8)));
            Assert.False(app.IsHolidayDate(book, new DateTime(2025, 3, 8)));
            Assert.True(app.IsHolidayDate(book, new DateTime(2023, 5, 9)));
            Assert.False(app.IsHolidayDate(book, new DateTime(2009, 5, 9)));
            Assert.True(app.IsHolidayDate(book, new DateTime(2015, 7, 16)));
            Assert.False(app.IsHolidayDate(book, new DateTime(2016, 7, 16)));

            app.ParamsVo.iCdMethod = 9;
            app.ParamsVo.dtBegVo = new DateTime(2010, 5, 20);
            Assert.False(app.IsHolidayDate(book, new DateTime(2023, 5, 9)));
            app.ParamsVo.dtBegVo = new DateTime(2010, 6, 1);
            Assert.True(app.IsHolidayDate(book, new DateTime(2023, 5, 9)));
            app.ParamsVo.iCdMethod = 10;
            app.ParamsVo.dtRegPeriod = new DateTime(2010, 4, 1);
            Assert.False(app.IsHolidayDate(book, new DateTime(2023, 5, 9)));
        }
    }
}
