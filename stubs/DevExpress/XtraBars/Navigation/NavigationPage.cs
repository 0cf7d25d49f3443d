// A stand-in for the DevExpress library (DevExpress.XtraBars.Navigation): only what the suite calls.
namespace DevExpress.XtraBars.Navigation
{
    /// <summary>A page of a navigation frame.</summary>
    public class NavigationPage : NavigationPageBase
    {
    }
}
