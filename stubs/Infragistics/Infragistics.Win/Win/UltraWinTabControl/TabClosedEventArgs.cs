// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabControl.TabClosedEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabControl
{
    public class TabClosedEventArgs : EventArgs
    {
        public TabClosedEventArgs(UltraTab tab)
        {
            Tab = tab;
        }

        public UltraTab Tab { get; private set; }
    }
}
