// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowArea): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum RowArea
    {
        Cells,
        RowSelectorArea,
        Other,
    }
}
