// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.UltraExpandableGroupBoxPanel): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    /// <summary>The part of an expandable group box that holds its controls.</summary>
    public class UltraExpandableGroupBoxPanel : Panel
    {
    }
}
