// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.PopupMenuSettings): only the members the project calls.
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
    public class PopupMenuSettings
    {
        public PopupStyle PopupStyle { get; set; }
        public bool ShowSideStrip { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public Appearance ToolAppearance { get; set; } = new Appearance();
        public Appearance SideStripAppearance { get; set; } = new Appearance();

        public DefaultableBoolean UseLargeImages { get; set; }
        public ToolDisplayStyle ToolDisplayStyle { get; set; }
    }
}
