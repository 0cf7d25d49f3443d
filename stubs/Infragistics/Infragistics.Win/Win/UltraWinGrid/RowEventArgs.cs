// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; private set; }
    }
}
