// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ColScrollRegionEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class ColScrollRegionEventArgs : EventArgs
    {
        public ColScrollRegionEventArgs(ColScrollRegion colScrollRegion)
        {
            ColScrollRegion = colScrollRegion;
        }

        public ColScrollRegion ColScrollRegion { get; private set; }
    }
}
