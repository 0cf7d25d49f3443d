// Stand-in for the Infragistics control suite (Infragistics.Win.DefaultableBoolean): only the members the project calls.
namespace Infragistics.Win
{
    public enum DefaultableBoolean
    {
        Default,
        True,
        False,
    }
}
