// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.UltraListViewAction): only the members the project calls.
namespace Infragistics.Win.UltraWinListView
{
    public enum UltraListViewAction
    {
        FirstItem,
        LastItem,
        NextItem,
        PreviousItem,
        ExitEditMode,
        EnterEditMode,
    }
}
