// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.NodeStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum NodeStyle
    {
        Default,
        CheckBox,
        OneColumn,
        Standard,
    }
}
