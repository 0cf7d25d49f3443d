// Stand-in for the Infragistics control suite (Infragistics.Win.ButtonDisplayStyle): only the members the project calls.
namespace Infragistics.Win
{
    public enum ButtonDisplayStyle
    {
        Always,
        Never,
        OnMouseEnter,
        OnRight,
    }
}
