// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowConnectorStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum RowConnectorStyle
    {
        None,
    }
}
