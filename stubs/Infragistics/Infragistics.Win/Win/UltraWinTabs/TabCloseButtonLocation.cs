// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabs.TabCloseButtonLocation): only the members the project calls.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabCloseButtonLocation
    {
        None,
        Right,
        Tab,
    }
}
