// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum ItemHotTrackStyle
    {
        Default,
        Glow,
        HighlightEntireItem,
    }
}
