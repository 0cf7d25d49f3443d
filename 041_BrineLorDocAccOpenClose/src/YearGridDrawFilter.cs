/*
 * Provides two UltraWinGrid helpers: a draw filter that adds a black top border, or bottom border
 * on the last row, to rows tagged Black, and a merge evaluator that merges cells of adjacent rows
 * sharing one MONTH value.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace BrineLorDoc.AccOpenClose
{
    internal class YearGridDrawFilter : IUIElementDrawFilter
    {
        internal enum RowTag { None, Black }

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            // Only the border phase of row cell areas is handled, and GetPhasesToFilter requests
            // just that.
            if (drawPhase != DrawPhase.BeforeDrawBorders)
                return false;

            var row = drawParams.Element.SelectableItem as UltraGridRow;
            // Default borders are drawn first; a black edge is then drawn over them.
            drawParams.DrawBorders();

            if (row != null && row.Tag is RowTag &&
                (RowTag)Enum.Parse(typeof(RowTag), row.Tag.ToString()) == RowTag.Black)
            {
                drawParams.AppearanceData.BorderColor = System.Drawing.Color.Black;

                // With 12 top-level rows, index 11 gets a bottom edge and indexes 0 to 10 a top
                // edge.
                if (row.Index != row.Band.Layout.Grid.Rows.Count - 1)
                    drawParams.DrawBorders(drawParams.Element.BorderStyle, Border3DSide.Top);
                else
                    drawParams.DrawBorders(drawParams.Element.BorderStyle, Border3DSide.Bottom);
            }
            // Returning true stops the grid's own border drawing for this element.
            return true;
        }

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            if (drawParams.Element is RowCellAreaUIElement)
                return DrawPhase.BeforeDrawBorders;
            return DrawPhase.None;
        }
    }

    internal class YearGridMergeCalc : IMergedCellEvaluator
    {
        public bool ShouldCellsBeMerged(UltraGridRow row1, UltraGridRow row2, UltraGridColumn column)
        {
            // The column argument is ignored, so every merged column follows MONTH; null or DBNull
            // never merges, and non-numeric values make Convert.ToInt32 throw.
            object o1 = row1.Cells["MONTH"].Value;
            object o2 = row2.Cells["MONTH"].Value;

            if (o1 == null || o1 == DBNull.Value || o2 == null || o2 == DBNull.Value)
                return false;

            return Convert.ToInt32(o1) == Convert.ToInt32(o2);
        }
    }
}
