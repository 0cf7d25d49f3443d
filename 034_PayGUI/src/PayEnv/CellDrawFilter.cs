/*
 * Colours a grid cell's text by the first condition its row meets. GetPhasesToFilter asks for the
 * BeforeDrawElement phase only where a cell is in context. DrawElement then tries the conditions
 * in the order they were added and applies the colour of the first whose band matches, whose
 * column is in the cell's band and whose row value meets it.
 */
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace PayGUI.PayEnv
{
    /// <summary>
    /// A grid's draw filter: the text of a row is drawn in the colour of the first of its columns' conditions
    /// (ColumnDrawFilter, by column key) that its values meet.
    /// </summary>
    public class CellDrawFilter : IUIElementDrawFilter
    {
        /// <summary>
        /// A list rather than a dictionary, so order sets priority and one column key may carry
        /// several conditions.
        /// </summary>
        private readonly List<KeyValuePair<string, ColumnDrawFilter>> filters = new List<KeyValuePair<string, ColumnDrawFilter>>();

        public CellDrawFilter(string columnKey, ColumnDrawFilter filter)
        {
            Add(columnKey, filter);
        }

        public void Add(string columnKey, ColumnDrawFilter filter)
        {
            filters.Add(new KeyValuePair<string, ColumnDrawFilter>(columnKey, filter));
        }

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            return drawParams.Element.GetContext(typeof(UltraGridCell), true) is UltraGridCell ? DrawPhase.BeforeDrawElement : DrawPhase.None;
        }

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            UltraGridCell cell = drawParams.Element.GetContext(typeof(UltraGridCell), true) as UltraGridCell;
            if (cell == null)
                return false;
            foreach (KeyValuePair<string, ColumnDrawFilter> filter in filters)
                if (cell.Band.Index == filter.Value.Band && cell.Band.Columns.Contains(filter.Key)
                    && filter.Value.IsMet(cell.Row.GetCellValue(filter.Key)))
                {
                    drawParams.AppearanceData.ForeColor = filter.Value.Color;
                    // Stopping here means a later condition never overrides an earlier match.
                    break;
                }
            // Returning false lets the grid draw the element itself, now with the changed colour.
            return false;
        }
    }
}
