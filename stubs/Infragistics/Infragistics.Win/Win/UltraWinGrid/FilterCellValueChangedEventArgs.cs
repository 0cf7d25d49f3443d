// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterCellValueChangedEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class FilterCellValueChangedEventArgs : EventArgs
    {
        public FilterCellValueChangedEventArgs(UltraGridCell filterCell)
        {
            FilterCell = filterCell;
        }

        public UltraGridCell FilterCell { get; private set; }
        public bool Handled { get; set; }
    }
}
