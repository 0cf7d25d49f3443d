// Stand-in for the Infragistics control suite (Infragistics.Win.EditorWithText): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class EditorWithText : EmbeddableEditorBase
    {
        public EditorWithText() { }

        public EditorWithText(Control owner) : base(owner) { }

        public TextBox TextBox { get { return Owner as TextBox; } }
    }
}
