// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ButtonDisplayStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ButtonDisplayStyle
    {
        Always,
        OnCellActivate,
        OnMouseEnter,
        OnRowActivate,
        OnRowActivation,
    }
}
