// Stand-in for the Infragistics control suite (Infragistics.Win.EditorWithTextUIElement): only the members the project calls.
using System;

namespace Infragistics.Win
{
    public class EditorWithTextUIElement : UIElement
    {
        public EditorWithTextUIElement(UIElement parent) : base(parent) { }
    }
}
