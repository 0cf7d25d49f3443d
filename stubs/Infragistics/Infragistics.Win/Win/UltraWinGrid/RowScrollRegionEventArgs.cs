// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class RowScrollRegionEventArgs : EventArgs
    {
        public RowScrollRegionEventArgs(RowScrollRegion rowScrollRegion)
        {
            RowScrollRegion = rowScrollRegion;
        }

        public RowScrollRegion RowScrollRegion { get; private set; }
    }
}
