// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.Resources): only the members the project calls.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>The toolbars' display strings, which callers may override.</summary>
    public static class Resources
    {
        public static readonly ResourceCustomizer Customizer = new ResourceCustomizer();
    }
}
