// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.IMergedCellEvaluator): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>Decides whether two cells of a column merge.</summary>
    public interface IMergedCellEvaluator
    {
        bool ShouldCellsBeMerged(UltraGridRow row1, UltraGridRow row2, UltraGridColumn column);
    }
}
