// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowSizingArea): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum RowSizingArea
    {
        EntireRow,
    }
}
