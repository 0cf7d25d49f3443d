// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    public delegate void SpinButtonClickEventHandler(object sender, SpinButtonClickEventArgs e);
}
