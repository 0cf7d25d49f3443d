// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.TipStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum TipStyle
    {
        Default,
        Hide,
        Show,
    }
}
