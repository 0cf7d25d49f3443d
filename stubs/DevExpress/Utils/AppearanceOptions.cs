// A stand-in for the DevExpress library (DevExpress.Utils): only what the suite calls.
namespace DevExpress.Utils
{
    /// <summary>Which values of an appearance are in force.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }

        public bool UseForeColor { get; set; }

        public bool UseBackColor { get; set; }

        public bool UseTextOptions { get; set; }
    }
}
