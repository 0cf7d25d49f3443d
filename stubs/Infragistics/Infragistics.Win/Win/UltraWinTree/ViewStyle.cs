// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.ViewStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum ViewStyle
    {
        Standard,
        FreeForm,
        Grid,
        OutlookExpress,
    }
}
