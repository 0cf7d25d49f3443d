// Stand-in for the Infragistics control suite (Infragistics.Win.TextUIElement): only the members the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>An element that shows a text.</summary>
    public class TextUIElement : TextUIElementBase
    {
        public TextUIElement(UIElement parent, string text) : base(parent, text) { }
    }
}
