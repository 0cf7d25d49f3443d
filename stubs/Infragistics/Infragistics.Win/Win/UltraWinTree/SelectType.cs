// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.SelectType): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum SelectType
    {
        Default,
        Extended,
        None,
        Single,
    }
}
