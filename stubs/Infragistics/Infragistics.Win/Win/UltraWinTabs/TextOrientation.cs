// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabs.TextOrientation): only the members the project calls.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TextOrientation
    {
        Horizontal,
    }
}
