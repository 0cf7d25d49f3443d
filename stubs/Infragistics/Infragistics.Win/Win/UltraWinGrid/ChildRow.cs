// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ChildRow): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ChildRow
    {
        First,
        Last,
    }
}
