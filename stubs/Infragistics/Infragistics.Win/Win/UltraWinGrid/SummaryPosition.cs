// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SummaryPosition): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum SummaryPosition
    {
        Left,
        UseSummaryPositionColumn,
        Right,
        Center,
    }
}
