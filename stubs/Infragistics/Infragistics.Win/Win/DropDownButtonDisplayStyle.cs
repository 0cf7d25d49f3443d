// Stand-in for the Infragistics control suite (Infragistics.Win.DropDownButtonDisplayStyle): only the members the project calls.
namespace Infragistics.Win
{
    public enum DropDownButtonDisplayStyle
    {
        Always,
        Never,
        OnMouseEnter,
    }
}
