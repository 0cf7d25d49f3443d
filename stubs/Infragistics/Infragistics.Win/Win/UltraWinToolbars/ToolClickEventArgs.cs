// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.ToolClickEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool, ListToolItem listToolItem)
        {
            Tool = tool;
            ListToolItem = listToolItem;
        }

        public ToolBase Tool { get; private set; }
        public ListToolItem ListToolItem { get; private set; }
    }
}
