// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabControl.UltraTabControl): only the members the project calls.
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
    public class UltraTabControl : UltraTabControlBase
    {
    }
}
