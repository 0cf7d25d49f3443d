// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AutoResizeColumnWidthOptions): only the members the project calls.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>What the automatic sizing of a column measures.</summary>
    [Flags]
    public enum AutoResizeColumnWidthOptions
    {
        IncludeCells = 1,
        IncludeHeader = 2,
        IncludeSummaryRows = 4,
    }
}
