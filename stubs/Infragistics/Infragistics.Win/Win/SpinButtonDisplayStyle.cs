// Stand-in for the Infragistics control suite (Infragistics.Win.SpinButtonDisplayStyle): only the members the project calls.
namespace Infragistics.Win
{
    public enum SpinButtonDisplayStyle
    {
        OnRight,
    }
}
