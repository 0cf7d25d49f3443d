// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.UltraLabel): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    /// <summary>A label whose appearance sets its colours, font and alignment.</summary>
    public class UltraLabel : ControlBase
    {
    }
}
