// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.CaptionStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinDock
{
    public enum CaptionStyle
    {
        Office2007,
        VisualStudio2005,
        VisualStudio2008,
    }
}
