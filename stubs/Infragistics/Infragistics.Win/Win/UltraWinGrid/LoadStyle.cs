// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.LoadStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum LoadStyle
    {
        LoadOnDemand,
        PreLoadRows,
    }
}
