// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.Selected): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>What is selected in a grid: rows, cells and column headers.</summary>
    public class Selected
    {
        private readonly UltraGridBase grid;

        internal Selected(UltraGridBase grid)
        {
            this.grid = grid;
            Rows = new SelectedRowsCollection(this);
            Cells = new SelectedCellsCollection(this);
        }

        public SelectedRowsCollection Rows { get; private set; }
        public SelectedCellsCollection Cells { get; private set; }
        public SelectedColsCollection Columns { get; } = new SelectedColsCollection();

        internal void Changed()
        {
            if (grid != null) grid.SelectionToView();
        }
    }
}
