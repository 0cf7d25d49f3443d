// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabControl
{
    public class ActiveTabChangedEventArgs : EventArgs
    {
        public ActiveTabChangedEventArgs(UltraTab tab, UltraTab previousActiveTab)
        {
            Tab = tab;
            PreviousActiveTab = previousActiveTab;
        }

        public UltraTab Tab { get; private set; }
        public UltraTab PreviousActiveTab { get; private set; }
    }
}
