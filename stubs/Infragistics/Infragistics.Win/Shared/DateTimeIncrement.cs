// Stand-in for the Infragistics control suite (Infragistics.Shared.DateTimeIncrement): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
    /// <summary>The step a date editor's spin buttons move its value by.</summary>
    public class DateTimeIncrement
    {
        public int Years { get; set; }
        public int Months { get; set; }
        public int Days { get; set; }
        public int Hours { get; set; }
        public int Minutes { get; set; }
        public int Seconds { get; set; }

        public DateTime Add(DateTime value, int sign)
        {
            return value.AddYears(sign * Years).AddMonths(sign * Months).AddDays(sign * Days)
                .AddHours(sign * Hours).AddMinutes(sign * Minutes).AddSeconds(sign * Seconds);
        }
    }
}
