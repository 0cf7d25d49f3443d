// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.Resources): only the members the project calls.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The grid's display strings, which callers may override.</summary>
    public static class Resources
    {
        public static readonly ResourceCustomizer Customizer = new ResourceCustomizer();
    }
}
