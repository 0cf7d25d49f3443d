/*
 * Paints a status icon in a grid's DOCSTATUS cells according to the same row's STATUS value.
 * GetPhasesToFilter selects those cells, and DrawElement then either draws a centered image or
 * leaves the default drawing in place.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;

using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Report;
using ZvitClientInterface;
using ZvitInterface;
using ZvitShared;
using EvreTix.TELDANEX.Personification;
using EvreTix.TELDANEX.MothlyPersonification;

namespace EvreTix.TELDANEX.Personification
{
	public partial class UCPersonification : System.Windows.Forms.UserControl, ITabUserControl2
	{
		#region Private members

        /// <summary>
        /// Members count up from EIndani = 0, so EResult is 5; reordering members changes their
        /// values.
        /// </summary>
        private enum ETab
        {
            EIndani = 0,
            ESP,
            ESPP,
            EBSV,
            EPackage,
            EResult
        }

		#endregion Private members
        private class IndaniDrawFilter : Infragistics.Win.IUIElementDrawFilter
        {
            #region IUIElementDrawFilter interface implementations
            /// <summary>
            /// Runs only for elements GetPhasesToFilter accepted, so the element is a DOCSTATUS
            /// cell and the cast is not null-checked. STATUS 2 paints chk and STATUS 3 paints excl.
            /// Returning true replaces the cell's default drawing, while any other value or DBNull
            /// returns false and keeps it.
            /// </summary>
            public bool DrawElement(Infragistics.Win.DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams)
            {
                Infragistics.Win.UltraWinGrid.CellUIElement cell = drawParams.Element as Infragistics.Win.UltraWinGrid.CellUIElement;
                object status = cell.Row.Cells["STATUS"].Value;
                if (status != System.DBNull.Value)
                {
                    int iStatus = Convert.ToInt32(status);
                    switch (iStatus)
                    {
                        case 2:
                            // Centering uses integer halves: a 100-pixel cell and a 16-pixel image
                            // give an x offset of (100 - 16) / 2 = 42.
                            drawParams.Graphics.DrawImage(EvreTix.Properties.Resources.chk, (cell.Rect.X + ((cell.Rect.Width - EvreTix.Properties.Resources.chk.Width) / 2)), (cell.Rect.Y + ((cell.Rect.Height - EvreTix.Properties.Resources.chk.Height) / 2)), EvreTix.Properties.Resources.chk.Width, EvreTix.Properties.Resources.chk.Height);
                            return true;
                        case 3:
                            drawParams.Graphics.DrawImage(EvreTix.Properties.Resources.excl, (cell.Rect.X + ((cell.Rect.Width - EvreTix.Properties.Resources.excl.Width) / 2)), (cell.Rect.Y + ((cell.Rect.Height - EvreTix.Properties.Resources.excl.Height) / 2)), EvreTix.Properties.Resources.excl.Width, EvreTix.Properties.Resources.excl.Height);
                            return true;
                    }
                }
                return false;
            }

            public Infragistics.Win.DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams)
            {
                // Only BeforeDrawElement is requested, so the icon is drawn in place of the cell's
                // own painting.
                if (drawParams.DrawPhase == Infragistics.Win.DrawPhase.BeforeDrawElement)
                {
                    Infragistics.Win.UltraWinGrid.CellUIElement ele = drawParams.Element as Infragistics.Win.UltraWinGrid.CellUIElement;
                    // The null checks skip non-cell elements and cells without a row or column.
                    if ((ele != null) && (ele.Column != null) && (ele.Row != null) && (ele.Column.Key == "DOCSTATUS"))
                    {
                        return drawParams.DrawPhase;
                    }
                }
                return Infragistics.Win.DrawPhase.None;
            }
            #endregion
        }
	}
}
