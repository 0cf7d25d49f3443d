// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.HeaderClickAction): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum HeaderClickAction
    {
        Default,
        Select,
        SortMulti,
        SortSingle,
    }
}
