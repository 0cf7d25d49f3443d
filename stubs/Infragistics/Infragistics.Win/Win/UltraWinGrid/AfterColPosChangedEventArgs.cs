// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AfterColPosChangedEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class AfterColPosChangedEventArgs : EventArgs
    {
        public AfterColPosChangedEventArgs(PosChanged posChanged, ColumnHeader[] columnHeaders)
        {
            PosChanged = posChanged;
            ColumnHeaders = columnHeaders;
        }

        public PosChanged PosChanged { get; private set; }
        public ColumnHeader[] ColumnHeaders { get; private set; }
    }
}
