// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowScrollRegion): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A horizontal part of the grid that scrolls its rows.</summary>
    public class RowScrollRegion
    {
        private readonly UltraGridBase grid;

        public RowScrollRegion() { }

        internal RowScrollRegion(UltraGridBase grid)
        {
            this.grid = grid;
        }

        public int Height { get; set; }
        public int ScrollPosition { get; set; }

        /// <summary>Scrolls the grid so that the row shows.</summary>
        public void ScrollRowIntoView(UltraGridRow row)
        {
            if (grid != null && row != null) grid.ScrollRowIntoView(row);
        }

        public UltraGridRow FirstRow
        {
            get { return grid == null || grid.View.FirstDisplayedScrollingRowIndex < 0 ? null : grid.ViewRow(grid.View.FirstDisplayedScrollingRowIndex); }
            set { if (value != null) ScrollRowIntoView(value); }
        }

        /// <summary>
        /// Always true in this stub, which gives each grid a single region. In Infragistics it is
        /// true only for the last visible region among the grid's row scroll regions.
        /// </summary>
        public bool IsLastVisibleRegion { get { return true; } }

        public VisibleRowsCollection VisibleRows { get { return new VisibleRowsCollection(grid); } }
        /// <summary>Scrolls the rows by a line or a page.</summary>
        public void Scroll(RowScrollAction action)
        {
            if (grid == null || grid.View.RowCount == 0) return;
            int first = Math.Max(0, grid.View.FirstDisplayedScrollingRowIndex);
            int step = action == RowScrollAction.LineUp ? -1 : action == RowScrollAction.LineDown ? 1 : action == RowScrollAction.PageUp ? -grid.View.DisplayedRowCount(false) : action == RowScrollAction.PageDown ? grid.View.DisplayedRowCount(false) : 0;
            if (action == RowScrollAction.Top) first = 0;
            else if (action == RowScrollAction.Bottom) first = grid.View.RowCount - 1;
            else first += step;
            grid.View.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(grid.View.RowCount - 1, first));
        }
    }
}
