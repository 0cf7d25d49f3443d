// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.CellDisplayStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum CellDisplayStyle
    {
        FormattedText,
        PlainText,
    }
}
