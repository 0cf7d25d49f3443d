// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.ControlContainerTool): only the members the project calls.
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
    /// <summary>A tool that shows a control on a toolbar.</summary>
    public class ControlContainerTool : ToolBase
    {
        public ControlContainerTool(string key) : base(key) { }

        public override ToolBase Clone(bool cloneNewInstance)
        {
            return new ControlContainerTool(Key);
        }

        internal override ToolStripItem CreateItem(bool inMenu)
        {
            Control control = RootTool.Control ?? Control;
            return control == null ? (ToolStripItem)new ToolStripLabel() : new ToolStripControlHost(control);
        }

        public string ControlName { get; set; }

        /// <summary>The control of that name within the manager's container, as the designer names it.</summary>
        internal override Control NamedControl()
        {
            Control container = Manager?.DockWithinContainer;
            if (string.IsNullOrEmpty(ControlName) || container == null)
                return null;
            Control[] found = container.Controls.Find(ControlName, true);
            return found.Length == 0 ? null : found[0];
        }
    }
}
