// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.DaysOfYearLook): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    public class DaysOfYearLook
    {
        private readonly Dictionary<int, DayOfYearLook> looks = new Dictionary<int, DayOfYearLook>();

        public DayOfYearLook this[int month, int day]
        {
            get
            {
                int key = month * 100 + day;
                DayOfYearLook look;
                if (!looks.TryGetValue(key, out look)) looks[key] = look = new DayOfYearLook();
                return look;
            }
        }

        /// <summary>The look of the date's day of the year (its month and day).</summary>
        public DayOfYearLook this[DateTime date]
        {
            get { return this[date.Month, date.Day]; }
        }
    }
}
