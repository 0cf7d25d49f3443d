// Stand-in for the Infragistics control suite (Infragistics.Win.DrawPhase): only the members the project calls.
namespace Infragistics.Win
{
    [System.Flags]
    public enum DrawPhase
    {
        BeforeDrawElement = 1,
        BeforeDrawText = 2,
        None = 0,
        AfterDrawElement = 8,
        BeforeDrawFocus = 16,
        BeforeDrawBorders = 32,
        BeforeDrawBackColor = 64,
        BeforeDrawForeground = 128,
        BeforeDrawImageBackground = 256,
        AfterDrawAppearance = 512,
        AfterDrawBorders = 1024,
        BeforeDrawChildElements = 2048,
    }
}
