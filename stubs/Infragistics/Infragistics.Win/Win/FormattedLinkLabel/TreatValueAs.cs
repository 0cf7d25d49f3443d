// Stand-in for the Infragistics control suite (Infragistics.Win.FormattedLinkLabel.TreatValueAs): only the members the project calls.
namespace Infragistics.Win.FormattedLinkLabel
{
    public enum TreatValueAs
    {
        Auto,
        FormattedText,
        URL,
    }
}
