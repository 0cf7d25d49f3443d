// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.ButtonDisplayStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum ButtonDisplayStyle
    {
        Default,
        Always,
        Never,
    }
}
