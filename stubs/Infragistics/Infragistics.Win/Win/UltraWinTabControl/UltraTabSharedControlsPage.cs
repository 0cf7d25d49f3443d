// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage): only the members the project calls.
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
    /// <summary>The page whose controls every tab shows.</summary>
    public class UltraTabSharedControlsPage : UltraTabPageControl
    {
    }
}
