// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.NavigationOverflowQuickCustomizeButtonUIElement): only the members the project calls.
namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>
    /// The quick-customize button of the navigation pane's overflow area.
    /// </summary>
    public class NavigationOverflowQuickCustomizeButtonUIElement : UIElement
    {
        public NavigationOverflowQuickCustomizeButtonUIElement(UIElement parent) : base(parent)
        {
        }
    }
}
