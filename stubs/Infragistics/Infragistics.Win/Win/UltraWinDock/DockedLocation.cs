// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.DockedLocation): only the members the project calls.
namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation
    {
        DockedLeft,
        DockedRight,
    }
}
