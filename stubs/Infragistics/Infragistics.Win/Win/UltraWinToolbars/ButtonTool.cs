// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.ButtonTool): only the members the project calls.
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
    /// <summary>A push button (a menu item in menus).</summary>
    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }

        public override ToolBase Clone(bool cloneNewInstance)
        {
            return new ButtonTool(Key);
        }

        internal override ToolStripItem CreateItem(bool inMenu)
        {
            return inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
        }
    }
}
