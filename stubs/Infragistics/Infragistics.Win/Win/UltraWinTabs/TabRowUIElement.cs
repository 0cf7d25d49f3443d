// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabs.TabRowUIElement): only the members the project calls.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabs
{
    public class TabRowUIElement : UIElement
    {
        public TabRowUIElement(UIElement parent) : base(parent) { }
    }
}
