// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.Scrollbars): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum Scrollbars
    {
        Default,
        Automatic,
        Horizontal,
    }
}
