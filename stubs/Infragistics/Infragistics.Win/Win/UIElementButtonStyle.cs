// Stand-in for the Infragistics control suite (Infragistics.Win.UIElementButtonStyle): only the members the project calls.
namespace Infragistics.Win
{
    public enum UIElementButtonStyle
    {
        Borderless,
        Button,
        Button3D,
        Button3DOldStyle,
        ButtonBorderless,
        ButtonSoftExtended,
        Flat,
        FlatBorderless,
        Office2003ToolbarButton,
        Office2013Button,
        OfficeXPToolbarButton,
        Popup,
        PopupSoftBorderless,
        VisualStudio2005Button,
        WindowsVistaButton,
        WindowsVistaElement,
        WindowsXPButton,
        WindowsXPCommandButton,
        Office2003,
        WindowsVistaToolbarButton,
    }
}
