// Stand-in for the Infragistics control suite (Infragistics.Win.ShowInkButton): only the members the project calls.
namespace Infragistics.Win
{
    public enum ShowInkButton
    {
        Always,
        Auto,
        Never,
        OnDemand,
        WhenInkAvailable,
    }
}
