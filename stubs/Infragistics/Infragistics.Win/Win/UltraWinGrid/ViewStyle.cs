// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ViewStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ViewStyle
    {
        SingleBand,
    }
}
