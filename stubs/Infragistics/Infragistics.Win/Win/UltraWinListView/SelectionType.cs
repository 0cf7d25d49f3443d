// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.SelectionType): only the members the project calls.
namespace Infragistics.Win.UltraWinListView
{
    public enum SelectionType
    {
        Extended,
        Multi,
        None,
        Single,
    }
}
