// Stand-in for the Infragistics control suite (Infragistics.Win.Alpha): only the members the project calls.
namespace Infragistics.Win
{
    public enum Alpha
    {
        Default,
        Opaque,
        Transparent,
        UseAlphaLevel,
    }
}
