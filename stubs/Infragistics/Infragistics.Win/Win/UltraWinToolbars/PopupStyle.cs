// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.PopupStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum PopupStyle
    {
        Menu,
        Flat,
        Style2003,
    }
}
