// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabs.TabItemButtonUIElement): only the members the project calls.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabs
{
    public class TabItemButtonUIElement : UIElement
    {
        public TabItemButtonUIElement(UIElement parent) : base(parent) { }

        public ITabItem TabItem { get { return Context as ITabItem; } }
    }
}
