// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabs.ScrollButtonTypes): only the members the project calls.
namespace Infragistics.Win.UltraWinTabs
{
    [System.Flags]
    public enum ScrollButtonTypes
    {
        None = 0,
        FirstLast = 1,
        LeftRightButtons = 2,
        NextPrevious = 4,
        OnDemand = 8,
        Thumb = 16,
    }
}
