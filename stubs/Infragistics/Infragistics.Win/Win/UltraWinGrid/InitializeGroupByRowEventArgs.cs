// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.InitializeGroupByRowEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class InitializeGroupByRowEventArgs : EventArgs
    {
        public InitializeGroupByRowEventArgs(UltraGridGroupByRow row, bool reInitialize)
        {
            Row = row;
            ReInitialize = reInitialize;
        }

        public UltraGridGroupByRow Row { get; private set; }
        public bool ReInitialize { get; private set; }
    }
}
