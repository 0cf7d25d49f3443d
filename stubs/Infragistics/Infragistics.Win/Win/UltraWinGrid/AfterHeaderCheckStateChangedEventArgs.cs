// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AfterHeaderCheckStateChangedEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class AfterHeaderCheckStateChangedEventArgs : EventArgs
    {
        public AfterHeaderCheckStateChangedEventArgs(UltraGridColumn column, RowsCollection rows)
        {
            Column = column;
            Rows = rows;
        }

        public UltraGridColumn Column { get; private set; }
        public RowsCollection Rows { get; private set; }
    }
}
