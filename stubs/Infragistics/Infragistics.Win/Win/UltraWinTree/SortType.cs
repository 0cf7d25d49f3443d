// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.SortType): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum SortType
    {
        Default,
        Ascending,
        Descending,
        None,
    }
}
