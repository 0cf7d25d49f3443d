// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.ToolbarSettings): only the members the project calls.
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
    /// <summary>
    /// The manager's build and Update read none of these settings here. In Infragistics they govern
    /// docking, floating, hiding, padding and appearance.
    /// </summary>
    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean AllowHiding { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowClose { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockTop { get; set; }
        public DefaultableBoolean FillEntireRow { get; set; }
        public DefaultableBoolean UseLargeImages { get; set; }
        public GrabHandleStyle GrabHandleStyle { get; set; }
        public UIElementBorderStyle BorderStyleDocked { get; set; }
        public ToolDisplayStyle ToolDisplayStyle { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int ToolSpacing { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance DockedAppearance { get; set; } = new Appearance();
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public Appearance PressedAppearance { get; set; } = new Appearance();
        public Appearance ToolAppearance { get; set; } = new Appearance();
    }
}
