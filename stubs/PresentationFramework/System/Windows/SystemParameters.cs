// A stand-in for WPF's System.Windows.SystemParameters (PresentationFramework), which Mono does not have.
using System.Windows.Forms;

namespace System.Windows
{
    /// <summary>The system's metrics, in device-independent units (a 96 dpi pixel), as the forms read them for the screen's scale.</summary>
    public static class SystemParameters
    {
        /// <summary>The primary screen's width; Mono's screens are at 96 dpi, so its pixels.</summary>
        public static double PrimaryScreenWidth
        {
            get { return Screen.PrimaryScreen.Bounds.Width; }
        }
    }
}
