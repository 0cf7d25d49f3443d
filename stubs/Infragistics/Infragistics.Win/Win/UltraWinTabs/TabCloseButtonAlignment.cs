// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabs.TabCloseButtonAlignment): only the members the project calls.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabCloseButtonAlignment
    {
        AfterContent,
    }
}
