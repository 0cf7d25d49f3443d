// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum RowSelectorHeaderStyle
    {
        None,
        SeparateElement,
    }
}
