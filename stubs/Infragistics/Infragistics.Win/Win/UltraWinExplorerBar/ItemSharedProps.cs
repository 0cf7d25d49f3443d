// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.ItemSharedProps): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class ItemSharedProps
    {
        internal UltraExplorerBarItem Item;
        private bool enabled = true, visible = true;

        public bool Enabled { get { return enabled; } set { enabled = value; Item?.Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Item?.Changed(); } }
        public string ToolTipText { get; set; }
    }
}
