// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.LayoutSizing): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum LayoutSizing
    {
        Horizontal,
        None,
        Vertical,
        Both,
    }
}
