// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.UltraListViewSettingsBase): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    /// <summary>The settings every view style of a list view has.</summary>
    public abstract class UltraListViewSettingsBase
    {
        public Size ImageSize { get; set; }
    }
}
