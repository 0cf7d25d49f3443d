// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinProgressBar.ProgressBarStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinProgressBar
{
    public enum ProgressBarStyle
    {
        Continuous,
        Segmented,
    }
}
