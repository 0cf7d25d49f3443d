// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.ChildPaneStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinDock
{
    public enum ChildPaneStyle
    {
        TabGroup,
    }
}
