// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabControl
{
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
}
