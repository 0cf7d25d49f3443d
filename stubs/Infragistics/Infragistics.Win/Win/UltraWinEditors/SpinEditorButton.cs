// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.SpinEditorButton): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A pair of up/down buttons; clicking raises the editor's EditorSpinButtonClick.</summary>
    public class SpinEditorButton : EditorButtonBase
    {
        public SpinEditorButton() { }

        public SpinEditorButton(string key) : base(key) { }

        internal override string Caption { get { return "±"; } }

        public int Interval { get; set; }
        public Orientation Orientation { get; set; }
    }
}
