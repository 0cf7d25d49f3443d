// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraComboStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum UltraComboStyle
    {
        DropDown,
        DropDownList,
    }
}
