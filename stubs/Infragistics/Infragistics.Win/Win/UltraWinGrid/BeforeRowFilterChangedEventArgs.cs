// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.BeforeRowFilterChangedEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class BeforeRowFilterChangedEventArgs : CancelEventArgs
    {
        public BeforeRowFilterChangedEventArgs(ColumnFilter newColumnFilter)
        {
            NewColumnFilter = newColumnFilter;
        }

        public ColumnFilter NewColumnFilter { get; private set; }

        public ProcessMode ProcessMode { get; set; }
    }
}
