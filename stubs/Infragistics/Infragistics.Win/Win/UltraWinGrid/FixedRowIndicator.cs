// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FixedRowIndicator): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum FixedRowIndicator
    {
        None,
    }
}
