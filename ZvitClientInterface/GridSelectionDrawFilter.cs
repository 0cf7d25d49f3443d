/*
 * Paints the text of selected or active Infragistics grid rows and cells with one fixed background
 * colour, while keeping the foreground colour already set on the cell, row or column. The grid
 * calls GetPhasesToFilter for each element to learn which drawing phases to intercept, then calls
 * DrawElement for each of those phases. Only the after-draw-element phase changes anything. The
 * colour is fixed when the filter is built: either the client's selected-row colour or one passed
 * in.
 */
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace ZvitClientInterface
{
    public class GridSelectionDrawFilter : IUIElementDrawFilter
    {
        /// <summary>
        /// Background used for every recoloured element; it is set once by a constructor and never
        /// changed afterwards.
        /// </summary>
        private Color backColor;

        /// <summary>Paints selected rows and cells in the client's colour of the selected row.</summary>
        public GridSelectionDrawFilter()
            : this(ZvitColors.SelectedRowColor)
        {
        }

        /// <summary>
        /// Lets callers choose the selection background instead of the client default.
        /// </summary>
        public GridSelectionDrawFilter(Color bColor)
        {
            this.backColor = bColor;
        }

        /// <summary>Returns the phases that are filtered for custom drawing of the element.</summary>
        /// <param name="drawParams">The UIElementDrawParams object with information used to draw the element</param>
        /// <returns>The phases to filter.</returns>
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {

            // Only text elements are filtered; every other element reports no phases and is drawn
            // normally.
            if (drawParams.Element is TextUIElementBase)
            {
                // The cell context is checked first, so text inside a cell gets three phases even
                // though it also lies inside a row.
                if (drawParams.Element.GetContext(typeof(UltraGridCell)) != null) return DrawPhase.AfterDrawAppearance | DrawPhase.AfterDrawBorders |
                DrawPhase.AfterDrawElement;
                    // Text that has a row context but no cell context is filtered only after
                    // drawing.
                    if (drawParams.Element.GetContext(typeof(UltraGridRow)) != null)
                return DrawPhase.AfterDrawElement;
            }

            return DrawPhase.None;
        }
        
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            // The earlier phases requested for cells reach this method but pass through unchanged.
            if (drawPhase == DrawPhase.AfterDrawElement)
            {
                UltraGridCell cell = drawParams.Element.SelectableItem as UltraGridCell;
                UltraGridRow row = drawParams.Element.SelectableItem as UltraGridRow;

                if (cell != null)
                {
                    // The active cell keeps its normal look. Other cells are recoloured when they,
                    // their row or their column header is selected, or when their row is active.
                    if (!cell.Activated)
                    if (cell.Selected || cell.Row.Selected || cell.Column.Header.Selected || cell.Row.Activated)
                    {
                        // Foreground sources are tried in this order: the cell, the row's cell
                        // appearance, the column's cell appearance, then the row. The first
                        // non-empty ForeColor wins. If none has one, nothing changes and the
                        // background stays as drawn. For example, a cell with no ForeColor in a
                        // column whose cell appearance is red gets red text on backColor.
                        if (cell.HasAppearance)
                            {
                                if (!cell.Appearance.ForeColor.IsEmpty)
                                {
                                    drawParams.AppearanceData.BackColor = this.backColor;
                                    drawParams.AppearanceData.ForeColor = cell.Appearance.ForeColor;
                                    return false;
                                }
 
                            }

                        if (cell.Row.HasCellAppearance)
                        {
                            if (!cell.Row.CellAppearance.ForeColor.IsEmpty)
                            {
                                drawParams.AppearanceData.BackColor = this.backColor;
                                drawParams.AppearanceData.ForeColor = cell.Row.CellAppearance.ForeColor;
                                return false;
                            }

                        }

                        if (cell.Column.HasCellAppearance)
                        {
                            if (!cell.Column.CellAppearance.ForeColor.IsEmpty)
                            {
                                drawParams.AppearanceData.BackColor = this.backColor;
                                drawParams.AppearanceData.ForeColor = cell.Column.CellAppearance.ForeColor;
                                return false;
                            }

                        }

                        // Unlike the earlier cases, this one does not return, so control goes on
                        // to the row check.
                        if (cell.Row.HasAppearance )
                        {
                            if (!cell.Row.Appearance.ForeColor.IsEmpty)
                            {
                                drawParams.AppearanceData.BackColor = this.backColor;
                                drawParams.AppearanceData.ForeColor = cell.Row.Appearance.ForeColor;

                            }

                        }
                    }    
                }
                if (row != null)
                {
                    // Rows are recoloured only when their own appearance sets a ForeColor.
                    if (row.Selected || row.Activated)
                    {
                        if (row.HasAppearance)
                        {
                            if (!row.Appearance.ForeColor.IsEmpty)
                            {
                                drawParams.AppearanceData.BackColor = this.backColor;
                                drawParams.AppearanceData.ForeColor = row.Appearance.ForeColor;
                            }

                        }
                    }    
                }
            }
            // False is returned on every path, including after recolouring.
            return false;
        }
    }
}
