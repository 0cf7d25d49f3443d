// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabControl.UltraTabControlAction): only the members the project calls.
namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlAction
    {
        SelectNextTab,
        SelectPreviousTab,
    }
}
