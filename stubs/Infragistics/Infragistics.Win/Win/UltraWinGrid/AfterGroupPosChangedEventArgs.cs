// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class AfterGroupPosChangedEventArgs : EventArgs
    {
        public AfterGroupPosChangedEventArgs(PosChanged posChanged, GroupHeader[] groupHeaders)
        {
            PosChanged = posChanged;
            GroupHeaders = groupHeaders;
        }

        public PosChanged PosChanged { get; private set; }
        public GroupHeader[] GroupHeaders { get; private set; }
    }
}
