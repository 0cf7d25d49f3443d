// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.EventGroups): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum EventGroups
    {
        AllEvents
    }
}
