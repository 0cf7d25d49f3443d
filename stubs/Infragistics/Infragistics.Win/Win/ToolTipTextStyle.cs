// Stand-in for the Infragistics control suite (Infragistics.Win.ToolTipTextStyle): only the members the project calls.
namespace Infragistics.Win
{
    public enum ToolTipTextStyle
    {
        Formatted,
        Raw,
    }
}
