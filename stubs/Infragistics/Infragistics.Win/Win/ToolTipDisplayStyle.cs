// Stand-in for the Infragistics control suite (Infragistics.Win.ToolTipDisplayStyle): only the members the project calls.
namespace Infragistics.Win
{
    public enum ToolTipDisplayStyle
    {
        Standard,
        BalloonTip,
    }
}
