// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.HeaderUIElement): only the members the project calls.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class HeaderUIElement : UIElement
    {
        public HeaderUIElement(UIElement parent, HeaderBase header) : base(parent)
        {
            Header = header;
            Context = header;
        }

        public HeaderBase Header { get; private set; }
    }
}
