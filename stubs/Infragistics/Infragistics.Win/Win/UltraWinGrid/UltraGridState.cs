// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridState): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    [System.Flags]
    public enum UltraGridState
    {
        None = 0,
        InEdit = 1,
        Row = 2,
        Cell = 4,
        CellCheckbox = 8,
        IsDroppedDown = 16,
        RowDirty = 32,
        AddRow = 64,
    }
}
