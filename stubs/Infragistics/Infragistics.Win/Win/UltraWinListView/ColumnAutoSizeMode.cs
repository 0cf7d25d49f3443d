// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.ColumnAutoSizeMode): only the members the project calls.
namespace Infragistics.Win.UltraWinListView
{
    public enum ColumnAutoSizeMode
    {
        AllItems,
        AllItemsAndHeader,
        Fill,
        Header,
        SmartFit,
    }
}
