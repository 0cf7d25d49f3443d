// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.TabNavigation): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum TabNavigation
    {
        NextCell,
        NextControl,
        NextControlOnLastCell,
    }
}
