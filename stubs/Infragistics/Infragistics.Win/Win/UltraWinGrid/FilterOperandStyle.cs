// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterOperandStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum FilterOperandStyle
    {
        Combo,
        DropDownList,
        FilterUIProvider,
        UseColumnEditor,
        Editor,
    }
}
