// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SummaryValueChangedEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class SummaryValueChangedEventArgs : EventArgs
    {
        public SummaryValueChangedEventArgs(SummaryValue summaryValue)
        {
            SummaryValue = summaryValue;
        }

        public SummaryValue SummaryValue { get; private set; }
    }
}
