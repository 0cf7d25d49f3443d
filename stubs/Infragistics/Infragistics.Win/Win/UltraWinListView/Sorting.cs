// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.Sorting): only the members the project calls.
namespace Infragistics.Win.UltraWinListView
{
    public enum Sorting
    {
        None,
        Ascending,
        Descending,
    }
}
