// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.AutoFitColumns): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum AutoFitColumns
    {
        None,
        ResizeAllColumns,
    }
}
