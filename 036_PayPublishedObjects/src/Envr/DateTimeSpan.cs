using System;

namespace PayPublishedObjects.Envr
{
    /// <summary>
    /// The full years, months and days between two dates, as a seniority is counted.
    /// </summary>
    public struct DateTimeSpan
    {
        public int Years;
        public int Months;
        public int Days;

        /// <summary>
        /// Counts from the earlier date to the later one, in either order of the arguments: full years first, then
        /// full months, then the days left (from the 1st of January of year 1, 11 months and 35 days give 1 year and
        /// 4 days).
        /// </summary>
        public static DateTimeSpan CompareDates(DateTime first, DateTime second)
        {
            DateTime from = first < second ? first : second;
            DateTime to = first < second ? second : first;
            DateTimeSpan span = new DateTimeSpan();
            while (span.Years < to.Year - from.Year && from.AddYears(span.Years + 1) <= to)
                span.Years++;
            DateTime afterYears = from.AddYears(span.Years);
            while (afterYears.AddMonths(span.Months + 1) <= to)
                span.Months++;
            span.Days = (to.Date - afterYears.AddMonths(span.Months).Date).Days;
            return span;
        }
    }
}
