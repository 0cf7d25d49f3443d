// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.LabelTool): only the members the project calls.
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
    /// <summary>A caption on a toolbar.</summary>
    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key) { }

        public override ToolBase Clone(bool cloneNewInstance)
        {
            return new LabelTool(Key);
        }

        internal override ToolStripItem CreateItem(bool inMenu)
        {
            return new ToolStripLabel();
        }
    }
}
