// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ProcessMode): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ProcessMode
    {
        Synchronous,
        Lazy,
        SynchronousExpanded,
    }
}
