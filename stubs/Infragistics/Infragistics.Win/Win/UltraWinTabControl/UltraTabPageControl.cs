// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabControl.UltraTabPageControl): only the members the project calls.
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
    /// <summary>The page that shows a tab's controls.</summary>
    public class UltraTabPageControl : Panel
    {
        public UltraTab Tab { get; internal set; }

        public UltraTabControlBase TabControl { get { return Parent as UltraTabControlBase ?? (Tab == null ? null : Tab.TabControl); } }
    }
}
