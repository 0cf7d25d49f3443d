// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.ToolbarStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolbarStyle
    {
        Default,
        Office2003,
        Office2007,
        Office2010,
        Office2013,
        OfficeXP,
        Standard,
        VisualStudio2005,
        WindowsVista,
    }
}
