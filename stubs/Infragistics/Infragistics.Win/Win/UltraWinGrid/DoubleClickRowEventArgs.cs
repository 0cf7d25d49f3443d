// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row, RowArea rowArea)
        {
            Row = row;
            RowArea = rowArea;
        }

        public UltraGridRow Row { get; private set; }
        public RowArea RowArea { get; private set; }
    }
}
