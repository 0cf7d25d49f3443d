// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.GrabHandleStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum GrabHandleStyle
    {
        None,
        Office2000,
    }
}
