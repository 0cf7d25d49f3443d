// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowPropertyCategories): only the members the project calls.
using System;

namespace Infragistics.Win.UltraWinGrid
{
    [Flags]
    public enum RowPropertyCategories
    {
        None = 0,
        Appearances = 1,
        Height = 2,
        All = Appearances | Height
    }
}
