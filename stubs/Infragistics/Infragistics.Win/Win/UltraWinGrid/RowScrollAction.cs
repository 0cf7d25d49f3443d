// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowScrollAction): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum RowScrollAction
    {
        LineUp,
        LineDown,
        PageUp,
        PageDown,
        Top,
        Bottom,
    }
}
