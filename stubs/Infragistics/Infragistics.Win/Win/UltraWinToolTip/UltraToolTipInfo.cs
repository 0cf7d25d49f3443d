// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolTip.UltraToolTipInfo): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolTip
{
    /// <summary>The tool tip a control shows: its text, title and image.</summary>
    public class UltraToolTipInfo
    {
        public UltraToolTipInfo() { }

        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            ToolTipText = toolTipText;
            ToolTipImage = toolTipImage;
            ToolTipTitle = toolTipTitle;
            Enabled = enabled;
        }

        public string ToolTipText { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipImage ToolTipImage { get; set; }
        public DefaultableBoolean Enabled { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public ToolTipTextStyle ToolTipTextStyle { get; set; }
    }
}
