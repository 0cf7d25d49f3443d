// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabControl.UltraTabControlStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle
    {
        Flat,
        Office2007Ribbon,
        Office2010,
        Office2013,
        Panel,
        PropertyPageFlat,
        StateButtons,
        TransparentTabs,
        UltraFlat,
        VisioOffice2007,
        VisualStudio,
        VisualStudio2005,
        VisualStudio2005Toolbox,
        Wizard,
        Office2016,
    }
}
