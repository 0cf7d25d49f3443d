// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.BandOrigin): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum BandOrigin
    {
        BandBased,
        PreRowArea,
        RowCellArea,
    }
}
