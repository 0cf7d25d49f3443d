// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.ItemStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum ItemStyle
    {
        Default,
        Compact,
        StateButton,
    }
}
