using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

using System.Windows.Forms;
using System.Drawing;

namespace ZvitPlusGUI
{
    /// <summary>
    /// Draws the read mark over UREADMARK cells and passes every other phase to the selection draw
    /// filter.
    /// </summary>
    class RstGridDrawFilter : IUIElementDrawFilter
    {
        public
           RstGridDrawFilter(
            UCGalsaRixByPer5.BlinkStage
            bs)
            :
            base()
        {
            _BlinkStage = bs;

            return;
        }

        UCGalsaRixByPer5.BlinkStage
            _BlinkStage;

        ZvitClientInterface.GridSelectionDrawFilter
            _SelFltr = new ZvitClientInterface.GridSelectionDrawFilter();

        #region IUIElementDrawFilter Members

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            if (drawPhase == DrawPhase.AfterDrawElement)
            {
                UltraGridCell
                cell = drawParams.Element.GetContext(typeof(UltraGridCell)) as UltraGridCell;

                // The dot is painted only while On is false, so it shows on alternate blink
                // stages.
                if (cell != null && cell.Column.Key == "UREADMARK" &&
                    cell.Row.IsDataRow && _BlinkStage.On == false)
                {
                    int
                       col_idx;

                    // Assumes the grid is bound to a DataView; any other list object makes this
                    // cast throw.
                    System.Data.DataRow
                       row = ((System.Data.DataRowView)cell.Row.ListObject).Row;

                    col_idx = row.Table.Columns.IndexOf("UREAD");

                    // If the table has no UREAD column, no dot is drawn.
                    if (col_idx >= 0)
                    {
                        object
                        read_obj = row[col_idx];

                        if (read_obj != null && read_obj != DBNull.Value && Convert.ToInt32(read_obj) != 0)
                        {
                            // A 4x4 square centred in the cell; for a 20x16 cell at (0,0) it sits
                            // at (8,6).
                            Rectangle
                            rect = new Rectangle(
                                drawParams.Element.Rect.X + (drawParams.Element.Rect.Width - 4) / 2,
                                drawParams.Element.Rect.Y + (drawParams.Element.Rect.Height - 4) / 2, 4, 4);

                            drawParams.Graphics.FillRectangle(Brushes.Navy, rect);
                        }

                    }

                }
                // Returning false keeps the default drawing, since the dot is added after it.
                return false;
            }
            else {

                return (_SelFltr.DrawElement(drawPhase, ref drawParams));
            }  
 
        }

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            // Both phase sets are requested, so the selection filter still receives its own
            // phases.
            return (DrawPhase.AfterDrawElement| _SelFltr.GetPhasesToFilter(ref drawParams));
        }
        #endregion
    }
}
