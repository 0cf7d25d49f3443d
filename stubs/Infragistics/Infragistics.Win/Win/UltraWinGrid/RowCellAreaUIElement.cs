// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowCellAreaUIElement): only the members the project calls.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class RowCellAreaUIElement : UIElement
    {
        public RowCellAreaUIElement(UIElement parent, UltraGridRow row) : base(parent)
        {
            Row = row;
            Context = row;
        }

        public UltraGridRow Row { get; private set; }
    }
}
