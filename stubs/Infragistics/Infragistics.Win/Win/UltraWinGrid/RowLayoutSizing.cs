// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowLayoutSizing): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum RowLayoutSizing
    {
        None,
        Vertical,
    }
}
