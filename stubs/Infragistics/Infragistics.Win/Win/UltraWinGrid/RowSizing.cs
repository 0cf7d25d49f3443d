// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowSizing): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum RowSizing
    {
        AutoFree,
        Fixed,
    }
}
