// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.UltraLabelControlUIElement): only the members the project calls.
using System;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    public class UltraLabelControlUIElement : UIElement
    {
        public UltraLabelControlUIElement(UIElement parent) : base(parent) { }
    }
}
