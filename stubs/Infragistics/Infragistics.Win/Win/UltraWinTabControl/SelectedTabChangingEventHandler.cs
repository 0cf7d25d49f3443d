// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabControl
{
    public delegate void SelectedTabChangingEventHandler(object sender, SelectedTabChangingEventArgs e);
}
