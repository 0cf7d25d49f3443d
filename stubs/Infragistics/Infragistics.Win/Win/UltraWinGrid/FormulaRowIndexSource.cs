// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FormulaRowIndexSource): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum FormulaRowIndexSource
    {
        ListIndex,
    }
}
