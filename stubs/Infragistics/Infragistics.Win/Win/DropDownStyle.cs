// Stand-in for the Infragistics control suite (Infragistics.Win.DropDownStyle): only the members the project calls.
namespace Infragistics.Win
{
    public enum DropDownStyle
    {
        DropDown,
        DropDownList,
    }
}
