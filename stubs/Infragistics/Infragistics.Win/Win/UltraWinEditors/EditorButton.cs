// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.EditorButton): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A push button of an editor; clicking it raises the editor's EditorButtonClick.</summary>
    public class EditorButton : EditorButtonBase
    {
        private string text;

        public EditorButton() { }

        public EditorButton(string key) : base(key) { }

        public string Text { get { return text; } set { text = value; Refresh(); } }

        internal override string Caption { get { return text ?? "..."; } }
    }
}
