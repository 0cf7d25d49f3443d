// Stand-in for the Infragistics control suite (Infragistics.Win.CheckedListSettings): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>How a combo shows check boxes for its items.</summary>
    public class CheckedListSettings
    {
        public string CheckStateMember { get; set; }
        public string ListSeparator { get; set; } = ", ";
        public ItemCheckArea ItemCheckArea { get; set; }
        public EditorWithComboValueSource EditorValueSource { get; set; }
    }
}
