// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum HeaderCheckBoxVisibility
    {
        Default,
        Always,
        WhenUsingCheckEditor,
        Never,
    }
}
