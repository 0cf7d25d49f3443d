// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AllowMultiCellOperation): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    [System.Flags]
    public enum AllowMultiCellOperation
    {
        Copy = 1,
        None = 0,
    }
}
