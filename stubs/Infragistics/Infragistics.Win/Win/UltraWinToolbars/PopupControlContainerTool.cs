// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.PopupControlContainerTool): only the members the project calls.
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
    /// <summary>A tool that drops down a control.</summary>
    public class PopupControlContainerTool : ToolBase
    {
        public PopupControlContainerTool(string key) : base(key) { }

        public Control PopupControl { get; set; }

        public override ToolBase Clone(bool cloneNewInstance)
        {
            return new PopupControlContainerTool(Key) { PopupControl = PopupControl };
        }

        /// <summary>
        /// This stub hosts the root tool's popup control in a WinForms drop-down button that is
        /// refilled on each opening, while Infragistics draws its toolbars itself.
        /// </summary>
        internal override ToolStripItem CreateItem(bool inMenu)
        {
            ToolStripDropDownButton button = new ToolStripDropDownButton();
            button.DropDownOpening += delegate
            {
                button.DropDownItems.Clear();
                Control control = ((PopupControlContainerTool)RootTool).PopupControl;
                if (control != null) button.DropDownItems.Add(new ToolStripControlHost(control));
            };
            button.DropDownItems.Add(new ToolStripMenuItem("..."));
            return button;
        }
    }
}
