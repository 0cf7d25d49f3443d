// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    public class BeforeToolbarListDropdownEventArgs : CancelEventArgs
    {
        public BeforeToolbarListDropdownEventArgs() { }

        public bool ShowQuickCustomizeMenu { get; set; }
        public bool ShowCustomizeMenuItem { get; set; }
        public bool ShowToolbarList { get; set; }
    }
}
