// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.UltraPanelClientArea): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    /// <summary>The area of a panel that holds its children.</summary>
    public class UltraPanelClientArea : Panel
    {
    }
}
