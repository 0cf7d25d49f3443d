// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.DataErrorSource): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum DataErrorSource
    {
        CellUpdate,
        RowAdd,
        RowDelete,
        RowUpdate,
        Unspecified,
    }
}
