// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.DragWindowStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinDock
{
    public enum DragWindowStyle
    {
        LayeredWindow,
        LayeredWindowWithIndicators,
        SemiTransparent,
    }
}
