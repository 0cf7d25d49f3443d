// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.Ribbon): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>The ribbon of a toolbars manager; the stand-in shows none.</summary>
    public class Ribbon
    {
        public bool Visible { get; set; }
    }
}
