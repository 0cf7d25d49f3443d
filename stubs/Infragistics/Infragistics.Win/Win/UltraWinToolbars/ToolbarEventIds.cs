// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.ToolbarEventIds): only the members the project calls.
namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>The events of the toolbars manager that its FireEvent raises.</summary>
    public enum ToolbarEventIds
    {
        ToolClick,
    }
}
