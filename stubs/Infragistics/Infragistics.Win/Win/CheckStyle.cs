// Stand-in for the Infragistics control suite (Infragistics.Win.CheckStyle): only the members the project calls.
namespace Infragistics.Win
{
    public enum CheckStyle
    {
        None,
        CheckBox,
    }
}
