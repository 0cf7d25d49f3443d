// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterCellUIElement): only the members the project calls.
using System;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class FilterCellUIElement : CellUIElement
    {
        public FilterCellUIElement(UIElement parent, UltraGridFilterCell cell) : base(parent, cell) { }
    }
}
