// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.UltraToolbarBase): only the members the project calls.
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
    /// <summary>The base of toolbars.</summary>
    public abstract class UltraToolbarBase : KeyedSubObjectBase
    {
        protected UltraToolbarBase(string key) : base(key) { }

        /// <summary>The tools placed on this toolbar.</summary>
        public abstract ToolsCollection NonInheritedTools { get; }
    }
}
