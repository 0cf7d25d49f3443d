// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.DropDownArrowStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum DropDownArrowStyle
    {
        Standard,
    }
}
