// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabControl.ViewStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinTabControl
{
    public enum ViewStyle
    {
        Office2003,
    }
}
