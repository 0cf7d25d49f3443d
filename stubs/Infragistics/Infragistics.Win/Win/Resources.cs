// Stand-in for the Infragistics control suite (Infragistics.Win.Resources): only the members the project calls.
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>The display strings of the library's base, which callers may override.</summary>
    public static class Resources
    {
        public static readonly ResourceCustomizer Customizer = new ResourceCustomizer();
    }
}
