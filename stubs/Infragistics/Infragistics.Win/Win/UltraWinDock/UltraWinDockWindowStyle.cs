// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.UltraWinDockWindowStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinDock
{
    public enum UltraWinDockWindowStyle
    {
        Standard,
        VisualStudio2005,
        Office2007,
    }
}
