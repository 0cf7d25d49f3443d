// Stand-in for the Infragistics control suite (Infragistics.Win.TextUIElementBase): only the members the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>The base of the elements that show a text.</summary>
    public abstract class TextUIElementBase : UIElement
    {
        protected TextUIElementBase(UIElement parent, string text) : base(parent)
        {
            Text = text;
        }

        public string Text { get; set; }
    }
}
