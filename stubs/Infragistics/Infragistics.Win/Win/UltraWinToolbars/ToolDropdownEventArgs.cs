// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.ToolDropdownEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolDropdownEventArgs : EventArgs
    {
        public ToolDropdownEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; private set; }
    }
}
