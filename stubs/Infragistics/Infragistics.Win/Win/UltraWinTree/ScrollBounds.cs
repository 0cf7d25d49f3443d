// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.ScrollBounds): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum ScrollBounds
    {
        ScrollToFill,
        ScrollToLastItem,
    }
}
