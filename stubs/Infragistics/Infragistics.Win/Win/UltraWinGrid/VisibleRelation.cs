// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.VisibleRelation): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum VisibleRelation
    {
        First,
        Last,
        Next,
        Previous,
    }
}
