// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.DocumentExport.AutoSize): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid.DocumentExport
{
    public enum AutoSize
    {
        None,
        SizeColumnsToContent,
    }
}
