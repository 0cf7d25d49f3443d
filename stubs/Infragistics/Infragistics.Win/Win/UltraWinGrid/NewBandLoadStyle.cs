// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.NewBandLoadStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum NewBandLoadStyle
    {
        Show,
        Hide,
        OnInitializeLayout,
    }
}
