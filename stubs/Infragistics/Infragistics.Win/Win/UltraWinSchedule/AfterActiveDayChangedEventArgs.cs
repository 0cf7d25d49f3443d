// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.AfterActiveDayChangedEventArgs): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
    public class AfterActiveDayChangedEventArgs : EventArgs
    {
        public AfterActiveDayChangedEventArgs(Day day)
        {
            Day = day;
        }

        public Day Day { get; private set; }
    }
}
