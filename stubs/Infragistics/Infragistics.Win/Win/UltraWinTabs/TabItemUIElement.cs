// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabs.TabItemUIElement): only the members the project calls.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabs
{
    public class TabItemUIElement : UIElement
    {
        public TabItemUIElement(UIElement parent, ITabItem tabItem) : base(parent)
        {
            TabItem = tabItem;
            Context = tabItem;
        }

        public ITabItem TabItem { get; private set; }
    }
}
