// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AfterSummaryDialogEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class AfterSummaryDialogEventArgs : EventArgs
    {
        public AfterSummaryDialogEventArgs(UltraGridColumn column, bool summariesChanged)
        {
            Column = column;
            SummariesChanged = summariesChanged;
        }

        public UltraGridColumn Column { get; private set; }
        public bool SummariesChanged { get; private set; }
    }
}
