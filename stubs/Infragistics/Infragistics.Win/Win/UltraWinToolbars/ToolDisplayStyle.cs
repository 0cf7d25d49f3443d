// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.ToolDisplayStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolDisplayStyle
    {
        DefaultForToolType,
        ImageAndText,
        ImageAndTextOnLeft,
        ImageOnlyOnToolbars,
        SmallImageOnlyWhenCurrentlyInMenu,
        TextOnlyAlways,
        TextOnlyInMenus,
    }
}
