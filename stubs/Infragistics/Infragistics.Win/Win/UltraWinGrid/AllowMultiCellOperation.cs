// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AllowMultiCellOperation): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    [System.Flags]
    public enum AllowMultiCellOperation
    {
        None = 0,
        Copy = 1,
    }
}
