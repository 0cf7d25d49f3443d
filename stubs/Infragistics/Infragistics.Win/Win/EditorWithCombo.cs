// Stand-in for the Infragistics control suite (Infragistics.Win.EditorWithCombo): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class EditorWithCombo : EditorWithText
    {
        public EditorWithCombo() { }

        public EditorWithCombo(Control owner) : base(owner) { }

        public bool HasMRUList { get; set; }
        public int MaxMRUItems { get; set; }
    }
}
