// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.LabelPosition): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum LabelPosition
    {
        Default,
        Top,
    }
}
