// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupHeaderUIElement): only the members the project calls.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarGroupHeaderUIElement : UIElement
    {
        public UltraExplorerBarGroupHeaderUIElement(UIElement parent, UltraExplorerBarGroup group) : base(parent)
        {
            Group = group;
            Context = group;
        }

        public UltraExplorerBarGroup Group { get; private set; }
    }
}
