// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.ItemDragStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum ItemDragStyle
    {
        Default,
        Always,
        None,
    }
}
