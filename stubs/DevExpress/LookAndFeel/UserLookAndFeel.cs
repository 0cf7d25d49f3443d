// A stand-in for the DevExpress library (DevExpress.LookAndFeel): only what the suite calls.
namespace DevExpress.LookAndFeel
{
    /// <summary>Whether a control follows the application's look; the stand-in draws every control in the system look.</summary>
    public class UserLookAndFeel
    {
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}
