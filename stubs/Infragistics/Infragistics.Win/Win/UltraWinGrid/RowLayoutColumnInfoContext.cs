// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum RowLayoutColumnInfoContext
    {
        Column,
        Group,
    }
}
