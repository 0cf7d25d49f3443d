// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabControl.UltraTabStripControl): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>A tab strip whose tabs all show one shared page.</summary>
    public class UltraTabStripControl : UltraTabControlBase
    {
    }
}
