// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.CustomRowFiltersDialog): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The dialog in which a column's filter conditions are typed.</summary>
    public class CustomRowFiltersDialog : System.Windows.Forms.Form
    {
        public UltraGrid Grid { get; } = new UltraGrid();
    }
}
