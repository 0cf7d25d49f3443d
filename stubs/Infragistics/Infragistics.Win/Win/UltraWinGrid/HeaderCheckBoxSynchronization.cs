// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.HeaderCheckBoxSynchronization): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum HeaderCheckBoxSynchronization
    {
        Default,
        Band,
        RowsCollection,
        None,
    }
}
