// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabs.TabOrientation): only the members the project calls.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabOrientation
    {
        Default,
        BottomLeft,
        LeftTop,
        TopLeft,
        TopRight,
        BottomRight,
        LeftBottom,
        RightTop,
        RightBottom,
    }
}
