// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ErrorType): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ErrorType
    {
        Data,
        Generic,
        MultiCellOperation,
    }
}
