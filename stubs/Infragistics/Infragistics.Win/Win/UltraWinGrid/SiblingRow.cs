// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SiblingRow): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum SiblingRow
    {
        Next,
        First,
        Last,
        Previous,
    }
}
