// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.BeforeSortChangeEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class BeforeSortChangeEventArgs : CancelEventArgs
    {
        public BeforeSortChangeEventArgs(UltraGridBand band, SortedColumnsCollection sortedColumns)
        {
            Band = band;
            SortedColumns = sortedColumns;
        }

        public UltraGridBand Band { get; private set; }
        public SortedColumnsCollection SortedColumns { get; private set; }
        public bool ProcessMode { get; set; }
    }
}
