// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.Resources): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>The explorer bar's display strings, which callers may override.</summary>
    public static class Resources
    {
        public static readonly ResourceCustomizer Customizer = new ResourceCustomizer();
    }
}
