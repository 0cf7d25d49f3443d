// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.NewColumnLoadStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum NewColumnLoadStyle
    {
        Show,
        Hide,
    }
}
