// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.CalendarCombo): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    public static class CalendarCombo
    {
        public class DateButton
        {
            public string Caption { get; set; }
            public DateButtonType Type { get; set; }
            public int Value { get; set; }
        }
    }
}
