// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.ListToolItem): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>An entry of a list tool.</summary>
    public class ListToolItem
    {
        public string Key { get; set; }
        public string Text { get; set; }
        public object Value { get; set; }
    }
}
