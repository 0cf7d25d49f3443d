// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowLayoutStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum RowLayoutStyle
    {
        ColumnLayout,
        GroupLayout,
    }
}
