// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AllowColSizing): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowColSizing
    {
        Free,
        None,
        Synchronized,
    }
}
