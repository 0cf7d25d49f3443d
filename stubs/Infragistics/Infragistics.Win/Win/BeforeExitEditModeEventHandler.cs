// Stand-in for the Infragistics control suite (Infragistics.Win.BeforeExitEditModeEventHandler): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);
}
