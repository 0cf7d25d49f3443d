// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabs.TabLineUIElement): only the members the project calls.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabs
{
    public class TabLineUIElement : UIElement
    {
        public TabLineUIElement(UIElement parent) : base(parent) { }

        /// <summary>The line of a tab manager's header area; the manager is the element's context.</summary>
        public TabLineUIElement(UIElement parent, object tabManager) : base(parent) { }
    }
}
