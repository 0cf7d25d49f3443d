// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.InstanceProps): only the members the project calls.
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
    /// <summary>The properties of one place a tool is shown in.</summary>
    public class InstanceProps
    {
        private readonly ToolBase tool;

        internal InstanceProps(ToolBase tool)
        {
            this.tool = tool;
        }

        public bool IsFirstInGroup { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public ToolDisplayStyle DisplayStyle { get; set; }
        public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
        public AppearancesLarge AppearancesLarge { get; } = new AppearancesLarge();
        public bool Spring { get; set; }
    }
}
