// Stand-in for the Infragistics control suite (Infragistics.Win.DrawPhase): only the members the project calls.
namespace Infragistics.Win
{
    [System.Flags]
    public enum DrawPhase
    {
        None = 0,
        BeforeDrawElement = 1,
        BeforeDrawText = 2,
        AfterDrawElement = 4,
        BeforeDrawFocus = 8,
        BeforeDrawBorders = 16,
        BeforeDrawBackColor = 32,
        BeforeDrawForeground = 64,
        BeforeDrawImageBackground = 128,
        AfterDrawAppearance = 256,
        AfterDrawBorders = 512,
        BeforeDrawChildElements = 1024,
    }
}
