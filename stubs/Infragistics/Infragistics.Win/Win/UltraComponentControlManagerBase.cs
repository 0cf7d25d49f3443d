// Stand-in for the Infragistics control suite (Infragistics.Win.UltraComponentControlManagerBase): only the members the project calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>The base of components that manage controls placed on a container.</summary>
    public abstract class UltraComponentControlManagerBase : System.ComponentModel.Component
    {
        public Control ContainingControl { get; set; }
        public bool Enabled { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public virtual bool Visible { get; set; } = true;
    }
}
