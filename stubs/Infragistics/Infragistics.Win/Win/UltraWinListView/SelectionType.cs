// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.SelectionType): only the members the project calls.
namespace Infragistics.Win.UltraWinListView
{
    public enum SelectionType
    {
        Default,
        Extended,
        Multi,
        None,
        Single,
    }
}
