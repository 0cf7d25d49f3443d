// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.TipStyleCell): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum TipStyleCell
    {
        Default,
        Hide,
        Show,
    }
}
