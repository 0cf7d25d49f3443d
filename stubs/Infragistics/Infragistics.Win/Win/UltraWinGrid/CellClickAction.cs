// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.CellClickAction): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum CellClickAction
    {
        Default,
        CellSelect,
        Edit,
        EditAndSelectText,
        RowSelect,
    }
}
