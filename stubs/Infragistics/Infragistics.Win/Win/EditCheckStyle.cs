// Stand-in for the Infragistics control suite (Infragistics.Win.EditCheckStyle): only the members the project calls.
namespace Infragistics.Win
{
    public enum EditCheckStyle
    {
        Default,
        CheckBox,
    }
}
