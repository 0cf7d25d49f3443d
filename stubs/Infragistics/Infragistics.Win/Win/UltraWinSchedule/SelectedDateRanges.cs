// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.SelectedDateRanges): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// A list of date ranges whose SelectedDaysCount counts days inclusively: 3 to 5 March gives 3.
    /// </summary>
    public class SelectedDateRanges : List<DateRange>
    {
        public int SelectedDaysCount
        {
            get { int count = 0; foreach (DateRange range in this) count += (int)(range.EndDate.Date - range.StartDate.Date).TotalDays + 1; return count; }
        }

        public new void Add(DateRange range) { base.Add(range); }

        public void Add(DateTime date) { base.Add(new DateRange(date, date)); }
    }
}
