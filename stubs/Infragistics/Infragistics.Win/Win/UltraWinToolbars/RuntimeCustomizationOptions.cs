// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions): only the members the project calls.
namespace Infragistics.Win.UltraWinToolbars
{
    [System.Flags]
    public enum RuntimeCustomizationOptions
    {
        None = 0,
    }
}
