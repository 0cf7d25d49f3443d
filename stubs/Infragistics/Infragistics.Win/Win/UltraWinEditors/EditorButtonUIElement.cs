// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.EditorButtonUIElement): only the members the project calls.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    public class EditorButtonUIElement : UIElement
    {
        public EditorButtonUIElement(UIElement parent, EditorButton button) : base(parent)
        {
            Button = button;
            Context = button;
        }

        public EditorButton Button { get; private set; }
    }
}
