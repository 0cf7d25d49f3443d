// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ViewStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ViewStyle
    {
        /// <summary>The grid's default: related lists show as child bands under their rows.</summary>
        MultiBand,
        SingleBand,
    }
}
