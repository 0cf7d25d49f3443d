// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum RowSelectorNumberStyle
    {
        None,
    }
}
