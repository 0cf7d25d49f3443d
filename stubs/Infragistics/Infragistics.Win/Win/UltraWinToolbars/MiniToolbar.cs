// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.MiniToolbar): only the members the project calls.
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
    /// <summary>The small toolbar shown beside a selection.</summary>
    public class MiniToolbar
    {
        public MiniToolbar()
        {
            NonInheritedTools = new ToolsCollection(null, null);
        }

        public ToolsCollection NonInheritedTools { get; private set; }
        public int ToolRowCount { get; set; }
    }
}
