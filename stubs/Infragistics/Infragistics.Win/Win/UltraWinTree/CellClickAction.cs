// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.CellClickAction): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum CellClickAction
    {
        Default,
        Edit,
        SelectNodeOnly,
    }
}
