// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.UltraListViewStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinListView
{
    public enum UltraListViewStyle
    {
        Details,
        List,
        SmallIcon,
        Tile,
        Icons,
        Thumbnails,
    }
}
