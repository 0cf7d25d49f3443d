// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabs.TabScrollButtons): only the members the project calls.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabScrollButtons
    {
        None,
    }
}
