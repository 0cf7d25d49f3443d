// Stand-in for the Infragistics control suite (Infragistics.Win.IUltraControl): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>A control of the suite.</summary>
    public interface IUltraControl
    {

        IUIElementDrawFilter DrawFilter { get; set; }
    }
}
