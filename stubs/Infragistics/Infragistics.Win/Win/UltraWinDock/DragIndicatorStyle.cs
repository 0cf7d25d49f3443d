// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.DragIndicatorStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinDock
{
    public enum DragIndicatorStyle
    {
        VisualStudio2005,
        VisualStudio2008,
    }
}
