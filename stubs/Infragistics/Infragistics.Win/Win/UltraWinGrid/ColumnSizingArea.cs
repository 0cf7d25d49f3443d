// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ColumnSizingArea): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ColumnSizingArea
    {
        EntireColumn,
    }
}
