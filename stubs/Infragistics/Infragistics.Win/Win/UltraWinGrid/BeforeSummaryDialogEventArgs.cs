// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.BeforeSummaryDialogEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class BeforeSummaryDialogEventArgs : CancelEventArgs
    {
        public BeforeSummaryDialogEventArgs(UltraGridColumn column)
        {
            Column = column;
        }

        public UltraGridColumn Column { get; private set; }

        public Form SummaryDialog { get; set; } = new Form();
    }
}
