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

        public bool IsLastVisibleRegion { get { return true; } }
    }
}
