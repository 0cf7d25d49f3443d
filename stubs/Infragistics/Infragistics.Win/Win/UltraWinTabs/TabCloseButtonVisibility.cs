// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility): only the members the project calls.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabCloseButtonVisibility
    {
        Always,
        Never,
        WhenSelectedOrHotTracked,
    }
}
