// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FixedHeaderIndicator): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum FixedHeaderIndicator
    {
        Button,
        None,
    }
}
