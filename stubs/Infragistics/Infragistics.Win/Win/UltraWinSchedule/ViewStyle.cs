// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinSchedule.ViewStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinSchedule
{
    public enum ViewStyle
    {
        Standard,
        Office2007,
    }
}
