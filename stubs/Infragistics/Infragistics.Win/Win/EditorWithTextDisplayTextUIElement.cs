// Stand-in for the Infragistics control suite (Infragistics.Win.EditorWithTextDisplayTextUIElement): only the members the project calls.
using System;

namespace Infragistics.Win
{
    public class EditorWithTextDisplayTextUIElement : TextUIElement
    {
        public EditorWithTextDisplayTextUIElement(UIElement parent, string text) : base(parent, text) { }
    }
}
