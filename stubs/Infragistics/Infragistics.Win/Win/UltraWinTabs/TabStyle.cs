// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabs.TabStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle
    {
        PerspectiveIE,
        VisualStudio2005,
    }
}
