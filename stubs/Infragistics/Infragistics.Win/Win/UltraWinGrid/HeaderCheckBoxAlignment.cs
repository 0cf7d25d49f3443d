// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum HeaderCheckBoxAlignment
    {
        Default,
        Left,
        Right,
        Center,
        Top,
        Bottom,
    }
}
