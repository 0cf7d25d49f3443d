// Stand-in for the Infragistics control suite (Infragistics.Win.EditorWithMask): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class EditorWithMask : EditorWithText
    {
        public EditorWithMask() { }

        public EditorWithMask(Control owner) : base(owner) { }
    }
}
