// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinStatusBar.UltraStatusBar): only the members the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinStatusBar
{
    /// <summary>A status bar of keyed panels.</summary>
    public class UltraStatusBar : StatusStrip, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        public UltraStatusBar()
        {
            Panels = new StatusPanelsCollection(this);
        }

        public StatusPanelsCollection Panels { get; private set; }
        public Appearance PanelAppearance { get; set; } = new Appearance();
        public bool UseAppStyling { get; set; } = true;
        public UIElementBorderStyle BorderStylePanel { get; set; }
    }
}
