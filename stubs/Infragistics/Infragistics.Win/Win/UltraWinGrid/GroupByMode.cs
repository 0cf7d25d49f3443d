// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.GroupByMode): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum GroupByMode
    {
        Date,
    }
}
