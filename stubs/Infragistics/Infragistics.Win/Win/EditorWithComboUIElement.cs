// Stand-in for the Infragistics control suite (Infragistics.Win.EditorWithComboUIElement): only the members the project calls.
using System;

namespace Infragistics.Win
{
    public class EditorWithComboUIElement : EditorWithTextUIElement
    {
        public EditorWithComboUIElement(UIElement parent) : base(parent) { }
    }
}
