// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabs.TabLayoutStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabLayoutStyle
    {
        MultiRowTabsPerRow,
    }
}
