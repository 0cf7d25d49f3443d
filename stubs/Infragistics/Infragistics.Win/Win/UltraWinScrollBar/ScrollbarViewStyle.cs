// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinScrollBar.ScrollbarViewStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollbarViewStyle
    {
        Default,
        Standard,
        Office2007,
        Office2010,
        Office2013,
        VisualStudio2005,
        WindowsVista,
    }
}
