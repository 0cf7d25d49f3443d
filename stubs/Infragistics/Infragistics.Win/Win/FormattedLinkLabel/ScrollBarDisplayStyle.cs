// Stand-in for the Infragistics control suite (Infragistics.Win.FormattedLinkLabel.ScrollBarDisplayStyle): only the members the project calls.
namespace Infragistics.Win.FormattedLinkLabel
{
    public enum ScrollBarDisplayStyle
    {
        Default,
        Always,
        Never,
        Automatic,
    }
}
