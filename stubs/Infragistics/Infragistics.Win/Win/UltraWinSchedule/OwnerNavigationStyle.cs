// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.OwnerNavigationStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinSchedule
{
    public enum OwnerNavigationStyle
    {
        DropDown,
        None,
    }
}
