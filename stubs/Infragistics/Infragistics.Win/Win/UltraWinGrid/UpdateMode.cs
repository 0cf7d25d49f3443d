// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UpdateMode): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum UpdateMode
    {
        OnRowChangeOrLostFocus,
        OnCellChange,
        OnCellChangeOrLostFocus,
        OnRowChange,
        OnUpdate,
    }
}
