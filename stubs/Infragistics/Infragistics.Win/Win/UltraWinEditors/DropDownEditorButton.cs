// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.DropDownEditorButton): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A button that drops down a control under the editor.</summary>
    public class DropDownEditorButton : EditorButtonBase
    {
        public DropDownEditorButton() { }

        public DropDownEditorButton(string key) : base(key) { }

        public Control Control2 { get; set; }

        internal override string Caption { get { return "v"; } }
    }
}
