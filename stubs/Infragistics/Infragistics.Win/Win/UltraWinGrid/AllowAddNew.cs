// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AllowAddNew): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowAddNew
    {
        Default,
        FixedAddRowOnBottom,
        No,
        TabRepeat,
        TemplateOnBottom,
        Yes,
        FixedAddRowOnTop,
    }
}
