// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterRowEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class FilterRowEventArgs : EventArgs
    {
        public FilterRowEventArgs(UltraGridRow row, bool rowFilteredOut)
        {
            Row = row;
            RowFilteredOut = rowFilteredOut;
        }

        public UltraGridRow Row { get; private set; }
        public bool RowFilteredOut { get; set; }
    }
}
