// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.HideExpansionIndicators): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum HideExpansionIndicators
    {
        All,
        None,
    }
}
