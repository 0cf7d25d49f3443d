// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabs.TabLineUIElement): only the members the project calls.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabs
{
    public class TabLineUIElement : UIElement
    {
        public TabLineUIElement(UIElement parent) : base(parent) { }
    }
}
